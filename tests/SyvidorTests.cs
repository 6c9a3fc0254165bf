using System;
using System.IO;
using System.Net;
using System.Text;
using Xunit;

public class SyvidorTests
{
    const string Url = "http://127.0.0.1:8097/";
    string rawUrl, contentType;
    long contentLength;
    byte[] body;

    // Answers one request on Url with status and reply while call runs, and keeps what arrived.
    string Serve(int status, byte[] reply, Func<string> call)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add(Url);
        listener.Start();
        try
        {
            listener.GetContextAsync().ContinueWith(t =>
            {
                var c = t.Result;
                rawUrl = c.Request.RawUrl;
                contentType = c.Request.ContentType;
                contentLength = c.Request.ContentLength64;
                var received = new MemoryStream();
                c.Request.InputStream.CopyTo(received);
                body = received.ToArray();
                c.Response.StatusCode = status;
                c.Response.OutputStream.Write(reply, 0, reply.Length);
                c.Response.Close();
            });
            return call();
        }
        finally { listener.Close(); }
    }

    [Fact]
    public void PostSendsTheDataWithSpacesEscapedAndReturnsTheReply()
    {
        string reply = Serve(200, Encoding.Default.GetBytes("好 ok"), () => syvidor.Post(Url, "name=张 三&x=1"));
        Assert.Equal(Encoding.Default.GetBytes("name=张%20三&x=1"), body);
        Assert.Equal("application/x-www-form-urlencoded", contentType);
        Assert.Equal(body.Length, contentLength);
        Assert.Equal("好 ok", reply);
    }

    [Fact]
    public void GetSendsNonAsciiAsLowercaseBytesOfItsEncodingAndDecodesTheReply()
    {
        var gb2312 = Encoding.GetEncoding("gb2312");
        Assert.Equal("中文", Serve(200, gb2312.GetBytes("中文"), () => syvidor.Get(Url + "?q=中&a=b")));
        Assert.Equal("/?q=%d6%d0&a=b", rawUrl);
        Assert.Equal("中文", Serve(200, Encoding.UTF8.GetBytes("中文"), () => syvidor.Get2(Url + "?q=中&a=b")));
        Assert.Equal("/?q=%e4%b8%ad&a=b", rawUrl, ignoreCase: true);
    }

    [Fact]
    public void PostLetsA404ReachItsCaller()
    {
        Assert.Throws<WebException>(() => Serve(404, new byte[0], () => syvidor.Post(Url, "x=1")));
    }
}
