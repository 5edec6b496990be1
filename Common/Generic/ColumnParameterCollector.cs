using System;

namespace Common.Generic
{
    /// <summary>
    /// Holds the sort and search settings of one column as read from a grid request. The text
    /// fields are plain strings and none of them is checked, so any of them may be null or empty.
    /// </summary>
    public class ColumnParameterCollector
    {
        /// <summary>
        /// Index of the column 
        /// </summary>
        public int columnIndex { get; set; }

        /// <summary>
        /// ascending or deescending
        /// </summary>
        public string orderDirection { get; set; }

        /// <summary>
        /// Name of the DataRow, mostaly DB column name
        /// </summary>
        public string dataName { get; set; }

        /// <summary>
        /// Mostly the name what display in the UI in 
        /// the column
        /// </summary>
        public string columnName { get; set; }

        /// <summary>
        /// If the column is searchable
        /// </summary>
        public bool isColumnSearchable { get; set; }

        /// <summary>
        /// If the column is sortable = true
        /// </summary>
        public bool isColumnOrderable { get; set; }

        /// <summary>
        /// Get the search value
        /// </summary>
        public string columnSearchText { get; set; }

        /// <summary>
        /// get the flag  true or false
        /// </summary>
        public bool isColumnSearchRegex { get; set; }
    }
}
