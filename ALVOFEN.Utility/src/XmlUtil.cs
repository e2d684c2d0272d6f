using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ALVOFEN.Utility
{
    /// <summary>
    /// XML文件读写(节点不存在时返回空字符串)
    /// </summary>
    public class XmlUtil
    {
        public static string GetValue(string path, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return GetValue(doc, xpath);
        }

        public static string GetValueByXml(string xml, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return GetValue(doc, xpath);
        }

        private static string GetValue(XmlDocument doc, string xpath)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            return node == null ? string.Empty : node.InnerText;
        }

        public static string GetAttributeValue(string path, string xpath, string attribute)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlElement node = doc.SelectSingleNode(xpath) as XmlElement;
            return node == null ? string.Empty : node.GetAttribute(attribute);
        }

        public static void SetAttributeValue(string path, string xpath, string attribute, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            ((XmlElement)doc.SelectSingleNode(xpath)).SetAttribute(attribute, value);
            doc.Save(path);
        }

        public static string Serialize(Type type, object obj)
        {
            using (StringWriter sw = new StringWriter())
            {
                new XmlSerializer(type).Serialize(sw, obj);
                return sw.ToString();
            }
        }

        public static object Deserialize(Type type, string xml)
        {
            using (StringReader sr = new StringReader(xml))
            {
                return new XmlSerializer(type).Deserialize(sr);
            }
        }
    }

    /// <summary>
    /// 文本文件读写
    /// </summary>
    public class FileUtil
    {
        public static string Read(string path)
        {
            return File.ReadAllText(path);
        }

        public static void Write(string path, string text, Encoding encoding)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(path, text, encoding);
        }
    }

    /// <summary>
    /// INI文件读写([section] key=value)
    /// </summary>
    public class INIUtil
    {
        public static string IniReadValue(string section, string key, string path)
        {
            if (!File.Exists(path)) return string.Empty;
            string current = null;
            foreach (string line in File.ReadAllLines(path))
            {
                string s = line.Trim();
                if (s.StartsWith("[") && s.EndsWith("]")) current = s.Substring(1, s.Length - 2);
                else if (current == section && s.Contains("=") && s.Substring(0, s.IndexOf('=')).Trim() == key)
                    return s.Substring(s.IndexOf('=') + 1).Trim();
            }
            return string.Empty;
        }

        public static void IniWriteValue(string section, string key, string value, string path)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int start = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                start = lines.Count - 1;
            }
            int i = start + 1;
            for (; i < lines.Count && !lines[i].Trim().StartsWith("["); i++)
            {
                string s = lines[i].Trim();
                if (s.Contains("=") && s.Substring(0, s.IndexOf('=')).Trim() == key)
                {
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(path, lines);
                    return;
                }
            }
            lines.Insert(i, key + "=" + value);
            File.WriteAllLines(path, lines);
        }
    }
}
