/*
 * Reads grid request parameters (global search, paging, and per-column settings and ordering) into
 * a GridParameterCollector. It also keeps a row total that callers set and read back on the same
 * controller instance.
 */
using System;
using System.Collections.Generic;
using Common.Generic;
using System.Web.Mvc;

 
namespace DataTable.Controllers
{
    public class BaseController : Controller, IBaseController
    {
        /// <summary>
        /// Stays 0 until SetGridTotalRows is called, so GetGridTotalRows returns 0 if read first.
        /// </summary>
        int _gridTotalRows;
        [NonAction]
        GridParameterCollector IBaseController.GenerateGridParameterCollector()
        {   
            // Convert on a missing (null) parameter yields false or 0, and missing search text
            // becomes "". A value that is present but non-numeric or non-boolean throws
            // FormatException.
            GridParameterCollector gridParameterCollector = new GridParameterCollector()
            {
                isSearchRegex = Convert.ToBoolean(Request["search[regex]"]),
                length = Convert.ToInt32(Request["length"]),
                start = Convert.ToInt32(Request["start"]),
                searchText = Request["search[value]"] ?? ""
            };

            gridParameterCollector.columnCollector = new List<ColumnParameterCollector>();

            int i = 0;
            string dir = null;
            // Columns are read by consecutive index from 0 and stop at the first missing
            // columns[i][data], so any column after a gap is dropped.
            while (Request["columns[" + i + "][data]"] != null)
            {
                // Reset on each pass so the ordered column's direction is not carried into the
                // columns after it.
                dir = null;

                // Only the first ordering entry is read. For example, order[0][column]=2 with dir
                // "asc" gives column 2 "asc" and every other column null.
                if (Request["order[0][column]"] != null && Convert.ToInt32(Request["order[0][column]"]) == i)
                {
                    dir = Request["order[0][dir]"];
                }

                gridParameterCollector.columnCollector.Add(new ColumnParameterCollector()
                {
                    columnIndex = i,
                    orderDirection = dir,
                    dataName = Request["columns[" + i + "][data]"],
                    columnName = Request["columns[" + i + "][name]"],
                    isColumnSearchable = Convert.ToBoolean(Request["columns[" + i + "][searchable]"]),
                    isColumnOrderable = Convert.ToBoolean(Request["columns[" + i + "][orderable]"]),
                    columnSearchText = Request["columns[" + i + "][search][value]"],
                    isColumnSearchRegex = Convert.ToBoolean(Request["columns[" + i + "][search][regex]"])
                });
                i++;
            }

            return gridParameterCollector;
        }

        [NonAction]
        public void SetGridTotalRows(int totalRows)
        {
            _gridTotalRows = totalRows;
        }
        [NonAction]
        public int GetGridTotalRows()
        {
            return _gridTotalRows;
        }
    }
}
