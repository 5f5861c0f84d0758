/*
 * Defines the contract for a report helper around a Grid++Report: it is set up from a data reader
 * or a data table with a file name and a hashtable, fills its records through the hooks, then
 * prints, previews or exports.
 */
using System;
using System.Collections;
using System.Data;

namespace BLL
{
    public interface IReport
    {
        void MainReport(gregn6Lib.GridppReport Report,string FileName);
        void SubReport(string Name, IDataReader Dr, Hashtable t);
        object InitReport(gregn6Lib.GridppReport Report,IDataReader Dr, string FileName, Hashtable t);
        object InitReport(gregn6Lib.GridppReport Report, System.Data.DataTable Dt, string FileName, Hashtable t);
        void BeforePostRecord();
        void FetchRecord();
        void FetchRecordDataTable();
        void Print(bool ShowPrintDialg);
        void PrintPreview(bool ShowModal);
        void Export(gregn6Lib.GRExportType type, Boolean ShowOptionDlg, Boolean DoneOpen);
        string GetPath();
        object GetReport();
    }
}
