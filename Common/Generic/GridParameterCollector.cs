using System.Collections.Generic;

namespace Common.Generic
{
    /// <summary>
    /// Holds the paging and general search settings of a grid request, and its columns.
    /// </summary>
    public class GridParameterCollector
    {
        /// <summary>
        /// If the general search text is a regular expression
        /// </summary>
        public bool isSearchRegex { get; set; }

        /// <summary>
        /// Number of rows of one page
        /// </summary>
        public int length { get; set; }

        /// <summary>
        /// Index of the first row of the page
        /// </summary>
        public int start { get; set; }

        /// <summary>
        /// The general search text
        /// </summary>
        public string searchText { get; set; }

        /// <summary>
        /// Sort and search settings of each column
        /// </summary>
        public List<ColumnParameterCollector> columnCollector { get; set; }
    }
}
