namespace Obritix.Platform.Utils.Net.Http
{
    /// <summary>
    /// 请求信息
    /// </summary>
    public class HttpHeader
    {
        /// <summary>
        /// 请求地址
        /// </summary>
        public string Url { get; set; }
    }
}
