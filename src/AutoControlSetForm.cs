/*
 * Lets a user edit, per device, an ordered list of automatic output steps and save it back to that
 * device and to an XML file. Device names come from DeviceControlThreadList when the form loads;
 * choosing one copies its loop count and AutoControlValue entries into AutoCtl_dataGridView, which
 * then serves as the working copy. The Add, Change and Delete buttons and clicks on the grid edit
 * only that grid, through the editor controls at the top, and the mode combo box enables or zeroes
 * those editors per mode. Nothing reaches the device until Save, which rebuilds the device's list
 * from the grid rows, writes the XML file and refreshes the main form's grid when it shows the
 * same device.
 */
using System;
using System.Windows.Forms;

namespace tellaRio
{
    public partial class AutoControlSetForm : Form
    {
        /// <summary>
        /// Builds the controls only; the device picker is filled later, in the Load handler.
        /// </summary>
        public AutoControlSetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A single AutoControlList created once when the class is first used and shared by every
        /// instance of this form.
        /// </summary>
        public static AutoControlList nullDeviceControlThreadList = new AutoControlList();

        /// <summary>
        /// Fills the device picker with one entry per client in
        /// DeviceControlThreadList.MClientList, in list order; clearing first keeps entries from
        /// doubling if the handler runs again.
        /// </summary>
        private void AutoControlSetForm_Load(object sender, EventArgs e)
        {
            MName_comboBox.Items.Clear();
            foreach (WSDeviceContral device in DeviceControlThreadList.MClientList) 
            {
                MName_comboBox.Items.Add(device.getMName());
            }
        }

        /// <summary>
        /// Loads the chosen device into the panel. The name is looked up again through
        /// getDeviceByName; when no device matches, the fields and the grid keep whatever they
        /// showed before.
        /// </summary>
        private void MName_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string deviceName = MName_comboBox.Text.Trim();
            WSDeviceContral myDevice = DeviceControlThreadList.getDeviceByName(deviceName);
            if (myDevice != null)
            {
                // The address is shown as at least two uppercase hex digits, e.g. 10 becomes "0A"
                // and 255 becomes "FF".
                Maddress_textBox.Text = string.Format("{0:X2}", myDevice.Maddress);
                COM_textBox.Text = myDevice.getPortName();
                LoopCount_textBox.Text = myDevice.WsAutoControlList.loopCount.ToString();
                // The grid is rebuilt from scratch so that rows of the previously chosen device do
                // not remain; afterwards grid row i matches list entry i.
                AutoCtl_dataGridView.Rows.Clear();
                for (int i = 0; i < myDevice.WsAutoControlList.mAutoControlValueList.Count; i++)
                {
                    AutoControlValue av = myDevice.WsAutoControlList.mAutoControlValueList[i];
                    AutoCtl_dataGridView.Rows.Add();
                    AutoCtl_dataGridView.Rows[i].Cells["ClMode"].Value = av.ClMode;
                    AutoCtl_dataGridView.Rows[i].Cells["ClVoltage"].Value = av.ClVoltage;
                    AutoCtl_dataGridView.Rows[i].Cells["ClCurrent"].Value = av.ClCurrent;
                    AutoCtl_dataGridView.Rows[i].Cells["ClPower"].Value = av.ClPower;
                    AutoCtl_dataGridView.Rows[i].Cells["ClErrorDis"].Value = av.ClErrorDis;
                    AutoCtl_dataGridView.Rows[i].Cells["ClTimeAjust"].Value = av.ClTimeAjust;
                    AutoCtl_dataGridView.Rows[i].Cells["ClTimeSpans"].Value = av.ClTimeSpans;
                    AutoCtl_dataGridView.Rows[i].Cells["ClEnble"].Value = av.ClEnble;
                    // Each new row is selected and made current in turn; with MultiSelect off, the
                    // last entry ends up as the only selection, so a following Add appends after
                    // it.
                    AutoCtl_dataGridView.Rows[i].Selected = true;
                    AutoCtl_dataGridView.CurrentCell = AutoCtl_dataGridView.Rows[i].Cells[0];
                }
            }
        }

        /// <summary>
        /// Handler for the Add button. Validates the editor fields, then inserts a new grid row
        /// right after the selected row, or at the end when none is selected. The device name must
        /// still resolve to a device, although only the grid is changed here.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string myClMode = "";
            float myClVoltage = 0.0f, myClCurrent = 0.0f, myClPower = 0.0f, myClErrorDis=0.0f;
            int myClTimeSpans = 0, myClTimeAjust;
            bool myClEnble = true;
            //check
            string deviceName = MName_comboBox.Text.Trim();
            WSDeviceContral myDevice = DeviceControlThreadList.getDeviceByName(deviceName);
            if (myDevice == null)
            {
                MessageBox.Show("Search not exit the configuration of \"" + deviceName + "\",please select again.");
                MName_comboBox.Focus();
                return;
            }
            // An empty mode is refused; any other text, even one not in the list, passes this
            // check.
            myClMode = ClMode_comboBox.Text.Trim();
            if (myClMode == "")
            {
                MessageBox.Show("Please select the mode type,please select again!");
                ClMode_comboBox.Focus();
                return;
            }
            // Every numeric field must parse and be non-negative; editors disabled by the mode
            // handler hold "0" and so pass. Each failure shows a message and returns with nothing
            // added.
            if (!float.TryParse(ClVoltage_textBox.Text.Trim(), out myClVoltage))
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                ClVoltage_textBox.Focus();
                return;
            }
            if (myClVoltage < 0.0f)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                return;
            }
            if (!float.TryParse(ClCurrent_textBox.Text.Trim(), out myClCurrent))
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                ClCurrent_textBox.Focus();
                return;
            }
            if (myClCurrent < 0.0f)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                return;
            }
            if (!float.TryParse(ClPower_textBox.Text.Trim(), out myClPower))
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                ClPower_textBox.Focus();
                return;
            }
            if (myClPower < 0.0f)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                return;
            }
            if (!float.TryParse(ClErrorDis_textBox.Text.Trim(), out myClErrorDis))
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                ClErrorDis_textBox.Focus();
                return;
            }
            if (myClErrorDis < 0.0f)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                return;
            }
            if (!int.TryParse(ClTimeAjust_textBox.Text.Trim(), out myClTimeAjust))
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                ClTimeAjust_textBox.Focus();
                return;
            }
            if (myClTimeAjust < 0)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                return;
            }
            // Duration is the one field that must be strictly positive, so "0", which is also the
            // field's starting text, is rejected here.
            if (!int.TryParse(ClTimeSpans_textBox.Text.Trim(), out myClTimeSpans))
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                ClTimeSpans_textBox.Focus();
                return;
            }
            if (myClTimeSpans <= 0)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                return;
            }
            // The two constant-power modes also need a nonzero value on the side they adjust and a
            // nonzero adjustment gap; e.g. ConstantPowerAdjustableVoltageType with voltage 12 and
            // gap 0 is refused. Other modes skip this step.
            if (ClMode_comboBox.Text.Trim() == "ConstantPowerAdjustableVoltageType")
            {
                if (myClVoltage == 0.0f)
                {
                    MessageBox.Show("The input number’s type must be positive number,please input again!");
                    ClVoltage_textBox.Focus();
                    return;
                }
                if (myClTimeAjust == 0)
                {
                    MessageBox.Show("The input number’s type must be positive number,please input again!");
                    ClTimeAjust_textBox.Focus();
                    return;
                }
            }
            else if (ClMode_comboBox.Text.Trim() == "ConstantPowerAdjustableCurrentType")
            {
                if (myClCurrent == 0.0f)
                {
                    MessageBox.Show("The input number’s type must be positive number,please input again!");
                    ClCurrent_textBox.Focus();
                    return;
                }
                if (myClTimeAjust == 0)
                {
                    MessageBox.Show("The input number’s type must be positive number,please input again!");
                    ClTimeAjust_textBox.Focus();
                    return;
                }
            }
            myClEnble = ClEnble_checkBox.Checked;
            // Insert position, for example: with row 2 selected the new row goes to index 3; with
            // no selection and 4 rows it goes to index 4, the end.
            int dataRow = 0;
            if (AutoCtl_dataGridView.SelectedRows.Count != 0)
            {
                dataRow = AutoCtl_dataGridView.SelectedRows[0].Index + 1;
            }
            else
            {
                dataRow = AutoCtl_dataGridView.Rows.Count;
            }
            // Values are stored as float, int and bool; SaveAll_button_Click reads the cells back
            // with (float) and (int) unboxing casts, which succeed only on these exact types.
            AutoCtl_dataGridView.Rows.Insert(dataRow, new DataGridViewRow());
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClMode"].Value = myClMode;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClVoltage"].Value = myClVoltage;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClCurrent"].Value = myClCurrent;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClPower"].Value = myClPower;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClErrorDis"].Value = myClErrorDis;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClTimeAjust"].Value = myClTimeAjust;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClTimeSpans"].Value = myClTimeSpans;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClEnble"].Value = myClEnble;
            // The new row becomes the sole selection, so a next Add lands right after it.
            AutoCtl_dataGridView.Rows[dataRow].Selected = true;
            AutoCtl_dataGridView.CurrentCell = AutoCtl_dataGridView.Rows[dataRow].Cells[0];
        }

        /// <summary>
        /// Matches the mode text and sets which editors take input; each editor it disables is also
        /// set to "0" so the Add and Change checks still parse it. The constant-power modes keep
        /// power, inaccuracy and gap open, the Only modes keep just voltage or just current, and
        /// AdjustableVoltageAndCurrentType keeps both. Text matching no mode changes nothing.
        /// </summary>
        private void ClMode_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ClMode_comboBox.Text.Trim() == "ConstantPowerAdjustableVoltageType")
            {
                ClVoltage_textBox.Enabled = true;
                ClCurrent_textBox.Enabled = false;
                ClCurrent_textBox.Text = "0";
                ClPower_textBox.Enabled = true;
                ClErrorDis_textBox.Enabled = true;
                ClTimeAjust_textBox.Enabled = true; 
            }
            else if (ClMode_comboBox.Text.Trim() == "ConstantPowerAdjustableCurrentType")
            {
                ClVoltage_textBox.Enabled = false;
                ClVoltage_textBox.Text = "0";
                ClCurrent_textBox.Enabled = true;
                ClPower_textBox.Enabled = true;
                ClErrorDis_textBox.Enabled = true;
                ClTimeAjust_textBox.Enabled = true; 
            }
            else if (ClMode_comboBox.Text.Trim() == "OnlyAdjustableVoltageType")
            {
                ClVoltage_textBox.Enabled = true;
                ClCurrent_textBox.Enabled = false;
                ClCurrent_textBox.Text = "0";
                ClPower_textBox.Enabled = false;
                ClPower_textBox.Text = "0";
                ClErrorDis_textBox.Enabled = false;
                ClErrorDis_textBox.Text = "0";
                ClTimeAjust_textBox.Enabled = false;
                ClTimeAjust_textBox.Text = "0"; 
            }
            else if (ClMode_comboBox.Text.Trim() == "OnlyAdjustableCurrentType")
            {
                ClVoltage_textBox.Enabled = false;
                ClVoltage_textBox.Text = "0";
                ClCurrent_textBox.Enabled = true;
                ClPower_textBox.Enabled = false;
                ClPower_textBox.Text = "0";
                ClErrorDis_textBox.Enabled = false;
                ClErrorDis_textBox.Text = "0";
                ClTimeAjust_textBox.Enabled = false;
                ClTimeAjust_textBox.Text = "0"; 
            }
            else if (ClMode_comboBox.Text.Trim() == "AdjustableVoltageAndCurrentType")
            {
                ClVoltage_textBox.Enabled = true;
                ClCurrent_textBox.Enabled = true;
                ClPower_textBox.Enabled = false;
                ClPower_textBox.Text = "0";
                ClErrorDis_textBox.Enabled = false;
                ClErrorDis_textBox.Text = "0";
                ClTimeAjust_textBox.Enabled = false;
                ClTimeAjust_textBox.Text = "0";
            }
        }

        /// <summary>
        /// Handler for the Change button: runs the same checks as the Add handler, then overwrites
        /// the selected row in place instead of inserting one; with no selected row it stops with a
        /// message.
        /// </summary>
        private void change_button_Click(object sender, EventArgs e)
        {
            string myClMode = "";
            float myClVoltage = 0.0f, myClCurrent = 0.0f, myClPower = 0.0f, myClErrorDis = 0.0f;
            int myClTimeSpans = 0, myClTimeAjust;
            bool myClEnble = true;
            //check
            string deviceName = MName_comboBox.Text.Trim();
            WSDeviceContral myDevice = DeviceControlThreadList.getDeviceByName(deviceName);
            if (myDevice == null)
            {
                MessageBox.Show("Search not exit the configuration of \"" + deviceName + "\",please select again.");
                MName_comboBox.Focus();
                return;
            }
            myClMode = ClMode_comboBox.Text.Trim();
            if (myClMode == "")
            {
                MessageBox.Show("Please select the mode type,please select again!");
                ClMode_comboBox.Focus();
                return;
            }
            // This validation chain repeats the one in button1_Click step for step, so a change to
            // the rules there needs the same change here.
            if (!float.TryParse(ClVoltage_textBox.Text.Trim(), out myClVoltage))
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                ClVoltage_textBox.Focus();
                return;
            }
            if (myClVoltage < 0.0f)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                return;
            }
            if (!float.TryParse(ClCurrent_textBox.Text.Trim(), out myClCurrent))
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                ClCurrent_textBox.Focus();
                return;
            }
            if (myClCurrent < 0.0f)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                return;
            }
            if (!float.TryParse(ClPower_textBox.Text.Trim(), out myClPower))
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                ClPower_textBox.Focus();
                return;
            }
            if (myClPower < 0.0f)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                return;
            }
            if (!float.TryParse(ClErrorDis_textBox.Text.Trim(), out myClErrorDis))
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                ClErrorDis_textBox.Focus();
                return;
            }
            if (myClErrorDis < 0.0f)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                return;
            }
            if (!int.TryParse(ClTimeAjust_textBox.Text.Trim(), out myClTimeAjust))
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                ClTimeAjust_textBox.Focus();
                return;
            }
            if (myClTimeAjust < 0)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                return;
            }
            if (!int.TryParse(ClTimeSpans_textBox.Text.Trim(), out myClTimeSpans))
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                ClTimeSpans_textBox.Focus();
                return;
            }
            if (myClTimeSpans <= 0)
            {
                MessageBox.Show("The input number’s type must be positive number,please input again!");
                return;
            }
            if (ClMode_comboBox.Text.Trim() == "ConstantPowerAdjustableVoltageType")
            {
                if (myClVoltage == 0.0f)
                {
                    MessageBox.Show("The input number’s type must be positive number,please input again!");
                    ClVoltage_textBox.Focus();
                    return;
                }
                if (myClTimeAjust == 0)
                {
                    MessageBox.Show("The input number’s type must be positive number,please input again!");
                    ClTimeAjust_textBox.Focus();
                    return;
                }
            }
            else if (ClMode_comboBox.Text.Trim() == "ConstantPowerAdjustableCurrentType")
            {
                if (myClCurrent == 0.0f)
                {
                    MessageBox.Show("The input number’s type must be positive number,please input again!");
                    ClCurrent_textBox.Focus();
                    return;
                }
                if (myClTimeAjust == 0)
                {
                    MessageBox.Show("The input number’s type must be positive number,please input again!");
                    ClTimeAjust_textBox.Focus();
                    return;
                }
            }
            myClEnble = ClEnble_checkBox.Checked;
            int dataRow = 0;
            if (AutoCtl_dataGridView.SelectedRows.Count != 0)
            {
                // Index of the row to be overwritten; with MultiSelect off there is at most one
                // selected row.
                dataRow = AutoCtl_dataGridView.SelectedRows[0].Index;
            }
            else
            {
                MessageBox.Show("Please select the row and modify it again!");
                return;
            }
            // Answering No leaves the row untouched; only Yes continues to the overwrite.
            if (MessageBox.Show("Really to delete the value which is be seleted?!", "Delete confirm!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            // Same stored types as in the Add handler, which the casts in SaveAll_button_Click
            // depend on.
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClMode"].Value = myClMode;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClVoltage"].Value = myClVoltage;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClCurrent"].Value = myClCurrent;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClPower"].Value = myClPower;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClErrorDis"].Value = myClErrorDis;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClTimeAjust"].Value = myClTimeAjust;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClTimeSpans"].Value = myClTimeSpans;
            AutoCtl_dataGridView.Rows[dataRow].Cells["ClEnble"].Value = myClEnble;
            AutoCtl_dataGridView.Rows[dataRow].Selected = true;
            AutoCtl_dataGridView.CurrentCell = AutoCtl_dataGridView.Rows[dataRow].Cells[0];
        }

        /// <summary>
        /// Copies the selected row back into the editors so it can be changed or used as the base
        /// of a new row. Returns without change when no row is selected.
        /// </summary>
        private void AutoCtl_dataGridView_Click(object sender, EventArgs e)
        {
            int dataRow = 0;
            if (AutoCtl_dataGridView.SelectedRows.Count != 0)
            {
                dataRow = AutoCtl_dataGridView.SelectedRows[0].Index;
            }
            else
            {
                return;
            }
            // The mode is written first: when the text matches a list item the mode handler runs
            // and zeroes disabled editors, and the lines below then write the row's real values
            // over them.
            ClMode_comboBox.Text = AutoCtl_dataGridView.Rows[dataRow].Cells["ClMode"].Value.ToString();
            ClVoltage_textBox.Text = AutoCtl_dataGridView.Rows[dataRow].Cells["ClVoltage"].Value.ToString();
            ClCurrent_textBox.Text = AutoCtl_dataGridView.Rows[dataRow].Cells["ClCurrent"].Value.ToString();
            ClPower_textBox.Text = AutoCtl_dataGridView.Rows[dataRow].Cells["ClPower"].Value.ToString();
            ClErrorDis_textBox.Text = AutoCtl_dataGridView.Rows[dataRow].Cells["ClErrorDis"].Value.ToString();
            ClTimeAjust_textBox.Text = AutoCtl_dataGridView.Rows[dataRow].Cells["ClTimeAjust"].Value.ToString();
            ClTimeSpans_textBox.Text = AutoCtl_dataGridView.Rows[dataRow].Cells["ClTimeSpans"].Value.ToString();
            // The cell holds a bool, whose ToString gives "True" or "False", both of which
            // bool.Parse accepts.
            ClEnble_checkBox.Checked = bool.Parse(AutoCtl_dataGridView.Rows[dataRow].Cells["ClEnble"].Value.ToString());
        }

        /// <summary>
        /// Removes the selected row from the grid after a Yes/No confirmation; the device's own
        /// list changes only when Save is pressed.
        /// </summary>
        private void del_button_Click(object sender, EventArgs e)
        {
            int dataRow = 0;
            if (AutoCtl_dataGridView.SelectedRows.Count != 0)
            {
                dataRow = AutoCtl_dataGridView.SelectedRows[0].Index;
            }
            else
            {
                return;
            }
            if (MessageBox.Show("Really to delete the value which is be seleted?!", "Delete confirm!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            AutoCtl_dataGridView.Rows.RemoveAt(dataRow);
        }

        /// <summary>
        /// Commits the grid to the chosen device: checks the loop count and device state, replaces
        /// the device's list with the grid rows, writes the XML file and refreshes the main form's
        /// grid.
        /// </summary>
        private void SaveAll_button_Click(object sender, EventArgs e)
        {
            string myDeviceName = MName_comboBox.Text.Trim();
            int loopCount = 0;
            // The loop count must parse as an integer; 0 passes this check as well.
            if (!int.TryParse(LoopCount_textBox.Text.Trim(),out loopCount))
            {
                MessageBox.Show("Please input in integer!");
                LoopCount_textBox.Focus();
                return;
            }
            // A negative loop count only triggers a warning; the save carries on and the negative
            // value is stored.
            if (loopCount < 0)
            {
                MessageBox.Show("The cycle number is negative integer,the control list will be cycling always ");                
            }
            WSDeviceContral myDevice = DeviceControlThreadList.getDeviceByName(myDeviceName);
            if (myDevice == null)
            {
                MessageBox.Show("Search not exit the configuration of \"" + myDeviceName + "\",please select again.");
                MName_comboBox.Focus();
                return;
            }
            // Saving is refused while the device is Running, so the list it works from is not
            // cleared and rebuilt under it.
            if (myDevice.WSDeviceStat == DeviceStat.Running)
            {
                MessageBox.Show("DeviceName\"" + myDeviceName + "\"is auto working,it execute for error if it is modified,and it will cause adding not success!\n it can add when stopping! ", "Modify auto control output list", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return; 
            }
            // From here the device's list object is replaced in content, not swapped: loop count
            // and name are set, then it is cleared and refilled from the grid.
            myDevice.WsAutoControlList.loopCount = loopCount;
            myDevice.WsAutoControlList.WSname = myDeviceName;
            //delete all
            myDevice.WsAutoControlList.mAutoControlValueList.Clear();
            //to clear the all list
            if (CollectForm.PMainForm.indexMName == myDeviceName)
            {
                // When the main form is showing this device, its grid is rebound to the list while
                // it is empty, before the refill.
                CollectForm.PAutoCtl_dataGridView.DataSource = myDevice.WsAutoControlList.mAutoControlValueList;
            }
            //Add the list row to the myDevice.WsAutoControlList.mAutoControlValueList
            for (int i = 0; i < AutoCtl_dataGridView.Rows.Count; i++)
            {
                // Grid row order becomes step order in the list. The (float) and (int) casts below
                // require cells holding exactly those types, as written by the Add and Change
                // handlers.
                AutoControlValue autoControlValue = new AutoControlValue();
                autoControlValue.ClMode = AutoCtl_dataGridView.Rows[i].Cells["ClMode"].Value.ToString();
                autoControlValue.ClVoltage = (float)AutoCtl_dataGridView.Rows[i].Cells["ClVoltage"].Value;
                autoControlValue.ClCurrent = (float)AutoCtl_dataGridView.Rows[i].Cells["ClCurrent"].Value;
                autoControlValue.ClPower = (float)AutoCtl_dataGridView.Rows[i].Cells["ClPower"].Value;
                autoControlValue.ClErrorDis = (float)AutoCtl_dataGridView.Rows[i].Cells["ClErrorDis"].Value;
                autoControlValue.ClTimeAjust = (int)AutoCtl_dataGridView.Rows[i].Cells["ClTimeAjust"].Value;
                autoControlValue.ClTimeSpans = (int)AutoCtl_dataGridView.Rows[i].Cells["ClTimeSpans"].Value;
                autoControlValue.ClEnble = bool.Parse(AutoCtl_dataGridView.Rows[i].Cells["ClEnble"].Value.ToString());
                myDevice.WsAutoControlList.mAutoControlValueList.Add(autoControlValue);
            }
            //To save to the xml file
            myDevice.WsAutoControlList.AddAllXMLAutoControlList(CollectForm.AutoControlXMLFileName);

            //refesh to the datasources
            if (CollectForm.PMainForm.indexMName == myDeviceName)
            {
                // Reassigning DataSource after the refill makes the main form's grid read the list
                // again and show the new entries.
                CollectForm.PAutoCtl_dataGridView.DataSource = myDevice.WsAutoControlList.mAutoControlValueList;
            }
            // Reached only after the list has been rebuilt and written to the XML file named by
            // CollectForm.AutoControlXMLFileName.
            MessageBox.Show("Save success,it can be started automation");
        }
    }
}
