/// <summary>
/// Carries a city name to DAL.addcity for insertion.
/// </summary>
public class CITY_BAL
{
    public string citynm;
}
