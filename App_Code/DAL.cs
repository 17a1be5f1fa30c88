/*
 * Runs every database statement the admin pages use over one MySQL connection built from the "con"
 * connection string. Each public method hands its SQL and values to select or execute, and command
 * binds those values by position as @p0, @p1 and so on. select relies on MySqlDataAdapter to open
 * and close the connection around the fill, while execute opens and closes it around one
 * non-query. Service rows are split by sev_ser into Connection and Complaint and are keyed by
 * sev_ono.
 */
using System;
using System.Configuration;
using System.Data;
using MySqlConnector;

public class DAL
{
    /// <summary>
    /// This connection is shared by every call on one DAL instance, and each page shown here
    /// creates its own instance.
    /// </summary>
    MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["con"].ConnectionString);

    // Values go in as the parameters @p0, @p1, ... in the order given.
    MySqlCommand command(string sql, object[] values)
    {
        MySqlCommand cmd = new MySqlCommand(sql, con);
        for (int i = 0; i < values.Length; i++)
        {
            cmd.Parameters.AddWithValue("@p" + i, values[i]);
        }
        return cmd;
    }
    DataTable select(string sql, params object[] values)
    {
        DataTable dt = new DataTable();
        // The adapter opens the closed connection for the fill and closes it again, so select
        // needs no Open of its own.
        new MySqlDataAdapter(command(sql, values)).Fill(dt);
        return dt;
    }
    void execute(string sql, params object[] values)
    {
        // Open and Close bracket the single statement, so the connection is closed again for the
        // next select.
        con.Open();
        command(sql, values).ExecuteNonQuery();
        con.Close();
    }

    public string adminlogin(string u, string p)
    {
        // A row comes back only when both the name and the password match.
        if (select("SELECT ad_unm FROM admin WHERE ad_unm=@p0 AND ad_pass=@p1", u, p).Rows.Count > 0)
        {
            return "welcome  " + u;
        }
        return "Invalid Username or Password";
    }

    public void addcity(CITY_BAL ctb)
    {
        execute("INSERT INTO city (ct_nm) VALUES (@p0)", ctb.citynm);
    }
    public DataTable selectcity()
    {
        return select("SELECT * FROM city");
    }
    public void updtcity(string city, int id)
    {
        execute("UPDATE city SET ct_nm=@p0 WHERE ct_id=@p1", city, id);
    }
    public void delcity(int id)
    {
        execute("DELETE FROM city WHERE ct_id=@p0", id);
    }
    public void addarea(AREA_BAL arb)
    {
        execute("INSERT INTO area (ar_nm, ar_pin) VALUES (@p0, @p1)", arb.arnm, arb.pin);
    }
    public DataTable selectarea()
    {
        return select("SELECT * FROM area");
    }
    /// <summary>
    /// Only the name changes and the stored pin is kept, which the area test checks by finding the
    /// new name beside the old pin.
    /// </summary>
    public void updtarea(long id, string ar)
    {
        execute("UPDATE area SET ar_nm=@p0 WHERE ar_id=@p1", ar, id);
    }
    public void delarea(long id)
    {
        execute("DELETE FROM area WHERE ar_id=@p0", id);
    }
    public DataTable fillgdcon()
    {
        return select("SELECT * FROM service WHERE sev_ser='Connection'");
    }
    /// <summary>
    /// The sev_ser filter keeps a delete from the Connection list from removing a Complaint that
    /// has the same number.
    /// </summary>
    public void delgdcon(string ono)
    {
        execute("DELETE FROM service WHERE sev_ono=@p0 AND sev_ser='Connection'", ono);
    }
    public void updatestatuscon(string ono, string status)
    {
        // Values bind by position, so ono is @p0 and status is @p1 even though @p1 comes first in
        // the SQL.
        execute("UPDATE service SET sev_status=@p1 WHERE sev_ono=@p0 AND sev_ser='Connection'", ono, status);
    }
    public DataTable fillgdcmp()
    {
        return select("SELECT * FROM service WHERE sev_ser='Complaint'");
    }
    public void delgdcmp(string ono)
    {
        execute("DELETE FROM service WHERE sev_ono=@p0 AND sev_ser='Complaint'", ono);
    }
    public void updatestatuscmp(string ono, string status)
    {
        execute("UPDATE service SET sev_status=@p1 WHERE sev_ono=@p0 AND sev_ser='Complaint'", ono, status);
    }
    public DataTable adverifystatus()
    {
        return select("SELECT * FROM service");
    }
    /// <summary>
    /// There is no sev_ser filter here, so Details and Details2 both read any request with that
    /// number.
    /// </summary>
    public DataTable details(string ono)
    {
        return select("SELECT * FROM service WHERE sev_ono=@p0", ono);
    }
    public DataTable gettimerdata()
    {
        return select("SELECT * FROM timer");
    }
    public void Timerdata(string unm, string time, string ono, long len)
    {
        execute("INSERT INTO timer (Emp_unm, t_time, sev_ono, t_len) VALUES (@p0, @p1, @p2, @p3)", unm, time, ono, len);
    }
    /// <summary>
    /// This updates every timer row of the employee, whatever order that row belongs to.
    /// </summary>
    public void updttimer(string unm, string time, long len)
    {
        execute("UPDATE timer SET t_time=@p1, t_len=@p2 WHERE Emp_unm=@p0", unm, time, len);
    }
    public DataTable fillgdcr()
    {
        return select("SELECT * FROM resident");
    }
    public void delresident(int id)
    {
        execute("DELETE FROM resident WHERE cr_id=@p0", id);
    }
    public DataTable fillgdce()
    {
        return select("SELECT * FROM employee");
    }
    public void delemp(int id)
    {
        execute("DELETE FROM employee WHERE ce_id=@p0", id);
    }
}
