/*
 * A dialog that changes a device's bus address. It lists the device names from
 * DeviceControlThreadList. When a name is picked it shows that device's current address in hex,
 * and the Change button checks the new hex address and sends it to the device.
 */
using System;
using System.Windows.Forms;



namespace tellaRio
{
    public partial class ModifyDeviceAddrForm : Form
    {
        public ModifyDeviceAddrForm()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Lets through only hex digits, in either case because of ToUpper, and backspace (code 8).
        /// Pasted text does not go through this filter.
        /// </summary>
        private void CheckAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool isHex = ("0123456789ABCDEF".IndexOf(char.ToUpper(e.KeyChar)) >= 0);
            if (isHex == false && e.KeyChar != 8)
            {
                e.Handled = true;//True:表示阻止输入,false:允许输入

            }
            else
            {
                e.Handled = false;

            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            byte Addr = 0;
            try
            {
                // Parses as base 16. "1A" gives 26, while "100" is too big for a byte and ends up
                // in the catch below.
                Addr = Convert.ToByte(NMaddress_textBox.Text.Trim(), 16);

            }
            catch
            {
                MessageBox.Show("The address range must between 1 to FA which is \u00A0hex,please enter the hexadecimal number!");
                return;
            }
            // The allowed range is 1 to 250 (0x01 to 0xFA), so "FB" gives 251 and is refused.
            if (Addr > 250 || Addr < 1)
            {
                MessageBox.Show("The address range must between 1 to FA which is \u00A0hex,please enter the hexadecimal number!");
                return;
            }
            string MName = MName_comboBox.Text.Trim();
            if (MName == "")
            {
                MessageBox.Show("The device's name can't empty!");
                MName_comboBox.Focus();
                return;
            }

            // A change is refused when the list reports that this address is already in use on the
            // device's port.
            if (DeviceControlThreadList.PortAndAddressExsit(MName_comboBox.Text.Trim(), Addr))
            {
                MessageBox.Show("Because it has the same address in the same COM,can't  be modified!");
                return;
            }

            if (MessageBox.Show("Are you sure to modify the device address?the sampling address will be change if it is modified",
                "modify HardwareAddress！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                WSDeviceContral controlClient = DeviceControlThreadList.getDeviceByName(MName);
                if (controlClient == null)
                {
                    MessageBox.Show("Because the device name is not exit,it can not be modified!");
                    return;
                }

                // A device that is neither Initialized nor Running is initialized first. A
                // Running device is refused by setDeviceAddress while it samples.
                if (controlClient.WSDeviceStat != DeviceStat.Initialized && controlClient.WSDeviceStat != DeviceStat.Running)
                {
                    controlClient.initialization();
                }
                if (controlClient.WSDeviceStat == DeviceStat.Initialized || controlClient.WSDeviceStat == DeviceStat.Running)
                {

                    // The meaning of each result comes from the messages below: 2 means the device
                    // is sampling, 1 means the reply did not match, and 0 means success.
                    int tset = controlClient.setDeviceAddress(Addr);

                    if (tset == 2)
                    {
                        MessageBox.Show("The device is working on sampling,it can not modified!please stop first");
                        return;
                    }
                    else if (tset == 1)
                    {
                        MessageBox.Show("The returning data is not the same ,please shut down the software" +
                            " and then sample the data,if not success,use the original address!");
                        return;
                    }
                    else if (tset == 0)
                    {
                        MessageBox.Show("Modify success,you can use the new address to read and write!");
                        // The main form's address label is set from controlClient.Maddress, read
                        // after the change.
                        CollectForm.PMaddr_label.Text = string.Format("{0:X2}", controlClient.Maddress);
                        return;
                    }

                }
                else
                {
                    MessageBox.Show("Fail to initialize,modify address not success,please confirm the line is connected and the device is openned!");
                }
            }
        }

        /// <summary>
        /// Rebuilds the name list on every load, one entry per device in MClientList, in list
        /// order.
        /// </summary>
        private void ModifyDeviceAddrForm_Load(object sender, EventArgs e)
        {
            this.MName_comboBox.Items.Clear();
            foreach (WSDeviceContral Item in DeviceControlThreadList.MClientList)
            {
                this.MName_comboBox.Items.Add(Item.getMName());
            }
        }

        /// <summary>
        /// Shows the current address as two upper-case hex digits, for example 10 as "0A". A name
        /// that is not found leaves the box unchanged.
        /// </summary>
        private void MName_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string MName = this.MName_comboBox.Text.Trim();

            WSDeviceContral curDevice = DeviceControlThreadList.getDeviceByName(MName);
            if (curDevice != null)
            {
                this.Maddress_textBox.Text = string.Format("{0:X2}", curDevice.Maddress);


            }
        }
    }
}
