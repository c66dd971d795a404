/*
 * Fetches a web page over HTTP, decoded as gb2312, and returns the public IP text between a fixed
 * start marker and the next closing span tag; any failure gives an empty string.
 */
#region Using
using System;
using System.Text;
using Obritix.Platform.Utils.Net.Http;
#endregion

namespace Obritix.Platform.Utils.Net.Util
{
    /// <summary>
    /// IP地址截取类
    /// </summary>
    public class IpHelper
    {
        /// <summary>
        /// 获取客户端公网IP
        /// </summary>
        /// <returns></returns>
        public static string GetPublicIP()
        {
            try
            {
                string url = "http://ip.qq.com/cgi-bin/myip";
                string html = new HttpHelper() { Charset = Encoding.GetEncoding("gb2312") }.Get(new HttpHeader() { Url = url });

                string startMark = "您当前的IP为：<span class=\"red\">";
                string endMark = "</span>";
                int first = html.IndexOf(startMark);
                // A missing marker (-1) or a marker at index 0 both skip extraction and fall
                // through to the empty result.
                if (first > 0)
                {
                    first += startMark.Length;
                    int end = html.IndexOf(endMark, first);
                    // If no end marker follows, end is -1 and Substring throws, which the catch
                    // turns into an empty string.
                    return html.Substring(first, end - first);
                }
            }
            catch
            {

            }
            return "";
        }
    }
}
