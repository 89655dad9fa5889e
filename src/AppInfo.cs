using System;
using System.Xml;

namespace tellaRio
{
    /// <summary>
    /// Startup settings kept in an XML file under a root element named AppSet.
    /// </summary>
    public class AppInfo
    {
        public UInt32 ChartShowCount { get; set; }
        public string ScaleValueType { get; set; }
        public bool StartAutoDelData { get; set; }
        public UInt32 DayCount { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// Reads only the first child of AppSet. Its StartAutoDelData and DayCount attributes are
        /// required, because a missing attribute yields an empty string and the parse throws. Child
        /// elements it does not know are skipped. It returns the defaults (no title, automatic scale,
        /// no auto-delete) when AppSet has no children, and throws when there is no AppSet root.
        /// </summary>
        public static AppInfo readAppSettingFormXml(string AppSetfileName)
        {
            XmlDocument xDoc = new XmlDocument();
            XmlReaderSettings xset = new XmlReaderSettings();
            xset.IgnoreComments = true;
            XmlReader xmlReader = XmlReader.Create(AppSetfileName, xset);
            // The file is closed even when it is not well-formed XML.
            try { xDoc.Load(xmlReader); }
            finally { xmlReader.Close(); }

            #region read ini file
            //获取根节点
            XmlNode xNode = xDoc.SelectSingleNode("AppSet");
            //获得AppSet节点的的所有子节点列表
            if (xNode.HasChildNodes)
            {
                XmlNodeList xNodelists = xNode.ChildNodes;
                XmlNode xNode01 = xNodelists.Item(0);

                XmlElement xe1 = (XmlElement)xNode01; //将子节点类型转换为XmlElement类型
                AppInfo config = new AppInfo();

                // bool.Parse accepts the "True" and "False" strings that AddAppSettingToXML
                // writes.
                config.StartAutoDelData = bool.Parse(xe1.GetAttribute("StartAutoDelData"));
                config.DayCount = Convert.ToUInt32(xe1.GetAttribute("DayCount"));

                XmlNodeList xNodexe = xe1.ChildNodes;
                foreach (XmlNode xn in xNodexe)
                {
                    if (xn.Name == "ScaleValueType")
                    {
                        config.ScaleValueType = xn.InnerText;
                    }
                    else if (xn.Name == "ChartShowCount")
                    {
                        config.ChartShowCount = Convert.ToUInt32(xn.InnerText);
                    }
                    else if(xn.Name=="Title")
                    {
                        config.Title = xn.InnerText;
                    }
                    
                }

                return config;
            }
            #endregion
            return new AppInfo();
        }

        /// <summary>
        /// Replaces the whole file with a single StartUp element holding every setting, Title
        /// included.
        /// </summary>
        public static void AddAppSettingToXML(AppInfo CalbenexInfo, string AppSetfileName)
        {
            XmlDocument xDoc = new XmlDocument();
            XmlReaderSettings xset = new XmlReaderSettings();
            xset.IgnoreComments = true;
            XmlReader xmlReader = XmlReader.Create(AppSetfileName, xset);
            // The existing file is loaded, so it must exist and be valid XML even though LoadXml
            // then discards what was read. It is closed when it is not.
            try { xDoc.Load(xmlReader); }
            catch { xmlReader.Close(); throw; }
            xDoc.LoadXml("<AppSet></AppSet>");
            #region Add Info
            XmlNode xNode = xDoc.SelectSingleNode("AppSet");            

            XmlElement xe1 = xDoc.CreateElement("StartUp");//创建一个节点
            XmlAttribute aNode = xDoc.CreateAttribute("StartAutoDelData");//创建一个属性  
            aNode.InnerText =CalbenexInfo.StartAutoDelData.ToString();

            XmlAttribute aNode1 = xDoc.CreateAttribute("DayCount");//创建一个属性  
            aNode1.InnerText = CalbenexInfo.DayCount.ToString();

            xe1.SetAttributeNode(aNode);
            xe1.SetAttributeNode(aNode1);
            
            XmlElement xesub1 = xDoc.CreateElement("ScaleValueType");
            xesub1.InnerText = CalbenexInfo.ScaleValueType;
            xe1.AppendChild(xesub1);//添加到的节点中

            XmlElement xesub2 = xDoc.CreateElement("ChartShowCount");
            xesub2.InnerText = CalbenexInfo.ChartShowCount.ToString();
            xe1.AppendChild(xesub2);//添加到的节点中

            XmlElement xesub3 = xDoc.CreateElement("Title");
            xesub3.InnerText = CalbenexInfo.Title;
            xe1.AppendChild(xesub3);
            
            xNode.AppendChild(xe1);//添加到根节点中

            // The reader is closed before Save, so the file is no longer open for reading when it
            // is rewritten.
            xmlReader.Close();
            #endregion
            xDoc.Save(AppSetfileName);
        }
    }
}
