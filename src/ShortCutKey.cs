/*
 * Loads shortcut-key definitions from an XML configuration file and looks them up afterwards.
 * getShortCutKeyAddrFromXml opens the file through findNodeSation, picks the Template element
 * whose TID matches the requested ID, copies its attributes into the list's own fields and
 * rebuilds mShortCutKeyList with one ShortCutKey per child element. getShortCutByID and
 * getShortCutByName then search that list, so they find nothing until a load has succeeded.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;



namespace tellaRio
{
    /// <summary>
    /// Holds one key's settings and the register addresses used to write them; the address fields
    /// and MaxTimeSpanValue start at the defaults below and are replaced only when matching child
    /// elements appear in the XML.
    /// </summary>
    public class ShortCutKey
    {
        public string KeyName { get; set; }//快捷键名称
        public float VoltageValue { get; set; }//设置的电压值
        public float CurrentValue { get; set; }//设置的电流值
        public UInt32 TimeSpanValue { get; set; }//设置的时间值
        public bool EnableValue { get; set; }//使能状态：0为关，1为开
        public string keyID;
        public UInt16 VoltageAddr = 0x1000;//电压设定地址
        public UInt16 CurrentAddr = 0x1001;//电流设定地址
        public UInt16 TimeSpanAddr = 0x1002;//时间设定地址
        public UInt16 MaxTimeSpanValue = 9999;//时间设定上限
        public UInt16 EnableAddr = 0x1003;//使能设定地址
    }

    /// <summary>
    /// 快捷键配置类
    /// </summary>
    public class ShortCutKeyList
    {
        public List<ShortCutKey> mShortCutKeyList = new List<ShortCutKey>();
        public string ClassName;
        
        public UInt16 VoltageBytes = DataBitLenth.DataBit16;//设定所需占用UINT16字节长度
        public UInt16 CurrentBytes = DataBitLenth.DataBit16;//设定所需占用UINT16字节长度
        public UInt16 TimeSpanBytes = DataBitLenth.DataBit16;//设定所需占用UINT16字节长度
        public UInt16 EnableBytes = DataBitLenth.DataBit16;//设定所需占用UINT16字节长度



        /// <summary>
        /// 查找XML文件中的节点
        /// </summary>
        /// <param name="keyString">查寻模板ID</param>
        private static System.Xml.XmlElement findNodeSation(string keyString, XmlDocument settingdoc, string filespath)
        {
            //region 读入xml文件对象
            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();//读取xml文件的设置
            // Dropping comments also keeps them out of each template's ChildNodes, where the
            // loader casts every child to XmlElement and a comment node would make that cast
            // throw.
            xmlReaderSettings.IgnoreComments = true;//忽略Xml文件中的注释
            // The file is opened again on every lookup, and closed even if Load throws.
            System.Xml.XmlReader myReader = System.Xml.XmlReader.Create(filespath, xmlReaderSettings);
            try { settingdoc.Load(myReader); }//加载xml文件
            finally { myReader.Close(); }//每此读取或查找结束后都要关闭xml文件
            XmlElement SCK_XmlElememt = settingdoc.DocumentElement;//设置目录节点
            // The path is absolute, so the document root must be ShortcutKey; SelectSingleNode
            // returns the first Template with that TID, or null when none matches.
            string TID_xPath = string.Format("/ShortcutKey/Template[@TID=\"{0}\"]", keyString);
            System.Xml.XmlElement myXmlElememt = (System.Xml.XmlElement)SCK_XmlElememt.SelectSingleNode(TID_xPath);//获得对应的节点 
            return myXmlElememt;
        }

        /// <summary>
        /// 读取快捷键配置文件函数
        /// </summary>
        /// <param name="shortCutKeyClassID">快捷键设置类ID</param>
        /// <param name="SCconfigFileName">快捷键配置文件名</param>
        public void getShortCutKeyAddrFromXml(string shortCutKeyClassID, string SCconfigFileName)
        {
            XmlDocument Settingdoc = new XmlDocument();
            try
            {
                XmlElement myXmlElememt = findNodeSation(shortCutKeyClassID, Settingdoc, SCconfigFileName);//找到对应资料站的节点
                if (myXmlElememt == null)
                {
                    // An unknown template ID returns silently, leaving the list and the
                    // byte-length fields as they were.
                    return;
                }
                else
                {


                    XmlNodeList SCKnodeList = myXmlElememt.ChildNodes;//得到该节点的子节点
                    // GetAttribute returns an empty string for a missing attribute, which these
                    // Parse calls reject with a FormatException; only XmlException is caught
                    // below, so that and other exceptions reach the caller.
                    int KeyCount = int.Parse(myXmlElememt.GetAttribute("KeyCount"));//读入定义站的属性
                    ClassName = myXmlElememt.GetAttribute("ClassName");//读入定义站的属性
                    VoltageBytes = UInt16.Parse(myXmlElememt.GetAttribute("VoltageBytes"));//读入定义站的属性
                    CurrentBytes = UInt16.Parse(myXmlElememt.GetAttribute("CurrentBytes"));//读入定义站的属性
                    EnableBytes = UInt16.Parse(myXmlElememt.GetAttribute("EnableBytes"));//读入定义站的属性
                    TimeSpanBytes = UInt16.Parse(myXmlElememt.GetAttribute("TimeSpanBytes"));//读入定义站的属性
                    // The list is cleared only after every attribute has parsed, so a failure
                    // above keeps the previous keys.
                    mShortCutKeyList.Clear();//清除快捷键列表

                    for (int i = 0; i < SCKnodeList.Count; i++)
                    {
                        ShortCutKey mShortCutKey = new ShortCutKey();//实例化一个快捷键
                        XmlElement keyElement = (XmlElement)SCKnodeList[i];//读出定义值的XML文件的指针
                        XmlNodeList keyNodeList = keyElement.ChildNodes;//得到此站下的参数
                        mShortCutKey.keyID = keyElement.GetAttribute("ID");
                        mShortCutKey.KeyName = keyElement.GetAttribute("Name");

                        #region foreach (XmlNode keyValue_node in keyNodeList)//检查此资料站的子资料
                        foreach (XmlNode keyValue_node in keyNodeList)//检查此资料站的子资料
                        {
                            if (keyValue_node.Name == "VoltageAddr")
                            {
                                // Addresses are read as hexadecimal, so
                                // <VoltageAddr>1A00</VoltageAddr> gives 0x1A00 (6656); a value
                                // above FFFF throws OverflowException.
                                mShortCutKey.VoltageAddr = Convert.ToUInt16(keyValue_node.InnerText, 16);
                            }

                            else if (keyValue_node.Name == "CurrentAddr")
                            {
                                mShortCutKey.CurrentAddr = Convert.ToUInt16(keyValue_node.InnerText, 16);
                            }
                            else if (keyValue_node.Name == "TimeSpanAddr")
                            {
                                mShortCutKey.TimeSpanAddr = Convert.ToUInt16(keyValue_node.InnerText, 16);
                            }

                            else if (keyValue_node.Name == "EnableAddr")
                            {
                                mShortCutKey.EnableAddr = Convert.ToUInt16(keyValue_node.InnerText, 16);
                            }
                            else if (keyValue_node.Name == "MaxTimeSpanValue")
                            {
                                // Unlike the addresses, the time limit is parsed as decimal, so
                                // 9999 stays 9999.
                                mShortCutKey.MaxTimeSpanValue = Convert.ToUInt16(keyValue_node.InnerText);
                            }
                        }
                        #endregion
                        mShortCutKeyList.Add(mShortCutKey);
                    }
                }

            }
            catch (System.Xml.XmlException me)
            {
                MessageBox.Show("Loading is unsuccessful, maybe the file does not exist! The error code is:" + me.Message);//加载不成功可能未找到文件,错误码
            } 
        }

        //用ID查询快捷键对象
        public ShortCutKey getShortCutByID(string ScID)
        {
            // Linear search returning the first key with this ID, so with duplicate IDs the later
            // ones are never returned; null when nothing matches or the list is empty.
            foreach (ShortCutKey item in this.mShortCutKeyList)
            {
                if (item.keyID == ScID)
                {
                    return item;
                }
            }
            return null;
        }
        
        //用快捷键名称查找快捷键对象
        public ShortCutKey getShortCutByName(string Scname)
        {
            // Same first-match rule by name; names compare case-sensitively with ==.
            foreach (ShortCutKey item in this.mShortCutKeyList)
            {
                if (item.KeyName == Scname)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
