using System.IO;
using System.Net;
using System.Text;

namespace Obritix.Platform.Utils.Net.Http
{
    /// <summary>
    /// HTTP请求
    /// </summary>
    public class HttpHelper
    {
        /// <summary>
        /// 共享实例；Get 不改动实例，可由多个线程同时调用
        /// </summary>
        public static readonly HttpHelper Default = new HttpHelper();

        /// <summary>
        /// 页面编码，未设置时为 UTF-8
        /// </summary>
        public Encoding Charset { get; set; }

        /// <summary>
        /// 经默认代理发送 GET 请求，返回整个页面；请求失败时抛出 WebException
        /// </summary>
        public string Get(HttpHeader header)
        {
            var req = (HttpWebRequest)WebRequest.Create(header.Url);
            using (var resp = req.GetResponse())
            using (var reader = new StreamReader(resp.GetResponseStream(), Charset ?? Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
