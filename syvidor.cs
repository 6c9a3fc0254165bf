/*
 * Static helpers that send an HTTP POST or GET and return the response body as a string. Post
 * sends a form body encoded with Encoding.Default and reads the reply in the same encoding. Get
 * percent-escapes the non-ASCII bytes of the whole URL under a chosen encoding and decodes the
 * reply with that encoding. Get(url) and Get2 pick GB2312 or UTF-8 and delegate to the
 * two-argument Get.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

public class syvidor
{
    public syvidor()
    {
    }
    /// <summary>
    /// POST调用方法
    /// </summary>
    /// <param name="Web">POST调用服务器地址</param>
    /// <param name="postData">调用参数 与服务器提供方协商确定</param>
    public static string Post(string Web, string postData)
    {
        string strResult = "";
        // Only spaces are escaped here, so the caller must encode any other reserved characters in
        // the values.
        postData = postData.Replace(" ", "%20");
        try
        {
            HttpWebRequest request = WebRequest.Create(Web) as HttpWebRequest;

            // ContentLength below must equal this byte count, not the character count, so both are
            // taken from the same array.
            byte[] data = Encoding.Default.GetBytes(postData);

            request.ContentType = "application/x-www-form-urlencoded";//可以在这里设置编码方式防止乱码
            request.ContentLength = data.Length;
            request.Method = "POST";
            // The body has to be written and its stream closed before GetResponse is called.
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(data, 0, data.Length);
            requestStream.Close();

            HttpWebResponse response = request.GetResponse() as HttpWebResponse;
            try
            {
                Stream stream = response.GetResponseStream();

                Encoding encoding = Encoding.Default;
                StreamReader reader = new StreamReader(stream, encoding);

                strResult = reader.ReadToEnd();

                reader.Close();
            }
            finally
            {
                // Runs even when reading fails, so the connection is always released.
                response.Close();
            }
            return strResult;
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// 用参数编码用 URLEncoding
    /// </summary>
    /// <param name="url"></param>
    /// <param name="enc"></param>
    private static string UrlEncode(string url, Encoding enc)
    {
        byte[] bytes = enc.GetBytes(url);
        StringBuilder builder = new StringBuilder();
        for (int i = 0; i < bytes.Length; i++)
        {
            // ASCII bytes pass through unchanged, so '?', '&', '=' and '/' keep their URL meaning;
            // for example UTF-8 "é" (bytes 0xC3 0xA9) becomes "%c3%a9".
            if (bytes[i] < 128)
            {
                builder.Append((char)bytes[i]);
            }
            else
            {
                builder.Append("%" + (bytes[i]).ToString("x").PadLeft(2, '0'));
            }
        }
        return builder.ToString();
    }

    /// <summary>
    /// 用Get方式加载URL内容
    /// </summary>
    /// <param name="url">带参数的url</param>
    /// <param name="enc">采用编码</param>
    public static string Get(string url, Encoding enc)
    {
        string url2 = UrlEncode(url, enc);//采用指定编码用在参数上
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url2);
        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
        try
        {
            Stream stream = response.GetResponseStream();
            StreamReader reader = new StreamReader(stream, enc);
            string text = reader.ReadToEnd();
            reader.Close();
            return text;
        }
        finally
        {
            response.Close();
        }
    }
    /// <summary>
    /// 用Get方式加载URL内容 采用GB2312编码
    /// </summary>
    /// <param name="url">带参数的url</param>
    public static string Get(string url)
    {
        Encoding enc = Encoding.GetEncoding("gb2312");
        // After this call the URL is pure ASCII, so the second UrlEncode inside Get leaves it
        // unchanged.
        return Get(UrlEncode(url, enc), enc);
    }
    /// <summary>
    /// 用Get方式加载URL内容 采用UTF-8编码
    /// </summary>
    /// <param name="url">带参数的url</param>
    public static string Get2(string url)
    {
        Encoding enc = Encoding.GetEncoding("utf-8");
        return Get(UrlEncode(url, enc), enc);
    }

}
