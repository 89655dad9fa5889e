using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace tellaRio
{
    /// <summary>
    /// Exports the stored samples of one device or of all devices, taken in a time window or at any
    /// time, to a CSV file. A worker thread reads the samples and writes them through ExportCSV,
    /// which moves this form's progress bar and label.
    /// </summary>
    public partial class ExportCSVForm : Form
    {
        delegate void setExportResult(int nRowCount, string errorMessage);
        private string exportFileName = "";
        private bool exporting = false;

        public ExportCSVForm()
        {
            InitializeComponent();
        }

        private void ExportCSVForm_Load(object sender, EventArgs e)
        {
            this.MName_comboBox.Items.Clear();
            foreach (WSDeviceContral Item in DeviceControlThreadList.MClientList)
            {
                this.MName_comboBox.Items.Add(Item.getMName());
            }
            if (this.MName_comboBox.Items.Count > 0)
            {
                this.MName_comboBox.SelectedIndex = 0;
            }
            // The window opens on today, from midnight to the last second of the day.
            this.beginTime_dateTimePicker.Value = DateTime.Today;
            this.endTime_dateTimePicker.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        private void AllTime_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.beginTime_dateTimePicker.Enabled = !this.AllTime_checkBox.Checked;
            this.endTime_dateTimePicker.Enabled = !this.AllTime_checkBox.Checked;
        }

        private void AllDevice_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.MName_comboBox.Enabled = !this.AllDevice_checkBox.Checked;
        }

        private void Browse_button_Click(object sender, EventArgs e)
        {
            if (this.Export_saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.FileName_textBox.Text = this.Export_saveFileDialog.FileName;
            }
        }

        private void Export_button_Click(object sender, EventArgs e)
        {
            string MName = this.MName_comboBox.Text.Trim();
            if (!this.AllDevice_checkBox.Checked && MName == "")
            {
                MessageBox.Show("Please select the device!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!this.AllTime_checkBox.Checked && this.beginTime_dateTimePicker.Value > this.endTime_dateTimePicker.Value)
            {
                MessageBox.Show("The begin time can not be later than the end time!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.FileName_textBox.Text.Trim() == "")
            {
                MessageBox.Show("Please choose the file to export to!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ExportThreadData nExportData = new ExportThreadData();
            nExportData.AllTimeCheck = this.AllTime_checkBox.Checked;
            nExportData.AllDevCheck = this.AllDevice_checkBox.Checked;
            nExportData.beginTime = this.beginTime_dateTimePicker.Value;
            nExportData.endTime = this.endTime_dateTimePicker.Value;
            nExportData.indexName = MName;
            exportFileName = this.FileName_textBox.Text.Trim();
            // The button stays off until the export ends, so one export runs at a time.
            exporting = true;
            this.Export_button.Enabled = false;
            this.Exp_progressBar.Value = 0;
            this.Epre_label.Text = "Reading the sampling data...";
            Thread exportThread = new Thread(new ParameterizedThreadStart(Thread_ExportData));
            exportThread.IsBackground = true;
            exportThread.Start(nExportData);
        }

        /// <summary>
        /// Body of the export thread: reads the samples chosen and writes them with ExportCSV,
        /// which reports each row to this form; then hands the row count, or the error, to the UI
        /// thread.
        /// </summary>
        private void Thread_ExportData(Object nExportData)
        {
            ExportThreadData nExport = (ExportThreadData)nExportData;
            int nRowCount = 0;
            string errorMessage = null;
            try
            {
                DataTable nDataTable = WSDatabaseContol.GetDataHistoryByTime(nExport.indexName, nExport.beginTime, nExport.endTime,
                    nExport.AllDevCheck, nExport.AllTimeCheck);
                nRowCount = nDataTable.Rows.Count;
                if (nRowCount > 0)
                {
                    ExportCSV.showMessageForm = this;
                    ExportCSV.ExportToCSV(nDataTable, exportFileName);
                }
            }
            catch (Exception ex)
            {
                WriteComWsLog.WriteWslogs(ex.Message);
                errorMessage = "Export failed! The error is:" + ex.Message;
            }
            setExportEnd(nRowCount, errorMessage);
        }

        private void setExportEnd(int nRowCount, string errorMessage)
        {
            if (!this.InvokeRequired)
            {
                exporting = false;
                this.Export_button.Enabled = true;
                if (errorMessage != null)
                {
                    MessageBox.Show(errorMessage, "Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (nRowCount == 0)
                {
                    this.Epre_label.Text = "No sampling data to export!";
                    MessageBox.Show("There is no sampling data to export!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                setExportResult d = new setExportResult(setExportEnd);
                this.Invoke(d, new Object[] { nRowCount, errorMessage });
            }
        }

        private void ExportCSVForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ExportCSV reports every row to this form, so it stays open until the export ends.
            if (exporting)
            {
                MessageBox.Show("Exporting, please wait!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }
    }
}
