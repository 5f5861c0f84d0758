/*
 * Stand-in for the Grid++Report 6 interop library (gregn6Lib), a report renderer that can't be had here.
 * It keeps the fields and records a caller fills; it renders nothing: PrintPreview and Print do nothing,
 * and ExportDirect writes the records as tab-separated text to the named file. Only the members that
 * ReportCls and Utility call are here.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace gregn6Lib
{
    public enum GRExportType
    {
        gretXLS,
        gretTXT,
        gretHTM,
        gretRTF,
        gretPDF,
        gretCSV,
        gretIMG
    }

    public class IGRField
    {
        public string Name;
        public object Value;

        public DateTime AsDateTime
        {
            get { return Convert.ToDateTime(Value); }
            set { Value = value; }
        }
    }

    public class IGRFields
    {
        private readonly List<IGRField> oFields = new List<IGRField>();

        public int Count
        {
            get { return oFields.Count; }
        }

        /// <summary>1-based, as in the library.</summary>
        public IGRField this[int Index]
        {
            get { return oFields[Index - 1]; }
        }

        public IGRField Add(string Name)
        {
            IGRField oField = new IGRField { Name = Name };
            oFields.Add(oField);
            return oField;
        }

        internal IGRField Find(string Name)
        {
            return oFields.Find(f => string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class IGRRecordset
    {
        public IGRFields Fields = new IGRFields();
        public List<object[]> Records = new List<object[]>();

        public void Append()
        {
            for (int i = 1; i <= Fields.Count; i++)
            {
                Fields[i].Value = null;
            }
        }

        public void Post()
        {
            object[] oRow = new object[Fields.Count];
            for (int i = 1; i <= Fields.Count; i++)
            {
                oRow[i - 1] = Fields[i].Value;
            }
            Records.Add(oRow);
        }
    }

    public class IGRDetailGrid
    {
        public IGRRecordset Recordset = new IGRRecordset();
    }

    public class GridppReport
    {
        public string Title = "";
        public IGRDetailGrid DetailGrid = new IGRDetailGrid();

        public IGRField FieldByName(string Name)
        {
            return DetailGrid.Recordset.Fields.Find(Name);
        }

        public void PrintPreview(bool ShowModal)
        {
        }

        public void Print(bool ShowPrintDialog)
        {
        }

        public void ExportDirect(GRExportType ExportType, string FileName, bool ShowOptionDlg, bool DoneOpen)
        {
            IGRRecordset oSet = DetailGrid.Recordset;
            List<string> oLines = new List<string>();
            foreach (object[] oRow in oSet.Records)
            {
                oLines.Add(string.Join("\t", Array.ConvertAll(oRow, v => Convert.ToString(v))));
            }
            File.WriteAllLines(FileName, oLines);
        }
    }
}
