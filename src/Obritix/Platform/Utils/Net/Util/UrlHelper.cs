/*
 * Parses and rebuilds the query part of URL strings and follows HTTP redirects. GetParas splits
 * the text after the first '?' into ordered key/value pairs without decoding, and RemovePara and
 * ReplaceParaValue append those pairs, filtered or altered, to what RemoveQuery keeps before the
 * '?'. Key matching is case-insensitive in GetParaValue and ReplaceParaValue but exact in
 * RemovePara.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obritix.Platform.Utils.Net.Util
{
    public class UrlHelper
    {
        /// <summary>
        /// 获取所有的参数
        /// </summary>
        /// <param name="url"></param>
        /// <returns>参数列表对</returns>
        public static List<KeyValuePair<string, string>> GetParas(string url)
        {
            var list = new List<KeyValuePair<string, string>>();
            // Uri throws for a string that is not an absolute URI, so a relative URL fails here
            // before any parsing.
            var uri = new Uri(url);



            if (url.Contains("?"))
            {
                var index = url.IndexOf('?') + 1;
                var query = url.Substring(index, url.Length - index);
                var plist = query.Split('&');
                foreach (var item in plist)
                {
                    if (string.IsNullOrEmpty(item.Trim()))
                        continue;

                    // Only the first '=' splits: "x=a=b" gives key "x" and value "a=b"; a segment
                    // with no '=' becomes a key with an empty value.
                    var i = item.IndexOf("=");
                    if (i > -1)
                    {
                        var key = item.Substring(0, i);
                        var value = item.Substring(i + 1, item.Length - i - 1);

                        list.Add(new KeyValuePair<string, string>(key, value));
                    }
                    else
                    {
                        list.Add(new KeyValuePair<string, string>(item, ""));
                    }


                }
            }

            return list;
        }

        /// <summary>
        /// 获取参数值
        /// </summary>
        /// <param name="url"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetParaValue(string url, string key)
        {
            var list = GetParas(url);
            foreach (var item in list)
            {
                // The first case-insensitive match wins; a missing key and a key with an empty
                // value both return "".
                if (item.Key.ToLower() == key.ToLower())
                    return item.Value;
            }
            return "";
        }
        /// <summary>
        /// 去除参数
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string RemoveQuery(string url)
        {
            if (url.Contains("?"))
            {
                // The part before the first '?' is kept and everything after it is dropped.
                var list = url.Split('?');
                return list[0];
            }
            else
            {
                return url;
            }
        }

        public static string RemovePara(string url, params string[] paraNames)
        {
            var res = RemoveQuery(url);

            var list = GetParas(url);
            if (list.Count > 0)
            {
                res += "?";
                var i = 0;
                foreach (var item in list)
                {
                    // Keys match exactly and case-sensitively; "p?a=1&b=2&c=3" without "b" becomes
                    // "p?a=1&c=3".
                    if (Array.IndexOf(paraNames, item.Key) > -1)
                        continue;

                    if (i++ > 0)
                        res += "&";

                    res += $"{item.Key}={item.Value}";

                }
            }
            return res;
        }

        public static List<string> GetRedirectList(string url, int timeOut)
        {
            List<string> list = new List<string>();
            list.Add(url);

            // Timeout is in milliseconds; with automatic redirects off, each 301 or 302 is seen
            // here and its Location recorded.
            System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            req.Timeout = timeOut;
            req.AllowAutoRedirect = false;

            // GetResponse throws WebException for 4xx and 5xx statuses, and it reaches the caller;
            // the response is closed at once because only its status and headers are read.
            System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)req.GetResponse();
            resp.Close();
            var r = 0;
            // Only 302 and 301 are followed; 303 and 307 end the chain.
            while (resp.StatusCode == System.Net.HttpStatusCode.Found || resp.StatusCode == System.Net.HttpStatusCode.MovedPermanently)
            {
                // r is 0 to 5 on the first six passes, so at most six redirects are followed and
                // the list holds at most seven URLs.
                if (r++ > 5)
                {
                    break;
                }

                string newUrl = resp.Headers[System.Net.HttpResponseHeader.Location];
                Uri uri;

                // A relative or unparsable Location ends the chain without being added.
                if (!Uri.TryCreate(newUrl, UriKind.Absolute, out uri))
                {
                    break;
                }
                list.Add(newUrl);

                req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(newUrl);
                req.Timeout = timeOut;
                req.AllowAutoRedirect = false;
                resp = (System.Net.HttpWebResponse)req.GetResponse();
                resp.Close();

            }


            return list;


        }

        public static string ReplaceParaValue(string url, string para, string value)
        {
            var res = RemoveQuery(url);

            var list = GetParas(url);
            if (list.Count > 0)
            {
                res += "?";
                var i = 0;
                var r = false;
                foreach (var item in list)
                {                   
                    if (i++ > 0)
                        res += "&";
                    // Every matching key gets the new value with its original casing kept:
                    // "p?A=1&b=2" with "a" and "9" gives "p?A=9&b=2"; with no match the pair is
                    // appended.
                    if (item.Key.ToLower() == para.ToLower())
                    {
                        res += $"{item.Key}={value}";
                        r = true;
                    }
                    else 
                        res += $"{item.Key}={item.Value}";

                }

                if (!r)
                {
                    if (i > 0)
                        res += "&";
                    res += $"{para}={value}";
                }
            }
            else {
                // With no parameters the URL gains "?para=value"; values are not encoded.
                res += $"?{para}={value}"; 
            }
            return res;
        }
    }
}
