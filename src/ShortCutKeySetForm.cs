/*
 * Lets the user edit a device's shortcut key presets. Loading fills the combo box with the names
 * of the devices in DeviceControlThreadList.MClientList. Picking a name binds the grid to that
 * device's shortcut key list and reads the stored values from the device. Clicking a row copies
 * its cells into the edit fields and puts the key name in keyName_label. Save looks the key up by
 * that label and checks the fields against the device and key limits, then writes the key to the
 * device, so a device must be picked and a row clicked before saving.
 */
using System;
using System.Windows.Forms;

namespace tellaRio
{
    /// <summary>
    /// 快捷键设置窗体
    /// </summary>
    public partial class ShortCutKeySetForm : Form
    {
        public ShortCutKeySetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载时的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortCutKeySetForm_Load(object sender, EventArgs e)
        {
            // The list is cleared first so that loading the form again does not add each name a
            // second time; the names added here are the ones later passed to getDeviceByName.
            MName_comboBox.Items.Clear();
            foreach (WSDeviceContral wsDeiceControl in DeviceControlThreadList.MClientList)
            {
                MName_comboBox.Items.Add(wsDeiceControl.getMName());
            }
        }

        /// <summary>
        /// MName选中时的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MName_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string mname;
            mname = MName_comboBox.Text.Trim();
            // The trimmed combo text is the lookup key; when no device matches, nothing happens
            // and the grid keeps whatever list it was bound to before.
            WSDeviceContral wsDEviceC = DeviceControlThreadList.getDeviceByName(mname);
            if (wsDEviceC != null)
            {
                // The list is bound before the device read, so the grid shows it even when the
                // read fails; Refresh repaints the form whichever way the read ends.
                this.SCKlist_dataGridView.DataSource = wsDEviceC.WsShortCutKeyList.mShortCutKeyList;
                if (wsDEviceC.getShortKeyValueFromDeivce() != DeviceCtlStat.Success)
                {
                    MessageBox.Show("Fail to read the shortcut keys!please confirm the device has be turn on !", "Fail to read！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.Refresh();
            }
        }
       
        /// <summary>
        /// 改写事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortCutKey_listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
             
        /// <summary>
        /// 保存按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void save_button_Click(object sender, EventArgs e)
        {
            string mname;
            mname = MName_comboBox.Text.Trim();
            WSDeviceContral wsDEviceC = DeviceControlThreadList.getDeviceByName(mname);
            if (wsDEviceC != null)
            {//设备如果存在
                // Only a device in the Initialized or Running state is written to; any other state
                // shows a message and returns with no change.
                if (wsDEviceC.WSDeviceStat == DeviceStat.Initialized || wsDEviceC.WSDeviceStat == DeviceStat.Running)
                {
                    // keyName_label holds the name copied by SCKlist_dataGridView_Click; if no key
                    // in the device's list has that name, the save stops here.
                    ShortCutKey item = wsDEviceC.WsShortCutKeyList.getShortCutByName(keyName_label.Text);
                    if (item == null)
                    {
                        MessageBox.Show(wsDEviceC.getMName() + "It can not be found shortcutButton\"" + keyName_label.Text + "\",Setting Fail！");
                        return;
                    }
                    // Voltage goes through three checks in turn: it must parse as a float, be at
                    // least 0, and be no more than the device's MaxVoltage. For example, with
                    // MaxVoltage 30, "12.5" passes, "-1" fails the second check and "31" fails the
                    // third. Each failure focuses the box and returns before anything is assigned.
                    float voltexthasinput = 0;
                    if (!float.TryParse(VoltageValue_textBox.Text.Trim(), out voltexthasinput))
                    {
                        MessageBox.Show("please input the nonnegative number with the voltage value!");
                        VoltageValue_textBox.Focus();
                        return;
                    }
                    if (voltexthasinput < 0)
                    {
                        MessageBox.Show("please input the nonnegative number with the voltage value!");
                        VoltageValue_textBox.Focus();
                        return;
                    }
                    if (voltexthasinput > wsDEviceC.MaxVoltage)
                    {
                        MessageBox.Show("The setting data has been setted over the maxmum voltage,please input again!the maxmum voltage is :" + wsDEviceC.MaxVoltage.ToString());
                        VoltageValue_textBox.Focus();
                        return;
                    }

                    // Current is checked the same way as voltage, against the device's MaxCurrent.
                    float curtexthasinput = 0;
                    if (!float.TryParse(CurrentValue_textBox.Text.Trim(), out curtexthasinput))
                    {
                        MessageBox.Show("Please input the nonnegative number with the current value!");
                        CurrentValue_textBox.Focus();
                        return;
                    }
                    if (curtexthasinput < 0)
                    {
                        MessageBox.Show("Please input the nonnegative number with the current value");
                        CurrentValue_textBox.Focus();
                        return;
                    }
                    if (curtexthasinput > wsDEviceC.MaxCurrent)
                    {
                        MessageBox.Show("The setting data has been setted over the maxmum current,please input again!the maxmum current is :" + wsDEviceC.MaxCurrent.ToString());
                        CurrentValue_textBox.Focus();
                        return;
                    }

                    // The duration is a whole number of seconds and 0 is accepted. Its upper limit
                    // comes from the key's MaxTimeSpanValue, not from the device. The check for
                    // values below 0 keeps the later cast to uint from wrapping: -1 would
                    // otherwise become 4294967295.
                    int timetexthasinput = 0;
                    if (!int.TryParse(TimeSpanValue_textBox.Text.Trim(), out timetexthasinput))
                    {
                        MessageBox.Show("please input the positive integer!");
                        TimeSpanValue_textBox.Focus();
                        return;
                    }
                    if (timetexthasinput < 0)
                    {
                        MessageBox.Show("the time can not be inputed as the nonnegative number ,please input again!");
                        TimeSpanValue_textBox.Focus();
                        return;
                    }
                    if (timetexthasinput > item.MaxTimeSpanValue)
                    {
                        MessageBox.Show("The setting data has been setted over the maxmum time,please input again!the maxmum time is :" + item.MaxTimeSpanValue.ToString() + "秒");
                        TimeSpanValue_textBox.Focus();
                        return;
                    }
                    // The preset fields are assigned before the write; if the device write
                    // fails they go back to the values held before.
                    float oldVoltage = item.VoltageValue;
                    float oldCurrent = item.CurrentValue;
                    uint oldTimeSpan = item.TimeSpanValue;
                    bool oldEnable = item.EnableValue;
                    // The new values are put on the item itself because WriteShortCutKeyRegister
                    // takes the item, not the separate numbers.
                    item.VoltageValue = voltexthasinput;
                    item.CurrentValue = curtexthasinput;
                    item.TimeSpanValue = (uint)timetexthasinput;
                    item.EnableValue = this.EnableValue_checkBox.Checked;
                    //写快捷触发键到设备。 
                    if (wsDEviceC.WriteShortCutKeyRegister(item) != DeviceCtlStat.Success)
                    {
                        item.VoltageValue = oldVoltage;
                        item.CurrentValue = oldCurrent;
                        item.TimeSpanValue = oldTimeSpan;
                        item.EnableValue = oldEnable;
                        MessageBox.Show("Fail to write the shortcut key!please confirm the device has be turn on !", "Fail to save！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The repaint lets the bound grid show the restored values.
                        this.Refresh();
                        return;
                    }
                    else
                    {
                        // On success the item keeps the new values, and the bound grid shows them
                        // after the repaint.
                        MessageBox.Show("Save success!it is refreshing the display value now！");
                        this.Refresh();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("No excute or no initialize the device,please operation after being excuted!");
                    return;
                }


            }
            else
            {
                // Reached when the combo text names no device in DeviceControlThreadList, for
                // example when nothing has been picked yet.
                MessageBox.Show("It is not exit DeviceName:" + mname + ", please operation after being set!");
            }
        }

        /// <summary>
        /// 数据列表单击的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SCKlist_dataGridView_Click(object sender, EventArgs e)
        {
            // An empty grid has no current row, so the copy is skipped.
            if (SCKlist_dataGridView.RowCount != 0)//判断是否有数据
            {
                // This label is the name save_button_Click uses to find the key, so clicking a row
                // decides which key Save writes.
                keyName_label.Text = this.SCKlist_dataGridView.CurrentRow.Cells["KeyName"].Value.ToString();
                // A null cell clears its text box, so no value from a previously clicked row is
                // left behind in the edit fields.
                if (this.SCKlist_dataGridView.CurrentRow.Cells["VoltageValue"].Value != null)
                {
                   this.VoltageValue_textBox.Text = this.SCKlist_dataGridView.CurrentRow.Cells["VoltageValue"].Value.ToString();
                }
                else
                {
                    this.VoltageValue_textBox.Text = "";
                }

                if (this.SCKlist_dataGridView.CurrentRow.Cells["CurrentValue"].Value != null)
                {
                    this.CurrentValue_textBox.Text = this.SCKlist_dataGridView.CurrentRow.Cells["CurrentValue"].Value.ToString();
                }
                else
                {
                    this.CurrentValue_textBox.Text = "";
                }
                if (this.SCKlist_dataGridView.CurrentRow.Cells["TimeSpanValue"].Value != null)
                {
                    this.TimeSpanValue_textBox.Text = this.SCKlist_dataGridView.CurrentRow.Cells["TimeSpanValue"].Value.ToString();
                }
                else
                {
                    this.TimeSpanValue_textBox.Text = "";
                }
                if (this.SCKlist_dataGridView.CurrentRow.Cells["EnableValue"].Value != null)
                {
                    // The cell comes from the check box column, so a non-null value is unboxed
                    // directly as a bool.
                    this.EnableValue_checkBox.Checked = (bool)this.SCKlist_dataGridView.CurrentRow.Cells["EnableValue"].Value;
                }
                else
                {
                    // A null Enable cell leaves the box unchecked, which means a save from this
                    // row writes the key as disabled unless the box is ticked.
                    this.EnableValue_checkBox.Checked = false;
                }

            }
        }
    }
}
