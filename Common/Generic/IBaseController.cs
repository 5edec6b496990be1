using System.Linq;

namespace Common.Generic
{
    /// <summary>
    /// A controller that reads grid requests should store the total row count through
    /// SetGridTotalRows before reading it back, because the contract sets no default and does not
    /// check for negative values.
    /// </summary>
    public interface IBaseController
    {
        /// <summary>
        /// THis will generate the parameters collector
        /// from the Http response
        /// </summary>
        GridParameterCollector GenerateGridParameterCollector();

        /// <summary>
        /// SET the total number rows in the grid
        /// </summary>
        void SetGridTotalRows(int totalRows);

        /// <summary>
        /// get the total number of rows in the grid
        /// </summary>
        int GetGridTotalRows();
    }


}
