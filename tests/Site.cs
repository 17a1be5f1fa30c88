using System.Net;
using System.Text.RegularExpressions;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the started site as a browser would: one cookie jar, and each post sends back the page's hidden fields.
class Site
{
    HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/Admin/")
    };
    public string Page = "";
    public string Url = "";

    public async Task<string> Get(string path)
    {
        return Read(await http.GetAsync(path));
    }
    // Posts the last page back with its hidden fields and the given ones, named by their ids within the page.
    public async Task<string> Post(params string[] fields)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
        {
            form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        }
        for (int i = 0; i < fields.Length; i += 2)
        {
            form[Name(fields[i])] = fields[i + 1];
        }
        return Read(await http.PostAsync(Url, new FormUrlEncodedContent(form)));
    }
    // Presses the button of that id in the table row that shows the text.
    public Task<string> Click(string id, string row = "", params string[] fields)
    {
        string name = Name(id, row);
        string value = Regex.Match(Page, "name=\"" + Regex.Escape(name) + "\" value=\"([^\"]*)\"").Groups[1].Value;
        return Post(fields.Concat(new[] { name, value }).ToArray());
    }
    // Follows the postback link or button with that text, such as a grid's Edit or Delete, in the table row that shows the text.
    public Task<string> Link(string text, string row, params string[] fields)
    {
        string call = "__doPostBack\\(&#39;(?<target>[^&]*)&#39;,&#39;(?<argument>[^&]*)&#39;\\)";
        Match m = Regex.Match(Row(row), call + "\">" + text + "<|value=\"" + text + "\" onclick=\"javascript:" + call);
        return Post(fields.Concat(new[] { "__EVENTTARGET", m.Groups["target"].Value, "__EVENTARGUMENT", m.Groups["argument"].Value }).ToArray());
    }
    // The full name of the field of that id in the table row that shows the text.
    string Name(string id, string row = "")
    {
        Match m = Regex.Match(Row(row), "name=\"(([^\"]*\\$)?" + Regex.Escape(id) + ")\"");
        return m.Success ? m.Groups[1].Value : id;
    }
    // The table row that shows the text, or the whole page for "".
    public string Row(string text)
    {
        if (text == "")
        {
            return Page;
        }
        int at = Page.IndexOf(text, Page.IndexOf("<tr")), start = Page.LastIndexOf("<tr", at);
        return Page.Substring(start, Page.IndexOf("</tr>", at) - start);
    }
    public async Task SignIn()
    {
        await Get("Adminhome.aspx");
        await Click("btnlogin", "", "txtunm", "admin", "txtpass", "admin");
    }
    string Read(HttpResponseMessage r)
    {
        Url = r.RequestMessage.RequestUri.ToString();
        Page = r.Content.ReadAsStringAsync().Result;
        Assert.True(r.IsSuccessStatusCode, Page);
        return Page;
    }

    public static string Unique(string prefix)
    {
        return prefix + DateTime.Now.Ticks % 1000000000000;
    }
    public static object Sql(string sql, params object[] values)
    {
        using MySqlConnection con = new MySqlConnection("Server=127.0.0.1;Database=program;User ID=program;Password=program");
        con.Open();
        MySqlCommand cmd = new MySqlCommand(sql, con);
        for (int i = 0; i < values.Length; i++)
        {
            cmd.Parameters.AddWithValue("@p" + i, values[i]);
        }
        return cmd.ExecuteScalar();
    }
}
