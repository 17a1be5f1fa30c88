/// <summary>
/// Carries an area's name and pin to DAL.addarea.
/// </summary>
public class AREA_BAL
{
    public long pin;
    public string arnm;
}
