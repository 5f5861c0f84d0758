/*
 * Copies a DataTable into a grid report's detail recordset one row at a time, matching columns to
 * report fields by name.
 */
using System;
using System.Data;
using gregn6Lib;

namespace DAL
{
    public class Utility
    {
        /// <summary>
        /// 把数据表的行逐条填入报表的明细记录集(字段按名称对应，不分大小写)；在报表的 FetchRecord 事件中调用
        /// </summary>
        public static void FillRecordToReport(GridppReport report, DataTable dt)
        {
            IGRRecordset oSet = report.DetailGrid.Recordset;
            foreach (DataRow dr in dt.Rows)
            {
                oSet.Append();
                foreach (DataColumn dc in dt.Columns)
                {
                    IGRField oField = report.FieldByName(dc.ColumnName);
                    // Columns with no report field of that name are skipped, and DBNull cells are
                    // not written, so that field keeps whatever value Append gave it.
                    if (oField != null && dr[dc] != DBNull.Value)
                    {
                        oField.Value = dr[dc];
                    }
                }
                oSet.Post();
            }
        }
    }
}
