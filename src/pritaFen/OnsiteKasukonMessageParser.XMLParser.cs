/*
 * Wraps one XmlDocument and answers XPath queries against it, each with a required/optional
 * switch. loadXml must run before any query, because the document is null until then. For an
 * optional path, a miss leaves the output null or the caller's list unchanged. For a required
 * path, a miss is logged and raised as XMLParserException, which the response Parse methods catch
 * and turn into PARSE_RESULT_FAILED.
 */
namespace pritaFen
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// Gokan_Xmlクラス
    /// </summary>
    public partial class OnsiteKasukonMessageParser
    {
        /// <summary>XmlParserクラス</summary>
        public class XMLParser
        {
            /// <summary>
            /// Replaced on every loadXml call, so queries always see the most recently loaded
            /// reply.
            /// </summary>
            private XmlDocument doc = null;

            /// <summary>loadXmlメソッド</summary>
            /// <remarks>xml stringをloadする</remarks>
            /// <param name="strXml">xml</param>
            public void loadXml(string strXml)
            {
                this.doc = new XmlDocument();
                // With no resolver, external references such as a DTD or an external entity are
                // not fetched during loading.
                this.doc.XmlResolver = null;
                try
                {
                    doc.LoadXml(strXml);
                }
                catch (XmlException ex)
                {
                    // Parse errors go to the caller; CommonResponseResult.Parse catches them and
                    // returns PARSE_RESULT_FAILED.
                    throw ex;
                }
            }

            /// <summary>isXPathExistメソッド</summary>
            /// <remarks>指定のノードが存在するかどうか判定を行う</remarks>
            /// <param name="strXPath">XPath</param>
            /// <returns>指定したXパスのXmlNodeが存在する場合はtrue、しない場合はfalse</returns>
            public bool isXPathExist(string strXPath)
            {
                XmlNode node = null;
                try
                {
                    node = this.doc.SelectSingleNode(strXPath);
                }
                catch (XPathException)
                {
                    // An invalid XPath expression is reported as "not present" rather than as an
                    // error.
                    return false;
                }
                if (node == null)
                {
                    return false;
                }
                return true;
            }

            /// <summary>getElementValueFromXPathメソッド</summary>
            /// <remarks>XPathが示すノードのInnerTextを返す</remarks>
            /// <param name="strXPath">XPath</param>
            /// <param name="value">指定したXパスのInnerTextの値</param>
            /// <param name="bRequired">必須かどうか</param>
            public void getElementValueFromXPath(
                string strXPath,
                out string value,
                bool bRequired = true)
            {
                XmlNode node = null;
                // Starts as null, so an optional path that is missing or invalid returns null.
                // That differs from an empty element, whose InnerText is an empty string.
                value = null;
                try
                {
                    node = this.doc.SelectSingleNode(strXPath);
                }
                catch (XPathException ex)
                {
                    // An invalid expression is rethrown only for required paths. For optional ones
                    // it is swallowed and falls through to the node == null branch.
                    if (bRequired)
                    {
                        Log.Error("getElementValueFromXPath @" + strXPath + ":" + ex.Message);
                        throw ex;
                    }
                }
                if (node == null)
                {
                    if (bRequired)
                    {
                        Log.Error("getElementValueFromXPath @" + strXPath + " NOT found");
                        throw new XMLParserException();
                        
                    }
                }
                else
                {
                    // InnerText concatenates all descendant text, so a node with child elements
                    // yields their texts joined without separators.
                    value = node.InnerText;
                }
            }

            /// <summary>getElementValueListFromXPathメソッド</summary>
            /// <remarks>Xpathが示すノードのInnerTextの集合を返す</remarks>
            /// <param name="strXPath">XPath</param>
            /// <param name="values">Xパスのコレクションの値</param>
            /// <param name="bRequired">必須かどうか</param>
            public void getElementValueListFromXPath(
                string strXPath,
                List<string> values,
                bool bRequired = true)
            {
                string value = null;
                XmlNodeList nodeList = null;
                try
                {
                    nodeList = this.doc.SelectNodes(strXPath);
                }
                catch (XPathException ex)
                {
                    if (bRequired)
                    {
                        Log.Error("getElementValueListFromXPath @" + strXPath + ":" + ex.Message);
                        throw ex;
                    }
                }
                // SelectNodes returns an empty list, not null, when nothing matches, so the Count
                // check detects absence. The null check covers a swallowed XPathException.
                if (nodeList == null || nodeList.Count == 0)
                {
                    if (bRequired)
                    {
                        Log.Error("getElementValueListFromXPath @" + strXPath + " NOT found");
                        throw new XMLParserException();
                    }
                }
                else
                {
                    // Values are appended in document order to the caller's list without clearing
                    // it, so a caller that wants only this query's values must pass an empty list.
                    foreach (XmlNode node in nodeList)
                    {
                        value = node.InnerText;
                        values.Add(value);
                    }
                }
            }

            /// <summary>getAttributeFromXPathWithNameメソッド</summary>
            /// <remarks>指定したXPathからAttributeNameを取得し要素のValueを返す</remarks>
            /// <param name="strXPath">XPath</param>
            /// <param name="strAttributeName">属性名</param>
            /// <param name="value">Attribute属性のValueの値</param>
            /// <param name="bRequired">必須かどうか</param>
            public void getAttributeFromXPathWithName(
                string strXPath,
                string strAttributeName,
                out string value,
                bool bRequired = true)
            {
                XmlAttributeCollection attributes = null;
                value = null;

                XmlNode node = null;
                value = null;
                try
                {
                    node = this.doc.SelectSingleNode(strXPath);
                }
                catch (XPathException ex)
                {
                    if (bRequired)
                    {
                        Log.Error("getAttributeFromXPathWithName @" + strXPath + ":" + ex.Message);
                        throw ex;
                    }
                }
                if (node == null)
                {
                    if (bRequired)
                    {
                        Log.Error("getAttributeFromXPathWithName @" + strXPath + " NOT found");
                        throw new XMLParserException();
                    }
                }
                else
                {
                    // Attributes is null for nodes that are not elements, such as a selected text
                    // node. An element without attributes gives an empty collection, and the
                    // lookup below then returns null.
                    attributes = node.Attributes;
                    if (attributes == null)
                    {
                        if (bRequired)
                        {
                            Log.Error("getAttributeFromXPathWithName attributeName@" + strAttributeName + " NOT found");
                            throw new XMLParserException();

                        }
                    }
                    else
                    {
                        int nItemCount = attributes.Count;
                        // Looks up by qualified name. A missing attribute gives null, which fails
                        // only when bRequired is true and otherwise leaves value null.
                        XmlAttribute attribute = attributes[strAttributeName];
                        if (attribute != null)
                        {
                            value = attribute.Value;
                        }
                        else if (bRequired)
                        {
                            Log.Error("getAttributeFromXPathWithName attributeName@" + strAttributeName + " NOT found");
                            throw new XMLParserException();
                        }
                    }
                }
            }

            /// <summary>
            /// Raised for missing required nodes or attributes. Built with the parameterless
            /// constructor it carries no message, so the details exist only in the log entry
            /// written just before each throw.
            /// </summary>
            internal class XMLParserException : System.Exception
            {
                public XMLParserException() {}
                public XMLParserException(string message) : base(message) {}
            }
        }
    }
}
