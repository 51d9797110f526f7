/*
 * Performs a blocking HTTP GET and returns the whole response body as a string, decoded with the
 * given encoding or with UTF-8 by default. The calling thread waits until the response has been
 * read.
 */
using UnityEngine;
using System.Net;
using System.IO;
using System.Text;

public class HTTP 
{
    //默认编码
    private static Encoding m_Encoding = Encoding.UTF8;
    /// <summary>
    /// 向指定链接发出请求
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public static string GetHttpResponse(string url)
    {
        // Uses the UTF-8 default held in m_Encoding.
        return GetHttpResponse(url, m_Encoding);
    }
    /// <summary>
    /// 向指定地址发出请求并接收返回值
    /// </summary>
    /// <param name="url"></param>
    /// <param name="encoding"></param>
    /// <returns></returns>
    public static string GetHttpResponse(string url, Encoding encoding)
    {
        //创建Http请求对象Get
        HttpWebRequest request = HttpWebRequest.Create(url) as HttpWebRequest;
        request.Method = "Get";

        //创建Http响应对象
        HttpWebResponse response = request.GetResponse() as HttpWebResponse;

        StreamReader stream = new StreamReader(response.GetResponseStream(), encoding);
        string retStr = stream.ReadToEnd();
        //关闭资源
        stream.Close();
        response.Close();
        return retStr;
    }
}
