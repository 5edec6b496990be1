/*
 * Declares a contract for supplying a list of column filter manifests.
 */
using System.Collections.Generic;
using Common.Generic;


namespace BusinessLogic.Generic
{
    public interface IFilterGrid
    {
        List<ColumnFilterManifest> GetColumnFilterManifest();
    }
}
