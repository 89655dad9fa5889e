using System;
using System.Collections.Generic;
using System.Xml;

namespace tellaRio
{
    /// <summary>
    /// One device's serial line, Modbus address, timing and protection values. Each device is a
    /// Sation element under the WSComSet root of the settings file, with its values as same-named
    /// child elements.
    /// </summary>
    public class ModBusComInfo
    {
        public string WSname;
        public string PortName;
        public int BaudRate = 9600;
        public byte HostAddress = 1;
        public int SampRate = 200;          //ms between two samples
        public int DelayTime = 20;          //ms before a frame is sent and between reply checks
        public int ReadTimeOut = 200;
        public int WriteTimeOut = 200;
        public float protect_V;
        public float protect_A;
        public float protect_W;
        public bool recordChangeValue;      //store a sample only when a value changed

        /// <summary>
        /// Every device of the file, in file order; an empty list when the root holds none.
        /// </summary>
        public static List<ModBusComInfo> readWSComSetting(string SettingFilePath)
        {
            List<ModBusComInfo> comInfoList = new List<ModBusComInfo>();
            XmlDocument settingdoc = new XmlDocument();
            settingdoc.Load(SettingFilePath);
            foreach (XmlElement sation in settingdoc.DocumentElement.SelectNodes("Sation"))
            {
                ModBusComInfo comInfo = new ModBusComInfo();
                comInfo.WSname = sation.GetAttribute("WSname");
                comInfo.PortName = sation["PortName"].InnerText;
                comInfo.BaudRate = int.Parse(sation["BaudRate"].InnerText);
                // The address is kept as two hex digits, as the forms show it.
                comInfo.HostAddress = Convert.ToByte(sation["HostAddress"].InnerText, 16);
                comInfo.SampRate = int.Parse(sation["SampRate"].InnerText);
                comInfo.DelayTime = int.Parse(sation["DelayTime"].InnerText);
                comInfo.ReadTimeOut = int.Parse(sation["ReadTimeOut"].InnerText);
                comInfo.WriteTimeOut = int.Parse(sation["WriteTimeOut"].InnerText);
                comInfo.protect_V = float.Parse(sation["protect_V"].InnerText);
                comInfo.protect_A = float.Parse(sation["protect_A"].InnerText);
                comInfo.protect_W = float.Parse(sation["protect_W"].InnerText);
                comInfo.recordChangeValue = bool.Parse(sation["recordChangeValue"].InnerText);
                comInfoList.Add(comInfo);
            }
            return comInfoList;
        }

        /// <summary>
        /// Writes this device into the file, replacing the Sation element of the same WSname or
        /// adding one.
        /// </summary>
        public void ChangeNoteStation(string SettingFilePath)
        {
            XmlDocument settingdoc = new XmlDocument();
            XmlElement oldSation = findNodeSation(this.WSname, settingdoc, SettingFilePath);
            XmlElement sation = settingdoc.CreateElement("Sation");
            sation.SetAttribute("WSname", this.WSname);
            AddChild(sation, "PortName", this.PortName);
            AddChild(sation, "BaudRate", this.BaudRate.ToString());
            AddChild(sation, "HostAddress", string.Format("{0:X2}", this.HostAddress));
            AddChild(sation, "SampRate", this.SampRate.ToString());
            AddChild(sation, "DelayTime", this.DelayTime.ToString());
            AddChild(sation, "ReadTimeOut", this.ReadTimeOut.ToString());
            AddChild(sation, "WriteTimeOut", this.WriteTimeOut.ToString());
            AddChild(sation, "protect_V", this.protect_V.ToString());
            AddChild(sation, "protect_A", this.protect_A.ToString());
            AddChild(sation, "protect_W", this.protect_W.ToString());
            AddChild(sation, "recordChangeValue", this.recordChangeValue.ToString());
            if (oldSation != null)
            {
                // Replaced in place, so the device keeps its position in the list.
                settingdoc.DocumentElement.ReplaceChild(sation, oldSation);
            }
            else
            {
                settingdoc.DocumentElement.AppendChild(sation);
            }
            settingdoc.Save(SettingFilePath);
        }

        /// <summary>
        /// Deletes the Sation element whose WSname equals keyString and saves the file.
        /// </summary>
        public static void DelNoteStation(string SettingFilePath, string keyString)
        {
            XmlDocument settingdoc = new XmlDocument();
            XmlElement sation = findNodeSation(keyString, settingdoc, SettingFilePath);
            if (sation != null)
            {
                sation.ParentNode.RemoveChild(sation);
            }
            settingdoc.Save(SettingFilePath);
        }

        private static void AddChild(XmlElement parent, string name, string value)
        {
            XmlElement child = parent.OwnerDocument.CreateElement(name);
            child.InnerText = value;
            parent.AppendChild(child);
        }

        /// <summary>
        /// Loads the file into settingdoc and returns the Sation named iDStr, or null.
        /// </summary>
        private static XmlElement findNodeSation(string iDStr, XmlDocument settingdoc, string SettingFilePath)
        {
            settingdoc.Load(SettingFilePath);
            foreach (XmlElement sation in settingdoc.DocumentElement.SelectNodes("Sation"))
            {
                if (sation.GetAttribute("WSname") == iDStr) { return sation; }
            }
            return null;
        }
    }
}
