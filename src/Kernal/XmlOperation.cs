/*
 * XML helper for the save files: turns an object into an XML string and back with XmlSerializer,
 * writes a string to a file and reads it back. Errors (a missing file, broken XML) are thrown to
 * the caller. One instance is created on the first GetInstance call.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Kernal
{
    /// <summary>
    /// XML 序列化与文件读写
    /// </summary>
    public class XmlOperation
    {
        private static XmlOperation _Instance;     //单例

        private XmlOperation() { }

        /// <summary>
        /// 得到实例
        /// </summary>
        public static XmlOperation GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new XmlOperation();
            }
            return _Instance;
        }

        /// <summary>
        /// 序列化对象为 XML 字符串 (UTF-8)
        /// </summary>
        public string SerializeObject(object obj, Type type)
        {
            XmlSerializer xs = new XmlSerializer(type);
            using (MemoryStream ms = new MemoryStream())
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = new UTF8Encoding(false);
                settings.Indent = true;
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    xs.Serialize(writer, obj);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>
        /// 反序列化 XML 字符串为对象
        /// </summary>
        public object DeserializeObject(string xml, Type type)
        {
            XmlSerializer xs = new XmlSerializer(type);
            using (StringReader reader = new StringReader(xml))
            {
                return xs.Deserialize(reader);
            }
        }

        /// <summary>
        /// 创建(覆盖) XML 文件
        /// </summary>
        public void CreateXML(string path, string xml)
        {
            File.WriteAllText(path, xml, new UTF8Encoding(false));
        }

        /// <summary>
        /// 读取 XML 文件
        /// </summary>
        public string LoadXML(string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }
    }
}
