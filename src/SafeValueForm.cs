/*
 * A dialog that sets a device's over-voltage, over-current and over-power limits. Picking a device
 * fills the three boxes with its stored limits. Set makes sure the device is initialized, checks
 * the three numbers, and sends only the limits that differ from the stored ones. It then reads the
 * limits back and shows them on the main form.
 */
using System;
using System.Windows.Forms;

namespace tellaRio
{
    public partial class SafeValueForm : Form
    {
        public SafeValueForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stops at the first failed step (confirmation, lookup, initialization, parsing, range or
        /// device write) and shows a message for it.
        /// </summary>
        private void setOvp_button_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "It can not monitor the value which is set as over voltage value and over the value," +
                "setting or not?", "Device parameters", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                return;
            }
            WSDeviceContral controlClient = DeviceControlThreadList.getDeviceByName(this.MName_comboBox.Text.Trim());
            if (controlClient == null)
            {
                MessageBox.Show("Fail to initialize\u00A0parameters as the com!please check and test again!");
                return;
            }
            // A device that is not yet Running or Initialized gets one initialization attempt. The
            // next check decides whether to go on.
            if (controlClient.WSDeviceStat != DeviceStat.Running && controlClient.WSDeviceStat != DeviceStat.Initialized)
            {
                controlClient.initialization();
            }
            if (controlClient.WSDeviceStat == DeviceStat.Running || controlClient.WSDeviceStat == DeviceStat.Initialized)
            {

                // The stored limits are saved first so that each new value can be compared and
                // only changed limits are written.
                float origVoltage = controlClient.rOVPVoltage;
                float origcurrent = controlClient.rOCPCurrent;
                float origPower = controlClient.rOPPower;
                float ovpVult = 0.0f;
                float ocpcurrent = 0.0f;
                float oppPower = 0.0f;

                // The boxes are checked in order voltage, current, power, and focus goes to the
                // first box that fails to parse.
                if (!float.TryParse(this.Vp_textBox.Text.Trim(), out ovpVult))
                {

                    MessageBox.Show("Please enter the numeric voltage value!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Vp_textBox.Focus();
                    return;
                }
                if (!float.TryParse(this.Ap_textBox.Text.Trim(), out ocpcurrent))
                {

                    MessageBox.Show("Please enter the numeric current value!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Ap_textBox.Focus();
                    return;
                }
                if (!float.TryParse(this.Wp_textBox.Text.Trim(), out oppPower))
                {

                    MessageBox.Show("Please enter the numeric power value!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Wp_textBox.Focus();
                    return;
                }

                // Zero passes these checks; only negative values are refused.
                if (ovpVult < 0)
                {

                    MessageBox.Show("The voltage can not be negative!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Vp_textBox.Focus();
                    return;
                }

                if (ocpcurrent < 0)
                {

                    MessageBox.Show("The current can not be negative!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Ap_textBox.Focus();
                    return;
                }

                if (oppPower < 0)
                {

                    MessageBox.Show("The power can not be negative!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Wp_textBox.Focus();
                    return;
                }


                // Exact float comparison: typing "12.0" when 12 is stored sends nothing. The
                // writes go over-voltage, then over-current, then over-power, and a failure
                // returns at once, so any limits already written stay on the device.
                if (origVoltage != ovpVult)
                {
                    controlClient.OVPVoltage = ovpVult;
                    if (controlClient.setDeviceOVP() != DeviceCtlStat.Success)
                    {
                        MessageBox.Show("Over voltage setting is not success!please check the device and " +
                            " the number are right or wrong!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                if (origcurrent != ocpcurrent)
                {
                    controlClient.OCPCurrent = ocpcurrent;
                    if (controlClient.setDeviceOCP() != DeviceCtlStat.Success)
                    {
                        MessageBox.Show("Over current setting is not success!please check the device and " +
                           " the number are right or wrong!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                if (origPower != oppPower)
                {
                    controlClient.OPPower = oppPower;
                    if (controlClient.setDeviceOPP() != DeviceCtlStat.Success)
                    {
                        MessageBox.Show("Over power setting is not success!please check the device and " +
                          " the number are right or wrong!", "Data in wrong format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                // The limits are read back, so the r-prefixed values that the main form and this
                // form show hold what the device now has.
                controlClient.getDeviceOVP_OCP_OPP();
                MessageBox.Show("Set成功！");
                // The main form's labels get the values read back from the device, not the values
                // typed in.
                CollectForm.PMainForm.Vp_label.Text = controlClient.rOVPVoltage.ToString();
                CollectForm.PMainForm.Ap_label.Text = controlClient.rOCPCurrent.ToString();
                CollectForm.PMainForm.Wp_label.Text = controlClient.rOPPower.ToString();
                return;

            }
            else
            {
                MessageBox.Show("Fail to initialize\u00A0parameters as the com!please check and test again!");

            }

        }

        /// <summary>
        /// Fills the device list from MClientList each time the form loads.
        /// </summary>
        private void SafeValueForm_Load(object sender, EventArgs e)
        {
            this.MName_comboBox.Items.Clear();
            foreach (WSDeviceContral Item in DeviceControlThreadList.MClientList)
            {
                this.MName_comboBox.Items.Add(Item.getMName());
            }
        }

        private void MName_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string MName = this.MName_comboBox.Text.Trim();

            WSDeviceContral curDevice = DeviceControlThreadList.getDeviceByName(MName);
            if (curDevice != null)
            {
                this.Maddress_textBox.Text = string.Format("{0:X2}", curDevice.Maddress);
                // Stored limits are shown only for an Initialized or Running device. Any other
                // state shows 0.0 in all three boxes.
                if (curDevice.WSDeviceStat == DeviceStat.Initialized || curDevice.WSDeviceStat == DeviceStat.Running)
                {
                    this.Vp_textBox.Text = curDevice.rOVPVoltage.ToString();
                    this.Ap_textBox.Text = curDevice.rOCPCurrent.ToString();
                    this.Wp_textBox.Text = curDevice.rOPPower.ToString();

                }
                else
                {
                    this.Vp_textBox.Text = "0.0";
                    this.Ap_textBox.Text = "0.0";
                    this.Wp_textBox.Text = "0.0";
                }
                // The warning is shown whenever EnableProtect is false, even after the boxes have
                // been filled.
                if (!curDevice.EnableProtect)
                {
                    MessageBox.Show("The device is not initialized or not support the value of OC、OV、OP!");
                }


            }
        }


    }
}
