/*
 * Re-indents an XML string. If the text does not load as XML, the input is returned unchanged.
 */
using System.IO;
using System.Xml;

namespace DordaVik.Helper
{
    /// <summary>
    /// XML文本处理
    /// </summary>
    class XmlHelper
    {
        //缩进格式化XML文本（保留声明），不是合法XML时原样返回
        public static string FormatXml(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                StringWriter sw = new StringWriter();
                XmlTextWriter writer = new XmlTextWriter(sw);
                writer.Formatting = Formatting.Indented;
                doc.Save(writer);
                return sw.ToString();
            }
            catch (XmlException)
            {
                // Only failures raised as XmlException fall back to the raw text.
                return xml;
            }
        }
    }
}
