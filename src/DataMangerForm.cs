using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace tellaRio
{
    /// <summary>
    /// Shows the stored samples of one device, taken between a begin and an end time, in a grid.
    /// The query runs on a worker thread and its result is put on the grid through Invoke.
    /// </summary>
    public partial class DataMangerForm : Form
    {
        delegate void setQueryResult(DataTable nDataTable, string errorMessage);

        public DataMangerForm()
        {
            InitializeComponent();
        }

        private void DataMangerForm_Load(object sender, EventArgs e)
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

        private void Query_button_Click(object sender, EventArgs e)
        {
            string MName = this.MName_comboBox.Text.Trim();
            if (MName == "")
            {
                MessageBox.Show("Please select the device!", "Query", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.beginTime_dateTimePicker.Value > this.endTime_dateTimePicker.Value)
            {
                MessageBox.Show("The begin time can not be later than the end time!", "Query", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            inputTheadData nInputData = new inputTheadData();
            nInputData.indexName = MName;
            nInputData.beginTime = this.beginTime_dateTimePicker.Value;
            nInputData.endTime = this.endTime_dateTimePicker.Value;
            // The button stays off until the result is on the grid, so one query runs at a time.
            this.Query_button.Enabled = false;
            Thread queryThread = new Thread(new ParameterizedThreadStart(Thread_QueryData));
            queryThread.IsBackground = true;
            queryThread.Start(nInputData);
        }

        /// <summary>
        /// Body of the query thread: reads the samples of the device in the window and hands them,
        /// or the error, to the UI thread.
        /// </summary>
        private void Thread_QueryData(Object nInputData)
        {
            inputTheadData nQuery = (inputTheadData)nInputData;
            DataTable nDataTable = null;
            string errorMessage = null;
            try
            {
                nDataTable = WSDatabaseContol.GetDataHistoryByTime(nQuery.indexName, nQuery.beginTime, nQuery.endTime, false, false);
            }
            catch (Exception ex)
            {
                WriteComWsLog.WriteWslogs(ex.Message);
                errorMessage = ex.Message;
            }
            setDataGridView(nDataTable, errorMessage);
        }

        private void setDataGridView(DataTable nDataTable, string errorMessage)
        {
            if (!this.InvokeRequired)
            {
                this.Query_button.Enabled = true;
                if (errorMessage != null)
                {
                    MessageBox.Show("Query failed! The error is:" + errorMessage, "Query", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.Data_dataGridView.DataSource = nDataTable;
                if (this.Data_dataGridView.Columns.Contains("SampTime"))
                {
                    this.Data_dataGridView.Columns["SampTime"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss.fff";
                    this.Data_dataGridView.Columns["SampTime"].Width = 160;
                }
            }
            else
            {
                setQueryResult d = new setQueryResult(setDataGridView);
                try
                {
                    this.Invoke(d, new Object[] { nDataTable, errorMessage });
                }
                catch (ObjectDisposedException) { }     // the form was closed while the query ran
                catch (InvalidOperationException) { }
            }
        }
    }
}
