using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;

public partial class images : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string u = Request.QueryString["u"];
        string y = Request.QueryString["y"];
        string html = syvidor.Get2("http://tool.alimama.com/images.php?u=" + HttpUtility.UrlEncode(u) + "&y=" + HttpUtility.UrlEncode(y) + "");
        string regexstr = @"</title>[\s\S]*?(?=</html>)";
        html = Regex.Match(html, regexstr, RegexOptions.IgnoreCase).Value;
        html = html.Replace("images.php", "images.aspx");
        Response.Write(html);
    }
}
