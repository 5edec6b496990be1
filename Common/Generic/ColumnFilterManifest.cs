using System;
using System.Linq;

namespace Common.Generic
{
    /// <summary>
    /// this class will get the data from generic method
    /// to pupulate the UI
    /// </summary>
    public class ColumnFilterManifest
    {
        /// <summary>
        /// Name of the column
        /// </summary>
        public string columnName { set; get; }

        /// <summary>
        /// type of filter need to apply
        /// Check the Enum FitlerType
        /// </summary>
        public string filterType { get; set; }

        /// <summary>
        /// this must be populated from the UI
        /// such as dropdown list, etc
        /// </summary>
        public object filterData { get; set; }

        /// <summary>
        /// Width of the first input element of the filter control. No unit or range is enforced
        /// here, so zero and negative values are accepted as they come.
        /// </summary>
        public int firstElementWidth { get; set; }

        /// <summary>
        /// Width of the second element, which only a filter made of two inputs would use, such as a
        /// composite numeric filter.
        /// </summary>
        public int secondElementWidth { get; set; }

    }
}
