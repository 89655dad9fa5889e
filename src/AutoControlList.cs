/*
 * Keeps a per-station list of automatic control steps and saves it to, or loads it from, an XML
 * settings file. Each station is a Sation element under the root AutoControlValue element, keyed
 * by its WSname attribute, with ListCount and LoopCount attributes and one List0, List1, … child
 * per step holding the eight step fields as text. Every file operation first calls findNodeSation,
 * which loads the whole file into the caller's XmlDocument and finds the station's element.
 * Callers then edit that same document and save it back. Only XmlException is caught, and it is
 * reported in a message box.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;

namespace tellaRio
{
    /// <summary>
    /// One step of an automatic control sequence. The step loop in AddAllXMLAutoControlList writes
    /// all eight properties as child elements, and getAutoControlFromXml reads them back by element
    /// name.
    /// </summary>
    public class AutoControlValue{
        public string ClMode{get;set;}
        public float ClVoltage { get; set; }
        public float ClCurrent { get; set; }
        public float ClPower { get; set; }
        public float ClErrorDis { get; set; }
        public int ClTimeAjust { get; set; }
        public int ClTimeSpans { get; set; }
        public Boolean ClEnble { get; set; }

        /// <summary>
        /// Copies each of the eight properties from FromValue field by field, so a new step field
        /// must be added here as well as to the XML write and read code.
        /// </summary>
        public void CloneMembers(AutoControlValue FromValue)
        {
            this.ClMode = FromValue.ClMode;
            this.ClVoltage = FromValue.ClVoltage;
            this.ClCurrent = FromValue.ClCurrent;
            this.ClPower = FromValue.ClPower;
            this.ClErrorDis = FromValue.ClErrorDis;
            this.ClTimeAjust = FromValue.ClTimeAjust;
            this.ClTimeSpans = FromValue.ClTimeSpans;
            this.ClEnble = FromValue.ClEnble;

        }
    }

    public class AutoControlList
    {
        public AutoControlValue indexAutoContolValue;
        public DateTime LastCollectTime;
        public int indexLoopCount;
        public string WSname;
        /// <summary>
        /// The steps in order. Its count is written as ListCount, and a step's position i gives its
        /// element name List{i}.
        /// </summary>
        public BindingList<AutoControlValue> mAutoControlValueList = new BindingList<AutoControlValue>();
        /// <summary>
        /// Written as the LoopCount attribute and overwritten when a station is loaded. It stays 1
        /// if nothing is loaded.
        /// </summary>
        public int loopCount = 1;

        /// <summary>
        /// Rewrites this station in the file: drops any Sation element with this WSname, then
        /// appends a fresh one built from the current list. Other stations in the file are left as
        /// they were.
        /// </summary>
        public void AddAllXMLAutoControlList(string SettingFilePath)
        {
            try
            {
                XmlDocument mDocSetting = new XmlDocument();
           
                //加载XML配置文件
                XmlElement mXmlElem = findNodeSation(this.WSname, mDocSetting, SettingFilePath);
                // A station not yet in the file gives null, so nothing is removed and the new
                // element is simply appended.
                if (mXmlElem != null)//找到该结点
                {
                    mXmlElem.ParentNode.RemoveChild(mXmlElem);       /*若该项存在，则删除该项。以便重写*/ 
                }
                // The file is saved after the removal, so if building the new element throws, the
                // file is left with no entry for this station.
                mDocSetting.Save(SettingFilePath);
                

                XmlReaderSettings set = new XmlReaderSettings();
                set.IgnoreComments = true;//忽略文档里面的注释 
                // Reloads the file just saved into the same document, replacing its contents,
                // before the new station is built on it.
                XmlReader reader2 = XmlReader.Create(SettingFilePath, set);
                try { mDocSetting.Load(reader2); }
                finally { reader2.Close(); }

                // An unrooted path on the document matches the root element only when that element
                // is named AutoControlValue.
                XmlNode root2 = mDocSetting.SelectSingleNode("AutoControlValue");
                XmlElement PmItemElem = mDocSetting.CreateElement("Sation");
                XmlAttribute attr1 = mDocSetting.CreateAttribute("WSname");
                attr1.InnerText = this.WSname.ToString();
                XmlAttribute attr2 = mDocSetting.CreateAttribute("ListCount");
                attr2.InnerText = this.mAutoControlValueList.Count.ToString();
                XmlAttribute attr3 = mDocSetting.CreateAttribute("LoopCount");
                attr3.InnerText = this.loopCount.ToString();
                
                PmItemElem.SetAttributeNode(attr1);
                PmItemElem.SetAttributeNode(attr2);
                PmItemElem.SetAttributeNode(attr3);

                for (int i = 0; i < this.mAutoControlValueList.Count; i++)
                {
                    // The element name carries the index. With three steps the children are List0,
                    // List1 and List2, and the reader goes by child order, not these names.
                    XmlElement nodelist = mDocSetting.CreateElement("List" + i);

                    XmlElement mClMode = mDocSetting.CreateElement("ClMode");
                    // A step whose mode was never set is written with an empty mode.
                    mClMode.InnerText = Convert.ToString(this.mAutoControlValueList[i].ClMode);

                    XmlElement mClVoltage = mDocSetting.CreateElement("ClVoltage");
                    // Numbers are written with ToString in the current culture, and
                    // getAutoControlFromXml parses them with the same culture's rules.
                    mClVoltage.InnerText = this.mAutoControlValueList[i].ClVoltage.ToString();

                    XmlElement mClCurrent = mDocSetting.CreateElement("ClCurrent");
                    mClCurrent.InnerText = this.mAutoControlValueList[i].ClCurrent.ToString();

                    XmlElement mClPower = mDocSetting.CreateElement("ClPower");
                    mClPower.InnerText = this.mAutoControlValueList[i].ClPower.ToString();

                    XmlElement mClErrorDis = mDocSetting.CreateElement("ClErrorDis");
                    mClErrorDis.InnerText = this.mAutoControlValueList[i].ClErrorDis.ToString();

                    XmlElement mClTimeAjust = mDocSetting.CreateElement("ClTimeAjust");
                    mClTimeAjust.InnerText = this.mAutoControlValueList[i].ClTimeAjust.ToString();


                    XmlElement mClTimeSpans = mDocSetting.CreateElement("ClTimeSpans");
                    mClTimeSpans.InnerText = this.mAutoControlValueList[i].ClTimeSpans.ToString();

                    XmlElement mClEnble = mDocSetting.CreateElement("ClEnble");
                    // Written as True or False, the text that bool.Parse accepts on reading.
                    mClEnble.InnerText = this.mAutoControlValueList[i].ClEnble.ToString();


                    nodelist.AppendChild(mClMode);
                    nodelist.AppendChild(mClVoltage);
                    nodelist.AppendChild(mClCurrent);
                    nodelist.AppendChild(mClPower);
                    nodelist.AppendChild(mClErrorDis);
                    nodelist.AppendChild(mClTimeAjust);
                    nodelist.AppendChild(mClTimeSpans);
                    nodelist.AppendChild(mClEnble);

                    PmItemElem.AppendChild(nodelist);

                }
                root2.AppendChild(PmItemElem);

                // A second save writes the document with the new station appended after any
                // others.
                mDocSetting.Save(SettingFilePath);
            }
            catch (XmlException ex)
            {
                MessageBox.Show("Loading is unsuccessful, maybe the file does not exist!" + " The error code is:" + ex.Message);
            }


        }

        /// <summary>
        /// Removes the station named keyString and saves the file. When no station has that name
        /// the file is saved unchanged.
        /// </summary>
        public static void DelNoteWSSetting(string SettingFilePath, string keyString)
        {
            try
            {
                XmlDocument settingdoc = new XmlDocument();

                //加载XML配置文件
                XmlElement rootElem = findNodeSation(keyString, settingdoc, SettingFilePath);
                if (rootElem != null)//找到该结点
                {

                    rootElem.ParentNode.RemoveChild(rootElem);       /*若存在，删除该项*/

                }
                settingdoc.Save(SettingFilePath);
            }
            catch (XmlException ex)
            {
                MessageBox.Show("Loading is unsuccessful, maybe the file does not exist!" + " The error code is:" + ex.Message);

            }


        }



        /// <summary>
        /// Returns the smallest wait over all steps. A step's wait is ClTimeAjust if it is non-zero
        /// and below ClTimeSpans; otherwise it is ClTimeSpans. An empty list returns 0.
        /// </summary>
        public int getMiniSleepForList()
        {
            int ret = 0;
            // The first step seeds the minimum, so the loop below only has to lower it. The loop
            // visits the first step again, which does not change the result.
            if (this.mAutoControlValueList.Count != 0)
            {
                    if (this.mAutoControlValueList[0].ClTimeAjust != 0)
                    {
                        if (this.mAutoControlValueList[0].ClTimeAjust < this.mAutoControlValueList[0].ClTimeSpans)
                        {
                            ret = this.mAutoControlValueList[0].ClTimeAjust;
                        }
                        else
                        {
                            ret = this.mAutoControlValueList[0].ClTimeSpans;
                        }
                    }
                    else
                    {
                        ret = this.mAutoControlValueList[0].ClTimeSpans;
                    }
              
            }

            foreach (AutoControlValue Item in mAutoControlValueList)
            {
                int tval = 0;
                if (Item.ClTimeAjust != 0)
                {
                    if (Item.ClTimeAjust < Item.ClTimeSpans)
                    {
                        tval = Item.ClTimeAjust;
                    }
                    else
                    {
                        tval = Item.ClTimeSpans;
                    }
                }
                else
                {
                    tval = Item.ClTimeSpans;
                }

                // Worked example: steps (Ajust 5, Spans 10) and (Ajust 0, Spans 8) give 5 and 8,
                // so the result is 5. A step with Ajust 12 and Spans 10 gives 10.
                if (tval < ret)
                {
                    ret = tval;
                }
            }
            return ret;
        }



        /// <summary>
        /// Loads the whole file into settingdoc, with comments left out, and returns the Sation
        /// element whose WSname equals iDStr, or null if there is none. Callers depend on
        /// settingdoc being filled, because they edit and save it afterwards.
        /// </summary>
        private static XmlElement findNodeSation(string iDStr, XmlDocument settingdoc,string SettingFilePath)
        {

            XmlReaderSettings set = new XmlReaderSettings();
            set.IgnoreComments = true;//忽略文档里面的注释
            XmlReader reader = XmlReader.Create(SettingFilePath, set);
            try { settingdoc.Load(reader); }
            finally { reader.Close(); }
            XmlElement root = settingdoc.DocumentElement;


            // The name is placed inside double quotes in the XPath. For name "WS1" the path is
            // /AutoControlValue/Sation[@WSname="WS1"].
            string commPath = string.Format("/AutoControlValue/Sation[@WSname=\"{0}\"]", iDStr);

            XmlElement infoElem = (XmlElement)root.SelectSingleNode(commPath);

            return infoElem;
        }

        /// <summary>
        /// Appends the saved steps of station Wsname to mAutoControlValueList and sets loopCount.
        /// The list is not cleared first, so loading twice adds the steps twice. A station that is
        /// not found leaves both unchanged.
        /// </summary>
        public void getAutoControlFromXml(string Wsname,string SettingFilePath)
        {
            XmlDocument settingdoc = new XmlDocument();
          
            //读取属性给参数列表

            try
            {
                //加载XML配置文件
                XmlElement rootElem = findNodeSation(Wsname, settingdoc, SettingFilePath);

                if (rootElem == null)//没有找到该站点信息
                {
                    return;

                }
                else//找到该站点
                {
                    XmlNodeList nodelist = rootElem.ChildNodes;//已经保存在该序列内的值

                    // GetAttribute returns an empty string for a missing attribute. int.Parse then
                    // throws a FormatException, which the XmlException handler does not catch.
                    int listCount = int.Parse(rootElem.GetAttribute("ListCount"));
                    this.loopCount = int.Parse(rootElem.GetAttribute("LoopCount"));

                // Steps are read in the children's document order, and each child is cast to
                // XmlElement.
                for (int i = 0; i < nodelist.Count; i++)
                {
                    AutoControlValue tAutoControlValue = new AutoControlValue();
                    XmlElement xmlele = (XmlElement)nodelist[i];
                    XmlNodeList nodes = xmlele.ChildNodes;

                    // Fields are matched by element name in any order. A field that is absent
                    // keeps its default: null mode, 0, or false.
                    foreach (XmlNode node in nodes)
                    {
                        if (node.Name == "ClMode")
                        {
                            tAutoControlValue.ClMode = node.InnerText;

                        }
                        else if (node.Name == "ClVoltage")
                        {
                            // An empty field reads as zero instead of going to float.Parse, which
                            // would throw on empty text.
                            if (node.InnerText != "")
                            {
                                tAutoControlValue.ClVoltage = float.Parse(node.InnerText);
                            }
                            else
                            {
                                tAutoControlValue.ClVoltage = 0.0f;
                            }

                        }
                        else if (node.Name == "ClCurrent")
                        {
                            if (node.InnerText != "")
                            {
                                tAutoControlValue.ClCurrent = float.Parse(node.InnerText);
                            }
                            else
                            {
                                tAutoControlValue.ClCurrent = 0.0f;
                            }

                        }
                        else if (node.Name == "ClPower")
                        {
                            if (node.InnerText != "")
                            {
                                tAutoControlValue.ClPower = float.Parse(node.InnerText);
                            }
                            else
                            {
                                tAutoControlValue.ClPower = 0.0f;
                            }

                        }
                        else if (node.Name == "ClErrorDis")
                        {
                            if (node.InnerText != "")
                            {
                                tAutoControlValue.ClErrorDis = float.Parse(node.InnerText);
                            }
                            else
                            {
                                tAutoControlValue.ClErrorDis = 0.0f;
                            }

                        }
                        else if (node.Name == "ClTimeAjust")
                        {
                            if (node.InnerText != "")
                            {
                                tAutoControlValue.ClTimeAjust = int.Parse(node.InnerText);
                            }
                            else
                            {
                                tAutoControlValue.ClTimeAjust = 0;
                            }

                        }
                        else if (node.Name == "ClTimeSpans")
                        {
                            if (node.InnerText != "")
                            {
                                tAutoControlValue.ClTimeSpans = int.Parse(node.InnerText);
                            }
                            else
                            {
                                tAutoControlValue.ClTimeSpans = 0;
                            }

                        }
                        else if (node.Name == "ClEnble")
                        {
                            if (node.InnerText != "")
                            {
                                // bool.Parse accepts True or False in any letter case and throws
                                // on any other non-empty text.
                                tAutoControlValue.ClEnble= bool.Parse(node.InnerText);
                            }
                            else
                            {
                                tAutoControlValue.ClEnble = false;
                            }

                        }

                    }

                    this.mAutoControlValueList.Add(tAutoControlValue);

                }
                }

            }
            catch (XmlException ex)
            {
                MessageBox.Show("Loading is unsuccessful, maybe the file does not exist!" + " The error code is:" + ex.Message);

            }
        }

        

    }

}
