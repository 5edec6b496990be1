/*
 * Tests the customer grid end to end: each test builds a CustomerController whose request carries
 * the values a DataTables grid sends, calls GetPage or Index, and checks the rows and counts
 * against the 29 seeded customers. The request is faked by overriding only the HttpRequestBase
 * indexer, so no live HttpRequest is needed. GetPage's result object is read by reflection, since
 * its type is not known here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Script.Serialization;
using Common.Entity.Customer;
using Common.Generic;
using DataTable.Controllers;
using Xunit;

namespace Tests
{
    // Runs the controller -> Customer -> Base -> EF -> PostgreSQL on the seed data of BusinessLogic/db.
    public class CustomerControllerTests
    {
        /// <summary>
        /// Column names in grid order; the position of a name here becomes its column number in the
        /// request keys and in order[0][column].
        /// </summary>
        private static readonly string[] dataNames =
            { "id", "company", "accountNo", "contactPerson", "phone", "fax", "email", "city", "region", "country", "balance" };

        // Request values as DataTables sends them; the HttpRequestBase indexer reads them without an HttpRequest.
        private class Request : HttpRequestBase
        {
            public readonly NameValueCollection Values = new NameValueCollection();
            /// <summary>
            /// Only the string indexer is overridden, so any other request member the controller
            /// reads throws NotImplementedException from HttpRequestBase.
            /// </summary>
            public override string this[string key] { get { return Values[key]; } }
        }

        private class Context : HttpContextBase
        {
            public readonly Request request = new Request();
            /// <summary>
            /// Hands the controller the fake request through its HttpContext.
            /// </summary>
            public override HttpRequestBase Request { get { return request; } }
        }

        /// <summary>
        /// Builds a request from the arguments, runs GetPage and returns the rows; when result is
        /// given it receives the whole result object, so a test can also read draw and the counts.
        /// </summary>
        private static CustomerGrid[] GetPage(string search = "", string orderData = null, string orderDir = "asc",
                                              int start = 0, int length = 50, string filterData = null, string filterText = "",
                                              Action<object> result = null)
        {
            object data = Controller(search, orderData, orderDir, start, length, filterData, filterText).GetPage().Data;
            result?.Invoke(data);
            return (CustomerGrid[])data.GetType().GetProperty("data").GetValue(data);
        }

        private static CustomerController Controller(string search, string orderData, string orderDir,
                                                     int start, int length, string filterData, string filterText)
        {
            var context = new Context();
            NameValueCollection values = context.request.Values;
            values["draw"] = "7";
            values["start"] = start.ToString();
            values["length"] = length.ToString();
            values["search[value]"] = search;
            for (int i = 0; i < dataNames.Length; i++)
            {
                values["columns[" + i + "][data]"] = dataNames[i];
                // Only the column named filterData gets filterText; every other column gets empty
                // search text.
                values["columns[" + i + "][search][value]"] = dataNames[i] == filterData ? filterText : "";
            }
            if (orderData != null)
            {
                // IndexOf gives -1 for an unknown name; the tests pass only names from dataNames.
                values["order[0][column]"] = Array.IndexOf(dataNames, orderData).ToString();
                values["order[0][dir]"] = orderDir;
            }
            var controller = new CustomerController();
            // Attaching the context makes the controller's Request return the fake request.
            controller.ControllerContext = new ControllerContext(context, new RouteData(), controller);
            return controller;
        }

        private static int[] Ids(CustomerGrid[] rows)
        {
            return rows.Select(row => row.id).ToArray();
        }

        private static object Member(object data, string name)
        {
            return data.GetType().GetProperty(name).GetValue(data);
        }

        [Fact]
        public void GetPageEchoesDrawAndPagesByIdByDefault()
        {
            object result = null;
            // Page two of five rows with no sort requested, so the default id order gives rows 6
            // to 10.
            CustomerGrid[] rows = GetPage(start: 5, length: 5, result: data => result = data);

            Assert.Equal(new[] { 6, 7, 8, 9, 10 }, Ids(rows));
            Assert.Equal(7, Member(result, "draw"));
            // With no search or filter, recordsTotal and recordsFiltered both equal all 29
            // customers.
            Assert.Equal(29, Member(result, "recordsTotal"));
            Assert.Equal(29, Member(result, "recordsFiltered"));
            CustomerGrid blondel = rows[1];
            // Checks the mapping of row id 7: idStr is the id as text, a null region stays null,
            // and the country name comes from countryId 5.
            Assert.Equal(new object[] { "7", "AC-1007", "88.60.15.32", "frederique@blondel.fr", null, "France", 5, 100 },
                         new object[] { blondel.idStr, blondel.accountNo, blondel.fax, blondel.email, blondel.region, blondel.country, blondel.countryId, blondel.balance });
        }

        [Fact]
        public void GetPageSortsByTheRequestedColumn()
        {
            Assert.Equal(new[] { 1, 2, 3 }, Ids(GetPage(orderData: "company", length: 3)));
            // Descending by company reverses the ascending order, so the ids come from the end.
            Assert.Equal(new[] { 29, 28, 27 }, Ids(GetPage(orderData: "company", orderDir: "desc", length: 3)));
            Assert.Equal(new[] { 25, 15, 4 }, Ids(GetPage(orderData: "balance", orderDir: "desc", length: 3)));
        }

        [Fact]
        public void EachColumnKeepsItsOwnIndexAndOnlyTheSortedOneADirection()
        {
            // No search or filter, sorted by phone descending; the cast reaches
            // GenerateGridParameterCollector through the interface.
            var columns = ((IBaseController)Controller("", "phone", "desc", 0, 50, null, "")).GenerateGridParameterCollector().columnCollector;
            Assert.Equal(Enumerable.Range(0, dataNames.Length), columns.Select(column => column.columnIndex));
            // Only the sorted column carries a direction.
            Assert.Equal(new[] { "phone" }, columns.Where(column => column.orderDirection == "desc").Select(column => column.dataName));
        }

        [Fact]
        public void GeneralSearchMatchesAnyColumnByPrefixAndJoinsTheColumnFilters()
        {
            object result = null;
            // Company "Berglunds snabbkop" and city "Berlin", whatever the case
            Assert.Equal(new[] { 1, 5 }, Ids(GetPage(search: "BER", result: data => result = data)));
            // recordsTotal follows the filtered count, here 2, not the table's 29.
            Assert.Equal(2, Member(result, "recordsTotal"));
            // The balance filter narrows the same search to id 1, so column filters and the
            // general search both apply.
            Assert.Equal(new[] { 1 }, Ids(GetPage(search: "ber", filterData: "balance", filterText: ">=1000")));
        }

        /// <summary>
        /// The id matches by prefix of its text, so 2 also finds 20 to 29; country filters by id;
        /// balance takes a comparator and a number, with spaces allowed between them.
        /// </summary>
        [Theory]
        [InlineData("city", "lon", "4,9,13,22,26")]
        [InlineData("email", "maria", "1,14")]
        [InlineData("id", "2", "2,20,21,22,23,24,25,26,27,28,29")]
        [InlineData("country", "4", "5,14")]
        [InlineData("balance", "=1000", "24,28,29")]
        [InlineData("balance", "<= 100", "3,7,10,27")]
        [InlineData("balance", ">5400", "15,25")]
        public void ColumnFilterNarrowsTheRows(string dataName, string filterText, string expectedIds)
        {
            Assert.Equal(expectedIds, string.Join(",", Ids(GetPage(filterData: dataName, filterText: filterText))));
        }

        /// <summary>
        /// A country of 0, a comparator with no number, or a number with no comparator all leave
        /// the 29 rows unfiltered.
        /// </summary>
        [Theory]
        [InlineData("country", "0")]
        [InlineData("balance", ">=")]
        [InlineData("balance", "100")]
        public void BlankOrIncompleteFilterKeepsAllRows(string dataName, string filterText)
        {
            object result = null;
            GetPage(filterData: dataName, filterText: filterText, result: data => result = data);
            Assert.Equal(29, Member(result, "recordsTotal"));
        }

        [Fact]
        public void CountryFilterThatIsNotANumberThrows()
        {
            // The country filter text is converted to a number, so a country name raises
            // FormatException.
            Assert.Throws<FormatException>(() => GetPage(filterData: "country", filterText: "Germany"));
        }

        [Fact]
        public void IndexListsTheColumnFiltersWithTheCountries()
        {
            // Index runs without a request context; its view data holds the column filter settings
            // as JSON text.
            var view = (ViewResult)new CustomerController().Index();
            var manifest = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>((string)view.ViewData["columnFilterManifest"]);

            Assert.Equal("list", view.ViewName);
            Assert.Equal(11, manifest.Count);
            // Column 9, country, is a dropdown listing each country's id as value and its name as
            // text.
            Assert.Equal("DropdownList", manifest[9]["filterType"]);
            var countries = ((ArrayList)manifest[9]["filterData"]).Cast<Dictionary<string, object>>();
            Assert.Equal("1 Germany,2 Mexico,3 UK,4 Sweden,5 France,6 Poland", string.Join(",", countries.Select(c => c["value"] + " " + c["text"])));
            // Balance, the last column, uses the filter type whose text Base parses as a
            // comparator and a number.
            Assert.Equal("NumericCompositeFitler", manifest[10]["filterType"]);
        }
    }
}
