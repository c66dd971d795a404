#region Using...
using System;
#endregion

namespace Obritix.Platform.Utils.Net.Pop3
{
    #region Pop3Exception类...

    /// <summary>
    /// POP3异常类
    /// </summary>
    public class Pop3Exception:ApplicationException
    {
        /// <summary>
        /// 初始化POP3异常类的新实例。
        /// </summary>
        public Pop3Exception()
        {
        }

        /// <summary>
        /// 初始化POP3异常类的新实例。
        /// </summary>
        /// <param name="ErrorMessage">异常消息</param>
        public Pop3Exception(string ErrorMessage):base(ErrorMessage)
        {
        }
    }

    #endregion
}
