/*
 * Dials and hangs up Windows dial-up connections by feeding rasdial command lines to a hidden
 * cmd.exe process, and lists connection names from the current user's registry. Connect,
 * Disconnect and TestConnect each build a quoted rasdial line, pass every value through SafeArg,
 * then hand the line to InvokeCmd, which runs it and returns what the shell printed. Only
 * TestConnect returns that output; Connect and Disconnect discard it. GetAdslName works on its own
 * and needs no prior call.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Management;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace Obritix.Platform.Utils.Net.Util
{
    public class AutoDialer  //自动拨号连接
    {
        /// <summary>
        /// 进行拨号宽带连接
        /// </summary>
        /// <param name="connectionName">宽带连接的名称</param>
        /// <param name="user">用户名</param>
        /// <param name="pass">密码</param>
        public void Connect( string connectionName, string user, string pass)
        {
            // Each value is wrapped in double quotes so a name with spaces stays one argument,
            // e.g. connection My DSL with user a gives rasdial "My DSL" "a" "...".
            string argument = String.Format("rasdial \"{0}\" \"{1}\" \"{2}\"", SafeArg(connectionName), SafeArg(user), SafeArg(pass));
            InvokeCmd(argument);
        }

        /// <summary>
        /// 断开指定的连接
        /// </summary>
        /// <param name="connectionName">连接的名称</param>
        public void Disconnect( string connectionName)
        {
            // The /disconnect switch after the name tells rasdial to hang up that connection.
            string argument = String.Format("rasdial \"{0}\" /disconnect", SafeArg(connectionName));
            InvokeCmd(argument);
        }

        /// <summary>
        /// 去掉会跳出引号或开始新命令的字符
        /// </summary>
        /// <param name="value">参数值</param>
        /// <returns>可放入引号内的参数值</returns>
        private static string SafeArg(string value)
        {
            // Null or empty input comes back unchanged, so a null value formats as nothing between
            // the quotes.
            if (string.IsNullOrEmpty(value))
                return value;
            // Removing quotes and line breaks keeps each value inside its own quotes and on the
            // single line written to the shell.
            return value.Replace("\"", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
        }

        /// <summary>
        /// 进行一个cmd命令的调用
        /// </summary>
        /// <param name="cmdArgs">命令的参数</param>
        /// <returns>执行cmd命令的结果</returns>
        private static string InvokeCmd(string cmdArgs)
        {
            Process tool = new Process();
            tool.StartInfo.FileName = "cmd.exe";
            tool.StartInfo.UseShellExecute = false;
            tool.StartInfo.RedirectStandardInput = true;
            tool.StartInfo.RedirectStandardOutput = true;
            tool.StartInfo.RedirectStandardError = true;
            tool.StartInfo.CreateNoWindow = true;
            tool.Start();

            // The command goes to standard input instead of a /c argument, and the following exit
            // makes cmd end so ReadToEnd reaches end of stream.
            tool.StandardInput.WriteLine(cmdArgs);
            tool.StandardInput.WriteLine("exit");

            // The text includes the cmd banner and echoed prompts as well as rasdial's own output;
            // standard error is redirected but never read.
            string result = tool.StandardOutput.ReadToEnd();
            tool.Close();
            return result;
        }

        /// <summary>
        /// 测试是否能连通
        /// </summary>
        /// <param name="connectionName">连接的名称</param>
        /// <param name="user">用户名</param>
        /// <param name="pass">密码</param>
        /// <returns>执行拨号命令的输出</returns>
        public string TestConnect( string connectionName, string user, string pass)
        {
            string argument = String.Format("rasdial \"{0}\" \"{1}\" \"{2}\"", SafeArg(connectionName), SafeArg(user), SafeArg(pass));
            return InvokeCmd(argument);
        }

        /// <summary>
        /// 获取已添加的连接名
        /// </summary>
        /// <returns>连接名称数组</returns>
        public static string[] GetAdslName()
        {
            string subPath = @"RemoteAccess\Profile";
            // Each subkey under this path is taken as a connection name; a missing key yields an
            // empty array, not null.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(subPath))
            {
                if (key != null)
                    return key.GetSubKeyNames();  //返回名称数组
                else
                    return new string[0];
            }
        }
    }
}
