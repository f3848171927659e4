/*
 * Keeps an XML file and an in-memory XmlDocument in step: the constructor loads the file, or
 * rebuilds it with a declaration and an empty root when loading fails. Each change through
 * SetValue, AddNode or RemoveNode edits xDoc by XPath and immediately writes the whole document
 * back to the stored path. For a root named "States" the rebuilt file is seeded with default child
 * values.
 */
using System;
using System.IO;
using System.Xml;

namespace CommonTools.Xml
{
    /// <summary>
    /// XML 文件操作。
    /// </summary>
    internal class XmlOpt
    {
        /// <summary>
        /// Used as the save target by every mutating method.
        /// </summary>
        private string _strFilePath;            //文件路径
        private string _strRootName;            //根元素名称     
        public XmlDocument xDoc;               //XML 文档

        /// <summary>
        /// XML 文件操作。
        /// </summary>
        /// <param name="strFilePath">文件路径。</param>
        /// <param name="strRootName">根元素名称。</param>
        public XmlOpt(string strFilePath, string strRootName)
        {
            _strFilePath = strFilePath;
            _strRootName = strRootName;
            try
            {
                xDoc = new XmlDocument();
                // A null resolver stops Load from fetching external DTDs or entities.
                xDoc.XmlResolver = null;
                xDoc.Load(strFilePath);
            }
            catch (Exception)
            {
                // Any load failure, including a malformed existing file, replaces the file with an
                // empty root, and the instance works on the rebuilt file.
                xDoc = new XmlDocument();
                // CreateXml deletes the file and replaces xDoc, so the instance works on the
                // rebuilt document.
                CreateXml(strFilePath, strRootName);
                if (strRootName == "States")
                {
                    // Adds nine children, and each AddNode call saves the file again.
                    AddDefultNodeStates();
                }
            }
        }

        /// <summary>
        /// 创建一个 XML 文件，会自动删除已有XML文件。
        /// </summary>
        /// <param name="strFilePath">文件路径。</param>
        /// <param name="strRootName">根元素名称。</param>
        public void CreateXml(string strFilePath, string strRootName)
        {
            // File.Delete does not throw when the file is missing, so this also covers creating a
            // new file.
            File.Delete(strFilePath);
            xDoc = new XmlDocument();
            XmlDeclaration xmlDeclaration = xDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            xDoc.AppendChild(xmlDeclaration);
            XmlElement xEleRoot = xDoc.CreateElement(strRootName);
            xDoc.AppendChild(xEleRoot);
            xDoc.Save(strFilePath);
        }

        /// <summary>
        /// 设置一结点的值。
        /// </summary>
        /// <param name="strNodePath">结点路径。</param>
        /// <param name="strValue">值。</param>
        public void SetValue(string strNodePath, string strValue)
        {
            // A path that matches nothing leaves the document unchanged and nothing is saved.
            XmlNode xNode = xDoc.SelectSingleNode(strNodePath);
            if (xNode == null)
            {
                return;
            }
            // InnerText replaces any existing child nodes with a single text node.
            xNode.InnerText = strValue;
            xDoc.Save(_strFilePath);
        }

        //向XML中添加节点
        public void AddNode(string strFatherNodePath, string strNodeName, string strValue)
        {
            // The father path must select an existing node, because the new element is appended to
            // it.
            XmlNode xfatherNode = xDoc.SelectSingleNode(strFatherNodePath);
            XmlElement xNode = xDoc.CreateElement(strNodeName);
            xNode.InnerText = strValue;
            xfatherNode.AppendChild(xNode);
            xDoc.Save(_strFilePath);
        }
        //向XML中删除子节点
        public void RemoveNode(string strFatherNodePath, string strNodeName, int iIndex)
        {
            XmlNode xfatherNode = xDoc.SelectSingleNode(strFatherNodePath);
            // iIndex is zero-based and counts only strNodeName children, in document order.
            XmlNode xNode = xDoc.SelectNodes(strFatherNodePath + "/" + strNodeName)[iIndex];
            xfatherNode.RemoveChild(xNode);
            xDoc.Save(_strFilePath);
        }

        //为xmlOpt 添加默认的States节点
        public void AddDefultNodeStates()
        {
            // Values are stored as text, and the relative path "States" matches the root element.
            AddNode("States", "iImageIndex", "-1");
            AddNode("States", "iCharacterIndex", "0");
            AddNode("States", "isTopmost", "true");
            AddNode("States", "iStableState", "0");
            AddNode("States", "iBreathTime", "4");
            AddNode("States", "dSpeed", "1");
            AddNode("States", "dHeight", "150");
            AddNode("States", "dLeft", "0");
            AddNode("States", "dTop", "0");
        }
    }
}
