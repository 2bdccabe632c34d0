/*
 * Reads and writes demo settings kept in the XML document inherited from ConfigFile: three
 * attributes on root and, under each Client element picked by its Name attribute, a ScanParamer
 * element. The constructor copies the root attributes into fields once; each property setter then
 * updates field and attribute together and saves the whole file. Scan and antenna methods find the
 * Client by XPath, create or update its ScanParamer children and save at once, and GetReadNames
 * supplies the names from which Common builds its Readers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ReaderAPI;

namespace RFIDDemo
{
    public class DemoConfigFile : ConfigFile
    {
        public DemoConfigFile()
            : base()
        {
            // A missing attribute throws here; matching is case-insensitive because setters write
            // bool.ToString(), so "True" reads as true and any other text, such as "yes", as
            // false.
            isSingleReader = root.Attributes["IsSingleReader"].Value.ToLower() == "true" ? true : false;
            readerName = root.Attributes["CurrentReaderName"].Value;
            isBeep = root.Attributes["IsBeep"].Value.ToLower() == "true" ? true : false;
        }

        #region 属性

        private bool isSingleReader;/// <summary>
        /// 读写器模式
        /// </summary>
        public bool IsSingleReader
        {
            get
            {
                return isSingleReader;
            }
            set
            {
                isSingleReader = value;
                root.Attributes["IsSingleReader"].Value = value.ToString();
                doc.Save(fn);
            }
        }

        private String readerName;/// <summary>
        /// 读写器名称
        /// </summary>
        public String CurrentReaderName
        {
            get
            {
                return readerName;
            }
            set
            {
                readerName = value;
                root.Attributes["CurrentReaderName"].Value = value;
                // Every assignment rewrites the file, so setting several properties saves once per
                // property.
                doc.Save(fn);
            }
        }

        private Boolean isBeep;/// <summary>
        /// 蜂鸣开关         add by 2014-06-13
        /// </summary>
        public Boolean IsBeep
        {
            get
            {
                return isBeep;
            }
            set
            {
                isBeep = value;
                root.Attributes["IsBeep"].Value = value.ToString();
                doc.Save(fn);
            }
        }
        #endregion

        #region 扫描参数


        /// <summary>
        /// The reader name is placed inside single quotes in the XPath, so it must not contain an
        /// apostrophe; an unknown name throws before anything changes.
        /// </summary>
        public void SetScanParameterNode(String readerName, ScanParameterNode scanParamNode)
        {
            //设置扫描参数属性
            XmlNode conNode = root.SelectSingleNode("//Client[@Name='" + readerName + "']");
            if (conNode == null)
            {
                throw new Exception("Node does not exist");
            }

            XmlNode scanParam = conNode.SelectSingleNode("ScanParamer");
            // The first save builds all six children; each optional parameter gets Enable="true"
            // only when its value is non-empty, so a TidParam of "" is stored as empty text with
            // Enable="false".
            if (scanParam == null)
            {
                scanParam = doc.CreateElement("ScanParamer");

                XmlNode antenna = doc.CreateElement("Antenna");
                antenna.InnerText = scanParamNode.Antenna;
                scanParam.AppendChild(antenna);

                XmlNode isLoop = doc.CreateElement("IsLoop");
                isLoop.InnerText = scanParamNode.IsLoop;
                scanParam.AppendChild(isLoop);

                XmlNode q = doc.CreateElement("Q");
                q.InnerText = scanParamNode.Q;
                scanParam.AppendChild(q);


                XmlNode tidParam = doc.CreateElement("TidParam");
                tidParam.InnerText = scanParamNode.TidParam;
                XmlAttribute tidAttribute = doc.CreateAttribute("Enable");
                tidAttribute.Value = String.IsNullOrEmpty(scanParamNode.TidParam) ? "false" : "true";
                tidParam.Attributes.Append(tidAttribute);
                scanParam.AppendChild(tidParam);

                XmlNode userDataParam = doc.CreateElement("UserDataParam");
                userDataParam.InnerText = scanParamNode.UserDataParam;
                XmlAttribute udpAttribute = doc.CreateAttribute("Enable");
                udpAttribute.Value = String.IsNullOrEmpty(scanParamNode.UserDataParam) ? "false" : "true";
                userDataParam.Attributes.Append(udpAttribute);
                scanParam.AppendChild(userDataParam);

                XmlNode selectParam = doc.CreateElement("SelectParam");
                selectParam.InnerText = scanParamNode.SelectParam;
                XmlAttribute spAttribute = doc.CreateAttribute("Enable");
                spAttribute.Value = String.IsNullOrEmpty(scanParamNode.SelectParam) ? "false" : "true";
                selectParam.Attributes.Append(spAttribute);
                scanParam.AppendChild(selectParam);

                conNode.AppendChild(scanParam);
            }
            else
            {
                // The update branch expects all six children to exist, as the create branch leaves
                // them; a missing one gives a NullReferenceException.
                scanParam.SelectSingleNode("Antenna").InnerText = scanParamNode.Antenna;
                scanParam.SelectSingleNode("IsLoop").InnerText = scanParamNode.IsLoop;
                scanParam.SelectSingleNode("Q").InnerText = scanParamNode.Q;

                // An empty value only flips Enable to false and keeps the old text: with TidParam
                // "0,6" saved and then "", the element still holds "0,6", but GetScanParameterNode
                // returns "" for it.
                if (String.IsNullOrEmpty(scanParamNode.TidParam))
                {
                    scanParam.SelectSingleNode("TidParam").Attributes["Enable"].Value = "false";
                }
                else
                {
                    scanParam.SelectSingleNode("TidParam").Attributes["Enable"].Value = "true";
                    scanParam.SelectSingleNode("TidParam").InnerText = scanParamNode.TidParam;
                }

                if (String.IsNullOrEmpty(scanParamNode.UserDataParam))
                {
                    scanParam.SelectSingleNode("UserDataParam").Attributes["Enable"].Value = "false";
                }
                else
                {
                    scanParam.SelectSingleNode("UserDataParam").Attributes["Enable"].Value = "true";
                    scanParam.SelectSingleNode("UserDataParam").InnerText = scanParamNode.UserDataParam;
                }

                if (String.IsNullOrEmpty(scanParamNode.SelectParam))
                {
                    scanParam.SelectSingleNode("SelectParam").Attributes["Enable"].Value = "false";
                }
                else
                {
                    scanParam.SelectSingleNode("SelectParam").Attributes["Enable"].Value = "true";
                    scanParam.SelectSingleNode("SelectParam").InnerText = scanParamNode.SelectParam;
                }
            }

            doc.Save(fn);
        }

        public ScanParameterNode GetScanParameterNode(String readerName)
        {
            ScanParameterNode scanParamNode = null;
            // The descendant axis accepts ScanParamer at any depth under the matching Client; null
            // is returned when the Client or its ScanParamer is absent, so callers must check
            // before use.
            XmlNode scanParam = root.SelectSingleNode("//Client[@Name='" + readerName + "']//ScanParamer");
            if (scanParam != null)
            {
                scanParamNode = new ScanParameterNode();
                // Disabled optional parameters come back as "" whatever their stored text,
                // matching how SetScanParameterNode marks empty values.
                scanParamNode.TidParam = scanParam.SelectSingleNode("TidParam").Attributes["Enable"].Value.ToLower() == "true" ? scanParam.SelectSingleNode("TidParam").InnerText : "";
                scanParamNode.UserDataParam = scanParam.SelectSingleNode("UserDataParam").Attributes["Enable"].Value.ToLower() == "true" ? scanParam.SelectSingleNode("UserDataParam").InnerText : "";
                scanParamNode.SelectParam = scanParam.SelectSingleNode("SelectParam").Attributes["Enable"].Value.ToLower() == "true" ? scanParam.SelectSingleNode("SelectParam").InnerText : "";
                scanParamNode.Antenna = scanParam.SelectSingleNode("Antenna").InnerText;
                scanParamNode.IsLoop = scanParam.SelectSingleNode("IsLoop").InnerText;
                scanParamNode.Q = scanParam.SelectSingleNode("Q").InnerText;
            }
            return scanParamNode;
        }

        public void SetAntennaNode(String readerName, String ant)
        {
            //设置扫描参数属性
            XmlNode conNode = root.SelectSingleNode("//Client[@Name='" + readerName + "']");
            if (conNode == null)
            {
                throw new Exception("Node does not exist");
            }

            // Only updates an existing ScanParamer; if none was saved yet, this line throws
            // NullReferenceException rather than the exception above.
            conNode.SelectSingleNode("ScanParamer").SelectSingleNode("Antenna").InnerText = ant;
            doc.Save(fn);
        }

        public String GetAntennaNode(String readerName)
        {
            String result = "";
            // Returns "" instead of null when the Client or ScanParamer is missing.
            XmlNode scanParam = root.SelectSingleNode("//Client[@Name='" + readerName + "']//ScanParamer");
            if (scanParam != null)
            {
                result = scanParam.SelectSingleNode("Antenna").InnerText;
            }
            return result;
        }

        public List<String> GetReadNames()
        {
            List<String> readNames = new List<string>();
            // Collects every Client element in document order; one without a Name attribute makes
            // this throw, and duplicate names are returned as they are.
            XmlNodeList nodes = root.SelectNodes("//Client");
            foreach (XmlNode node in nodes)
            {
                readNames.Add(node.Attributes["Name"].Value);
            }
            return readNames;
        }

        #endregion
    }
}
