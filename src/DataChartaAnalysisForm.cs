using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace tellaRio
{
    /// <summary>
    /// Charts the stored samples of one device, taken between a begin and an end time, on the
    /// form's own chart through ChartStyle. The query runs on a worker thread and its result is
    /// put on the chart through Invoke.
    /// </summary>
    public partial class DataChartaAnalysisForm : Form
    {
        delegate void setQueryResult(DataTable nDataTable, string errorMessage);
        private ChartStyle analysisChartStyle;
        /// <summary>
        /// The samples on the chart; the series stay bound to its default view.
        /// </summary>
        internal DataTable AnalysisDataTable;

        public DataChartaAnalysisForm()
        {
            InitializeComponent();
        }

        private void DataChartaAnalysisForm_Load(object sender, EventArgs e)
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
            analysisChartStyle = new ChartStyle(this.VCP_chart);
            analysisChartStyle.SetSeriesType();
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
            // The button stays off until the result is on the chart, so one query runs at a time.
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
            setAnalysisChart(nDataTable, errorMessage);
        }

        private void setAnalysisChart(DataTable nDataTable, string errorMessage)
        {
            if (!this.InvokeRequired)
            {
                this.Query_button.Enabled = true;
                if (errorMessage != null)
                {
                    MessageBox.Show("Query failed! The error is:" + errorMessage, "Query", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AnalysisDataTable = nDataTable;
                analysisChartStyle.setViewDataForDataTable(AnalysisDataTable);
            }
            else
            {
                setQueryResult d = new setQueryResult(setAnalysisChart);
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
