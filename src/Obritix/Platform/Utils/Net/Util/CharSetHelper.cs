using System.Text;
using System.Web;

namespace Obritix.Platform.Utils.Net.Util
{
    /// <summary>
    /// 字符集编码
    /// </summary>
    public class CharSetHelper
    {
        /// <summary>
        /// 按给定编码的字节对文本做 URL 编码
        /// </summary>
        public static string UrlEncode(string text, Encoding encoding)
        {
            return HttpUtility.UrlEncode(text, encoding);
        }
    }
}
