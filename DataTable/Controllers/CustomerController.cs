/*
 * Serves the customer list view and a JSON page endpoint. GetPage hands the controller itself to
 * Customer.Search, then reports the stored row total and echoes the draw counter.
 */
using System;
using System.Text;
using System.Web.Mvc;
using Common.Generic;
using BusinessLogic.Entity;
using System.Web.Script.Serialization;
using Common.Entity.Customer;

namespace DataTable.Controllers
{
    public class CustomerController : BaseController
    {
        // GET: /Customer/

        public ActionResult Index()
        {
            

            var customer = new Customer();
            // The manifest reaches the list view as a JSON string in ViewData.
            ViewData["columnFilterManifest"] = new JavaScriptSerializer().Serialize(customer.GetColumnFilterManifest());

    
            return View("list");
        }

        public JsonResult GetPage()
        {

            // Echoed unchanged in the response, and a missing value gives 0.
            int drawNumber = Convert.ToInt32(Request["draw"]);
            var customer = new Customer();

            CustomerGrid[] data = customer.Search(this);
            // recordsTotal and recordsFiltered both report the same stored total, and AllowGet
            // permits returning JSON to GET requests.
            return Json(new
            {
                data = data,
                recordsTotal = GetGridTotalRows(),
                recordsFiltered = GetGridTotalRows(),
                draw = drawNumber      
            }, "application/json", System.Text.Encoding.UTF8, JsonRequestBehavior.AllowGet);
            
        }


    }
}
