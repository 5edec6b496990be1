/*
 * Adds HandleErrorAttribute globally so unhandled MVC action exceptions can render an error view.
 */
using System.Web;
using System.Web.Mvc;

namespace DataTable
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
