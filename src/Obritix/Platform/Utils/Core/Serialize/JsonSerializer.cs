using Newtonsoft.Json;
using System;

namespace Obritix.Platform.Utils.Core.Serialize
{
    /// <summary>
    /// 使用Json进行序列化
    /// </summary>
    public class JsonSerializer
    {
        /// <summary>
        /// 序列化对象
        /// </summary>
        /// <param name="obj">要序列化的对象</param>
        /// <returns></returns>
        public static string Json(object obj)
        {
            // Any serializer exception is swallowed, so callers get an empty string on failure and
            // cannot tell it from a real empty result.
            string res = "";
            try
            {
                res = Newtonsoft.Json.JsonConvert.SerializeObject(obj);
            }
            catch (Exception)
            {
            }
            return res;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value">json字符串</param>
        /// <param name="ignoreNullValue">是否排除空值</param>
        /// <returns></returns>
        public static T DeserializeObject<T>(string value, bool ignoreNullValue = true)
        {
            // On a parse failure the result stays default(T), which is null for reference types
            // and zero for value types.
            var result = default(T);
            try
            {
                var setting = new JsonSerializerSettings();

                // With Ignore, JSON members whose value is null are skipped, so the target keeps
                // its initialized values for them.
                if (ignoreNullValue)
                    setting.NullValueHandling = NullValueHandling.Ignore;

                result = JsonConvert.DeserializeObject<T>(value, setting);
            }
            catch (Exception)
            { 
            }
            return result;
        }
    }
}
