using System.Net;
using System.Text;
using Xunit;

// Against the site on 127.0.0.1:8080 and the stand-in for tool.alimama.com, as tests/run.sh starts them.
public class PagesTests
{
    static string Open(string path)
    {
        return new WebClient { Encoding = Encoding.UTF8 }.DownloadString("http://127.0.0.1:8080/" + path);
    }

    [Fact]
    public void DefaultPageAsksServerAspxFromCheck2()
    {
        string page = Open("");
        Assert.Contains("<input id=\"m\"", page);
        Assert.Contains("function check2(m)", page);
        Assert.Contains("\"server.aspx?m=\" + encodeURIComponent(m)", page);
    }

    [Fact]
    public void ServerAnswersOnlyTheSectionWithCheck2LinksAndTheTrendFrame()
    {
        string section = Open("server.aspx?m=taobao.com");
        Assert.StartsWith("<h3 class=\"sitettl01\">", section);
        Assert.DoesNotContain("sitemap", section);
        Assert.Contains("onclick=\"check2('www.taobao.com');\"", section);
        Assert.Contains("<iframe src=\"images.aspx?u=taobao.com&y=3m\">", section);
        Assert.Equal("", Open("server.aspx?m="));
    }

    [Fact]
    public void ImagesAnswersThePageFromTitleWithLinksToItself()
    {
        string page = Open("images.aspx?u=taobao.com&y=3m");
        Assert.StartsWith("</title>", page);
        Assert.DoesNotContain("</html>", page);
        Assert.DoesNotContain("images.php", page);
        Assert.Contains("images.aspx?u=taobao.com&y=7d", page);
        Assert.Contains("taobao.com 3m", page);
    }
}
