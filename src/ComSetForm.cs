using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace tellaRio
{
    /// <summary>
    /// Adds, changes and deletes the devices of WSComSet.XML. A name that is not in the list is
    /// added on Save; a listed name is changed. The main list and DeviceControlThreadList follow.
    /// </summary>
    public partial class ComSetForm : Form
    {
        public ComSetForm()
        {
            InitializeComponent();
        }

        private void ComSetForm_Load(object sender, EventArgs e)
        {
            Port_comboBox.Items.AddRange(SerialPort.GetPortNames());
            foreach (ModBusComInfo Item in CollectForm.ModBusComInfoList)
            {
                Device_listBox.Items.Add(Item.WSname);
            }
            // The fields start with the defaults of a new device.
            showComInfo(new ModBusComInfo());
        }

        private void showComInfo(ModBusComInfo comInfo)
        {
            MName_textBox.Text = comInfo.WSname;
            Port_comboBox.Text = comInfo.PortName;
            BaudRate_comboBox.Text = comInfo.BaudRate.ToString();
            Maddress_textBox.Text = string.Format("{0:X2}", comInfo.HostAddress);
            SampRate_textBox.Text = comInfo.SampRate.ToString();
            DelayTime_textBox.Text = comInfo.DelayTime.ToString();
            ReadTimeOut_textBox.Text = comInfo.ReadTimeOut.ToString();
            WriteTimeOut_textBox.Text = comInfo.WriteTimeOut.ToString();
            RecordChange_checkBox.Checked = comInfo.recordChangeValue;
        }

        private void Device_listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModBusComInfo comInfo = findComInfo((string)Device_listBox.SelectedItem);
            if (comInfo != null) { showComInfo(comInfo); }
        }

        private static ModBusComInfo findComInfo(string MName)
        {
            return CollectForm.ModBusComInfoList.Find(item => item.WSname == MName);
        }

        /// <summary>
        /// A positive integer from the box, or a message and false. Zero is refused too: a delay
        /// of 0 never ends the reply wait and a baud rate of 0 cannot open the port.
        /// </summary>
        private static bool readNumber(Control box, out int value)
        {
            if (!int.TryParse(box.Text.Trim(), out value) || value <= 0)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                box.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removing a device stops it and closes its port, which is shared by all devices on that
        /// port, so no device on the port may be sampling.
        /// </summary>
        private static bool portIsSampling(WSDeviceContral device)
        {
            if (device == null) { return false; }
            foreach (WSDeviceContral Item in DeviceControlThreadList.MClientList)
            {
                if (Item.PortName == device.PortName && Item.WSDeviceStat == DeviceStat.Running)
                {
                    MessageBox.Show("The device is working on sampling,it can not modified!please stop first");
                    return true;
                }
            }
            return false;
        }

        private void save_button_Click(object sender, EventArgs e)
        {
            string MName = MName_textBox.Text.Trim();
            if (MName == "")
            {
                MessageBox.Show("The device's name can't empty!");
                MName_textBox.Focus();
                return;
            }
            if (Port_comboBox.Text.Trim() == "")
            {
                MessageBox.Show("The port's name can't empty!");
                Port_comboBox.Focus();
                return;
            }
            byte Addr = 0;
            try
            {
                Addr = Convert.ToByte(Maddress_textBox.Text.Trim(), 16);
            }
            catch
            {
            }
            // The accepted range is 1 to 250, which is 0x01 to 0xFA.
            if (Addr > 250 || Addr < 1)
            {
                MessageBox.Show("The address range must between 1 to FA which is \u00A0hex,please enter the hexadecimal number!");
                Maddress_textBox.Focus();
                return;
            }
            int baudRate, sampRate, delayTime, readTimeOut, writeTimeOut;
            if (!readNumber(BaudRate_comboBox, out baudRate) || !readNumber(SampRate_textBox, out sampRate) ||
                !readNumber(DelayTime_textBox, out delayTime) || !readNumber(ReadTimeOut_textBox, out readTimeOut) ||
                !readNumber(WriteTimeOut_textBox, out writeTimeOut))
            {
                return;
            }
            WSDeviceContral oldDevice = DeviceControlThreadList.getDeviceByName(MName);
            if (portIsSampling(oldDevice)) { return; }

            // A changed device keeps its ModBusComInfo object, so its protection values stay.
            ModBusComInfo comInfo = findComInfo(MName);
            bool isNew = (comInfo == null);
            if (isNew) { comInfo = new ModBusComInfo(); }
            comInfo.WSname = MName;
            comInfo.PortName = Port_comboBox.Text.Trim();
            comInfo.BaudRate = baudRate;
            comInfo.HostAddress = Addr;
            comInfo.SampRate = sampRate;
            comInfo.DelayTime = delayTime;
            comInfo.ReadTimeOut = readTimeOut;
            comInfo.WriteTimeOut = writeTimeOut;
            comInfo.recordChangeValue = RecordChange_checkBox.Checked;
            comInfo.ChangeNoteStation(CollectForm.comSetXMLFileName);

            // The device object is rebuilt so that a new port and sampling rate take effect. The
            // new one is added before the old one leaves, so a lookup by name never misses.
            WSDeviceContral nWSDevice = new WSDeviceContral(MutexSerialPort.GetAndCreatePortByName(comInfo.PortName), comInfo);
            nWSDevice.WsAutoControlList.getAutoControlFromXml(MName, CollectForm.AutoControlXMLFileName);
            DeviceControlThreadList.Add(nWSDevice);
            DeviceControlThreadList.Remove(oldDevice);
            if (isNew)
            {
                CollectForm.ModBusComInfoList.Add(comInfo);
                Device_listBox.Items.Add(MName);
                if (CollectForm.Pdevice_listView.Items.Count == 0)
                {
                    CollectForm.PMainForm.indexMName = MName;
                }
                ListViewItem devlistViewItem = new ListViewItem();
                devlistViewItem.Text = MName;
                devlistViewItem.ImageIndex = 0;
                CollectForm.Pdevice_listView.Items.Add(devlistViewItem);
            }
            MessageBox.Show("Save success!");
        }

        private void del_button_Click(object sender, EventArgs e)
        {
            string MName = MName_textBox.Text.Trim();
            ModBusComInfo comInfo = findComInfo(MName);
            if (comInfo == null)
            {
                MessageBox.Show("Because the device name is not exit,it can not be deleted!");
                return;
            }
            WSDeviceContral oldDevice = DeviceControlThreadList.getDeviceByName(MName);
            if (portIsSampling(oldDevice)) { return; }
            if (MessageBox.Show("Are you sure to delete the device \"" + MName + "\"?", "Delete device",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            DeviceControlThreadList.Remove(oldDevice);
            CollectForm.ModBusComInfoList.Remove(comInfo);
            ModBusComInfo.DelNoteStation(CollectForm.comSetXMLFileName, MName);
            Device_listBox.Items.Remove(MName);
            foreach (ListViewItem Item in CollectForm.Pdevice_listView.Items)
            {
                if (Item.Text == MName) { Item.Remove(); break; }
            }
            // The main window's current device moves to the first one left, or to none.
            if (CollectForm.PMainForm.indexMName == MName)
            {
                CollectForm.PMainForm.indexMName = (CollectForm.Pdevice_listView.Items.Count != 0) ? CollectForm.Pdevice_listView.Items[0].Text : "";
            }
        }
    }
}
