/*
 * Two plain data holders with a time range and an index name. ExportThreadData adds flags to
 * select all times and all devices.
 */
using System;
using System.Windows.Forms;
namespace tellaRio
{
    public class inputTheadData
    {
        public DateTime beginTime;
        public DateTime endTime;
        public string indexName;
    }
    public class ExportThreadData
    {
        public Boolean AllTimeCheck;
        public Boolean AllDevCheck;
        public DateTime beginTime;
        public DateTime endTime;
        public string indexName;
    }
}
