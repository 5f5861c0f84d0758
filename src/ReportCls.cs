/*
 * Keeps one Grid++Report instance for one report. The caller sets the data table and the optional
 * date range, fills the records, and then previews, prints or exports that same instance.
 */
using gregn6Lib;
using System;
using System.Data;
using Microsoft.Win32;
using SQLHelper;
using Pub_Class;
using DAL;

namespace BLL
{
    class ReportCls
    {
        private object[] _parameterValues;
        private bool _IsDate = false;
        private DataTable _Dt;
        /// <summary>
        /// The report is created with the object, so every method here acts on the same report
        /// instance.
        /// </summary>
        gregn6Lib.GridppReport Report = new GridppReport();

        public DataTable Dt
        {
            get { return _Dt; }
            set { _Dt = value; }
        }

        public string spName
        {
            get { return _spName; }
            set { _spName = value; }
        }

        public object[] parameterValues
        {
            get { return _parameterValues; }
            set { _parameterValues = value; }
        }

        public bool IsDate
        {
            get { return _IsDate; }
            set { _IsDate = value; }
        }
        //起始时间
        public DateTime FirstDate
        {
            get { return _FirstDate; }
            set { _FirstDate = value; }
        }

        public DateTime LastDate
        {
            get { return _LastDate; }
            set { _LastDate = value; }
        }
     
        private string _spName = string.Empty;
        /// <summary>
        /// Both date bounds are set to today's date at construction and stay that way until the
        /// caller sets them.
        /// </summary>
        private DateTime _FirstDate = DateTime.Today;
        private DateTime _LastDate = DateTime.Today;

        public void ReportBeforePostRecord()
        {
            // The fields are written only when IsDate is true, and the report template must then
            // define fields named FirstDate and LastDate.
            if (_IsDate)
            {
                Report.FieldByName("FirstDate").AsDateTime = _FirstDate;
                Report.FieldByName("LastDate").AsDateTime = _LastDate;
            }
        }

        public void ReportFetchRecord()
        {
           
        }

        //特定数据直接用数据集绑定方式，简化设置
        public void ReportFetchRecordByDataTable()
        {
            Utility.FillRecordToReport(Report, Dt);
            
            // The table is disposed once its rows are copied into the report, so a new Dt must be
            // assigned before another fill.
            Dt.Dispose();
        }

        public void ReportPreview()
        {
            Report.PrintPreview(true);
        }
        public void ReportPrint()
        {
            Report.Print(true);
        }

        public void ReportExport()
        {
            // Exports directly to an Excel XLS file named after the report title.
            Report.ExportDirect(GRExportType.gretXLS, Report.Title, false, true);
        }
    
    }
}
