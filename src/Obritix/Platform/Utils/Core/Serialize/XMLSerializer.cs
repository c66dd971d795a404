/*
 * Converts objects to and from XML with XmlSerializer, writing to a file or a string and reading
 * from a file or a string. The serializer is built from the object's runtime type, so a null
 * object throws at GetType, and serialization errors reach the caller. Both readers catch every
 * exception and return a fresh new T(), so a missing file, malformed XML or a null result all look
 * to the caller like an empty object.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Obritix.Platform.Utils.Core.Serialize
{
    /// <summary>
    /// XML系列化
    /// </summary>
    public class XMLSerializer
    {
        /// <summary>
        /// XML序列化
        /// </summary>
        /// <param name="obj">object</param>
        public static void XmlSerialize(object obj, String fileName)
        {
            //创建XML序列化对象
            XmlSerializer ser = new XmlSerializer(obj.GetType());
            //将对象序列化输出到文件
            using (Stream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write,
                FileShare.Read))
            {
                //序列化对象
                ser.Serialize(fs, obj);
            }
        }


        /// <summary>
        /// XML序列化
        /// </summary>
        /// <param name="obj">object</param>
        /// <returns>xml</returns>
        public static string XmlSerialize(object obj)
        {
            //创建XML序列化对象
            XmlSerializer ser = new XmlSerializer(obj.GetType());
            //将对象序列化输出到内存
            StringBuilder stringBuilder = new StringBuilder();
            // StringWriter reports UTF-16, so the XML declaration in the returned string names
            // utf-16.
            TextWriter tw = new StringWriter(stringBuilder);
            //序列化对象
            ser.Serialize(tw, obj);
            tw.Close();
            return stringBuilder.ToString();
        }


        /// <summary>
        /// 从文件中反序列化对象
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="fileName">文件路径</param>
        /// <returns></returns>
        public static T XmlDeserialize<T>(string fileName) where T : class,new()
        {
            // Every failure, from opening the file through parsing, lands in the catch and yields
            // new T() instead of an exception.
            try
            {

                XmlSerializer ser = new XmlSerializer(typeof(T));
                //打开文件
                T t;
                // FileShare.Read lets other readers open the file at the same time; a missing file
                // throws here and ends in the catch.
                using (Stream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read,
                    FileShare.Read))
                {
                    //反序列化对象
                    t = ser.Deserialize(fs) as T;
                }
                // A null result is replaced by a default instance, so callers never receive null.
                if (t == null)
                {
                    t = new T();
                }
                return t;

            }
            catch
            {
                return new T();

            }
        }

        /// <summary>
        /// 从XML字符串中反序列化对象
        /// </summary> 
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlstring">xml字符串</param>
        /// <returns>结果对象</returns>
        public static T DeserializeFromXmlString<T>(string xmlstring) where T : class, new()
        {


            // As with the file reader, any parse error is caught and turned into new T().
            try
            {

                XmlSerializer ser = new XmlSerializer(typeof(T));
                //从字符串读取
                TextReader reader = new StringReader(xmlstring);
                //反序列化对象
                T t = ser.Deserialize(reader) as T;
                reader.Close();
                if (t == null)
                {
                    t = new T();
                }
                return t;

            }
            catch
            {
                return new T();

            }
        }
    }
}
