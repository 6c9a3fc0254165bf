using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;

public partial class server : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string u = Request["m"];
        string li = syvidor.Get2("http://tool.alimama.com/alexa/" + Uri.EscapeDataString(u ?? "") + "/");
        string regexstr = @"<h3 class=""sitettl01"">[\s\S]*?(?=<div class=""sitemap"">)";
        li = Regex.Match(li, regexstr, RegexOptions.IgnoreCase).Value;
        li = Regex.Replace(li, @"<a href=""../www.([\s\S]*?)/"" target=""_blank"">", "<a href=\"javascript:;\" onclick=\"check2('www.$1');\">", RegexOptions.IgnoreCase);
        li = li.Replace("/images.php", "images.aspx");
        Response.Write(li);
    }
}
