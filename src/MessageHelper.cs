/*
 * Helpers for a simple HTTP message exchange: building a POST request with a byte body, splitting
 * an incoming request path into '&'-separated fields, and writing URL-encoded replies to an
 * HttpListenerResponse. Encoding keeps ASCII letters and digits and percent-encodes every other
 * UTF-8 byte. Decoding chooses between UTF-8 and GB2312.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Web;
/// <summary>
/// 消息打码解码工具类
/// </summary>
public class MessageHelper
{
    /// <summary>
    /// 创建HTTP请求
    /// </summary>
    public static HttpWebRequest CreateHttpRequest(string url, byte[] bs)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        request.Method = "POST";
        request.ContentType = "application/x-www-form-urlencoded";
        request.ContentLength = bs.Length;
        // The body is written and its stream closed here, so the returned request is ready for its
        // response to be fetched.
        Stream writer = request.GetRequestStream();
        writer.Write(bs, 0, bs.Length);
        writer.Close();
        return request;
    }
    /// <summary>
    /// 解压HTTP请求
    /// </summary>
    public static string[] ParseWebRequest(string request)
    {
        if (string.IsNullOrEmpty(request)) return null;

        // Only paths that begin with '/' are accepted; anything else returns null. Decoding
        // happens before the split, so an encoded %26 also splits fields. E.g. /a=1&b=2 gives a=1
        // and b=2.
        int args = request.IndexOf('/');
        if (args != 0) return null;

        request = URLDecode(request.Substring(1, request.Length - 1));
        return request.Split('&');
    }
    /// <summary>
    /// 对一个请求进行回复
    /// </summary>
    public static void MessageResponse(HttpListenerResponse response, string msg)
    {
        byte[] buffer = Encoding.UTF8.GetBytes(UrlEncode(msg));

        response.ContentLength64 = buffer.Length;
        response.OutputStream.Write(buffer, 0, buffer.Length);
        response.OutputStream.Close();
    }
    /// <summary>
    /// 对一个请求进行回复
    /// </summary>
    public static void MessageResponse(HttpListenerResponse response, string[] result)
    {
        if (result == null) return;
        byte[][] buffers = new byte[result.Length][];
        long total = 0;
        for (int i = 0; i < result.Length; i++)
        {
            string value = result[i];
            // Every part except the last gets a trailing '&' before encoding, so each separator is
            // sent as %26.
            if (i < result.Length - 1)
            {
                value += "&";
            }
            buffers[i] = Encoding.UTF8.GetBytes(UrlEncode(value));
            total += buffers[i].Length;
        }
        // ContentLength64 is set once to the total length of all parts.
        response.ContentLength64 = total;
        foreach (byte[] buffer in buffers)
        {
            response.OutputStream.Write(buffer, 0, buffer.Length);
        }
        response.OutputStream.Close();
    }


    /// <summary>
    /// URL编码
    /// </summary>
    private static string UrlEncode(string strCode)
    {
        StringBuilder sb = new StringBuilder();
        byte[] byStr = System.Text.Encoding.UTF8.GetBytes(strCode);
        // Each UTF-8 byte is tested on its own. ASCII letters and digits pass through unchanged.
        // Everything else, including each byte of a multi-byte character, becomes %xx in lowercase
        // hex. E.g. a b becomes a%20b.
        System.Text.RegularExpressions.Regex regKey = new System.Text.RegularExpressions.Regex("^[A-Za-z0-9]+$");
        for (int i = 0; i < byStr.Length; i++)
        {
            System.String strBy = System.Convert.ToChar(byStr[i]).ToString();
     
            if (regKey.IsMatch(strBy))
            {
                //是字母或者数字则不进行转换  
                sb.Append(strBy);
            }
            else
            {
                sb.Append(@"%" + byStr[i].ToString("x2"));
            }
        }
        return (sb.ToString());
    }

    /// <summary>
    /// URL解码
    /// </summary>
    private static string URLDecode(string strUrl)
    {
        // The lowercase copy is used only for the checks; the original string is the one decoded.
        string strA = strUrl.ToLower();
        if (strA.IndexOf('%') != -1)
        {
            // An escape starting with %e is taken as a sign of UTF-8 multi-byte sequences. Without
            // one, any escaped text is decoded as GB2312.
            if (strA.IndexOf("%e") != -1)
            {
                string result = HttpUtility.UrlDecode(strUrl, System.Text.Encoding.GetEncoding("UTF-8"));
                // If the UTF-8 result looks invalid, the same input is decoded again as GB2312.
                if (CheckIsUTF8(result) == false)
                {
                    return HttpUtility.UrlDecode(strUrl, System.Text.Encoding.GetEncoding("GB2312"));
                }
                else
                {
                    return result;
                }

            }
            else
            {
                return HttpUtility.UrlDecode(strUrl, System.Text.Encoding.GetEncoding("GB2312"));
            }

        }
        return strUrl;
    }

    /// <summary>
    /// 检查是否是UTF8编码
    /// </summary>
    private static bool CheckIsUTF8(string url)
    {
        // Re-encodes the decoded text and looks for the byte EF followed by BF. These bytes begin
        // the UTF-8 form of U+FFFD, which UTF-8 decoding inserts for invalid input.
        byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(url);
        for (int i = 0; i < bytes.Length; i++)
        {
            if (bytes[i++] == 0xEF && bytes[i] == 0xBF)
                return false;
        }
        return true;
    }
}
