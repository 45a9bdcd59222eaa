/*
 * Turns XML response text into a JObject or an XmlDocument and reads values out of it. GetXmlDoc
 * parses the text, and GetNodeFromPath returns the first XPath match. CheckState and
 * CheckOutputState use GetNodeFromPath to read the success flag on the root's state child.
 * CheckState also gathers error and warning details into a message. FormatXMLElement reads one
 * child's text and falls back to a default when that child is absent.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace DordaVik
{
    class AnalysisXML
    {
        public JObject ConvertXMLToObject(string sXML)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(sXML);
            // SerializeXmlNode writes XML attributes as JSON properties whose names start with
            // "@".
            string jsonText = JsonConvert.SerializeXmlNode(doc);
            //将数据对应的key前面的@去掉
            jsonText = Regex.Replace(jsonText, "\"@([^\"\\\\]*)\":", "\"$1\":");
            return JObject.Parse(jsonText);
        }

        public string FormatXMLElement(XmlDocument xmldoc, XmlNode xmlnode, string element, int Type = 0)
        {
            // Any Type other than 0 or 1 is treated as 0, so only 1 gives the "0.00" fallback.
            if (Type != 0 && Type != 1)
            {
                Type = 0;
            }
            // element is an XPath relative to xmlnode, and only the first match counts. For
            // example, with two amt children, the first one's text is returned.
            if (xmlnode != null && xmlnode.SelectSingleNode(element) != null)
            {
                return xmlnode.SelectNodes(element)[0].InnerText;
            }
            else
            {
                if (Type == 0) return "";
                else return "0.00";
            }
        }

        public XmlDocument GetXmlDoc(string sXML)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(sXML);
            return xmlDoc;
        }

        //获取指定的节点
        public XmlNode GetNodeFromPath(XmlNode oParentNode, string sPath)
        {
            var node = oParentNode.SelectNodes(sPath);
            // Gives null when nothing matches, because the XmlNodeList indexer returns null past
            // the end.
            return node[0];
        }

        public bool CheckState(XmlDocument xmlDoc, out string OutMsg)
        {
            OutMsg = "";
            // The root must have a state child with a success attribute, or this line or the next
            // throws.
            var status = GetNodeFromPath(xmlDoc.DocumentElement, "state");
            string success = status.Attributes["success"].InnerText;
            // The comparison is case-sensitive, so "True" counts as failure.
            if (success.Equals("true"))
            {
                return true;
            }
            else
            {
                var Errors = GetNodeFromPath(xmlDoc.DocumentElement, "state").SelectNodes("error");
                string errorNo = "";
                string errorInfo = "";
                // Each error node with attributes overwrites the values from the one before it, so
                // only the last such error reaches OutMsg. A node that has attributes but lacks no
                // or info throws.
                for (int i = 0; i < Errors.Count; i++)
                {
                    if (Errors[i].Attributes.Count > 0)
                    {
                        errorNo = Errors[i].Attributes["no"].InnerText;
                        errorInfo = Errors[i].Attributes["info"].InnerText;
                    }
                }
                string warningNo = "";
                string warningInfo = "";
                var Warnings = GetNodeFromPath(xmlDoc.DocumentElement, "state").SelectNodes("warning");
                for (int i = 0; i < Warnings.Count; i++)
                {
                    if (Warnings[i].Attributes.Count > 0)
                    {
                        warningNo = Warnings[i].Attributes["no"].InnerText;
                        warningInfo = Warnings[i].Attributes["info"].InnerText;
                    }

                }

                // OutMsg stays empty when no error or warning node carried attributes, yet false
                // is still returned.
                if (warningNo != "" || warningInfo != "" || errorNo != "" || errorInfo != "")
                    OutMsg = "错误编号：" + errorNo + "\n" +
                         "错误信息：" + errorInfo + "\n" +
                         "警告编号：" + warningNo + "\n" +
                         "警告信息：" + warningInfo + "\n";
                return false;
            }
        }

        public bool CheckOutputState(XmlDocument xmlDoc)
        {
            var status = GetNodeFromPath(xmlDoc.DocumentElement, "state");
            string success = status.Attributes["success"].InnerText;
            bool result;
            // The return value depends only on this flag.
            if (success.Equals("true"))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Every error, warning and information node that has attributes must carry both no and
            // info, or the read throws.
            var Errors = GetNodeFromPath(xmlDoc.DocumentElement, "state").SelectNodes("error");
            for (int i = 0; i < Errors.Count; i++)
            {
                if (Errors[i].Attributes.Count > 0)
                {
                    string errorNo = Errors[i].Attributes["no"].InnerText;
                    string errorInfo = Errors[i].Attributes["info"].InnerText;
                }
            }
            var Warnings = GetNodeFromPath(xmlDoc.DocumentElement, "state").SelectNodes("warning");
            for (int i = 0; i < Warnings.Count; i++)
            {
                if (Warnings[i].Attributes.Count > 0)
                {
                    string warningNo = Warnings[i].Attributes["no"].InnerText;
                    string warningInfo = Warnings[i].Attributes["info"].InnerText;
                }
            }
            var Informations = GetNodeFromPath(xmlDoc.DocumentElement, "state").SelectNodes("information");
            for (int i = 0; i < Informations.Count; i++)
            {
                if (Informations[i].Attributes.Count > 0)
                {
                    string informationNo = Informations[i].Attributes["no"].InnerText;
                    string informationInfo = Informations[i].Attributes["info"].InnerText;
                }
            }
            return result;
        }
    }
}
