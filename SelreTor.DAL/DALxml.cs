/*
 * Reads and updates style settings stored in XMLSetStyle.xml, loaded from the working directory on
 * every call. Both methods walk the children of the bookstore root, stop at the first element
 * whose ID attribute matches, then look among that element's children for ones named by the field.
 * getXML returns the first match's text, while setXML overwrites every match and writes the file
 * back.
 */
using System.Xml;

namespace SelreTor.DAL
{
    public class DALxml
    {
        /// <summary>
        /// 获取行间距和字间距设置内容
        /// </summary>
        public string getXML(string ID, string strField)
        {
            // Stays empty when no element has the ID or that element has no child with the field
            // name.
            string result = string.Empty;
            string strFileName = "XMLSetStyle.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(strFileName);
            XmlNode objRoot = doc.SelectSingleNode("bookstore");
            XmlNodeList Nodelist = objRoot.ChildNodes;
            foreach (XmlNode node in Nodelist)
            {
                // Every child of the root is cast to an element, so a comment or text node there
                // would throw.
                XmlElement el = (XmlElement)node;
                if (el.GetAttribute("ID") == ID)
                {
                    XmlNodeList nodeList = el.ChildNodes;
                    foreach (XmlNode child in nodeList)
                    {
                        if (child.Name == strField)
                        {
                            result = child.InnerText;
                            break;
                        }
                    }
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 保存行间距和字间距设置内容
        /// </summary>
        public void setXML(string ID, string strField, string strValue)
        {
            string strFileName = "XMLSetStyle.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(strFileName);
            XmlNode objRoot = doc.SelectSingleNode("bookstore");
            XmlNodeList Nodelist = objRoot.ChildNodes;
            foreach (XmlNode node in Nodelist)
            {
                XmlElement el = (XmlElement)node;
                if (el.GetAttribute("ID") == ID)
                {
                    XmlNodeList nodeList = el.ChildNodes;
                    foreach (XmlNode child in nodeList)
                    {
                        if (child.Name == strField)
                        {
                            child.InnerText = strValue;
                        }
                    }
                    break;
                }
            }
            // The document is written back on every call, even when nothing matched.
            doc.Save(strFileName);
        }
    }
}
