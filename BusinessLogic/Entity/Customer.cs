/*
 * Builds the customer grid. Search joins customers to their country into CustomerGrid rows and
 * stores the query in the inherited records field. It then adds a column filter and a search-text
 * filter for each column the controller sends, through EvaluateFilter. Finally ForgeGridData runs
 * the query. GetColumnFilterManifest separately describes the filter control to show for each
 * column. Within Search, records must be assigned before the filter loop, and every filter must be
 * added before ForgeGridData runs the query.
 */
using Common.Generic;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Data.Entity.SqlServer;
using System.Linq;
using Common.Entity.Customer;
using AccessLayer;
using Common;

namespace BusinessLogic.Entity
{
    public class Customer : Generic.Base<CustomerGrid>, Generic.ISearch<CustomerGrid>, Generic.IFilterGrid
    {
        /// <summary>
        /// Returns one page of grid rows for the controller's parameters. The work happens by
        /// changing the shared records query, not by building a local result as it goes.
        /// </summary>
        public CustomerGrid[] Search(IBaseController iBaseController)
        {
            var parameterCollector = iBaseController.GenerateGridParameterCollector();

            // The context stays open until ForgeGridData has run the deferred query, so it can
            // only be disposed after that call.
            var db = new AccessLayer.DataTableEntities();
            // The join is an inner join, so a customer whose countryId has no matching country row
            // never appears in the grid.
            records = db.customers
                        .Join(db.countries, cus => cus.countryId, coun => coun.countryId,
                        (cus, coun) => new CustomerGrid()
                            {
                                id =  cus.customerID,
                                idStr = SqlFunctions.StringConvert((double?)cus.customerID, 20, 0).Trim(),
                                company = cus.company,
                                accountNo = cus.accountNo,
                                contactPerson = cus.contactPerson,
                                phone = cus.phone,
                                fax = cus.fax,
                                email = cus.email,
                                city = cus.city,
                                region = cus.region,
                                country = coun.country1,
                                countryId = cus.countryId.Value,
                                balance = cus.balance.Value
                            });

            //========> Simplest form of filtering supply the filter string then supply the column name of review grid
            //========> here linqkit third party library is used and its PredicateBuilder class           
            genericSearchText = parameterCollector.searchText.Trim();

            // Each column's own text goes in searchColumnText, while genericSearchText stays the
            // same for the whole loop.
            foreach (ColumnParameterCollector column in parameterCollector.columnCollector)
            {
                //===========> don not try to clean, trim or convert case this if blank after cleaning since it is done in EvaluateFilter Method
                searchColumnText = column.columnSearchText.Trim();

                // A dataName without a case here gets no filter.
                switch (column.dataName)
                {
                    case "email":

                        // The texts are copied into anonymous objects so that each lambda holds
                        // that iteration's values. Capturing the searchColumnText field directly
                        // would read whatever it holds when the query finally runs, which is the
                        // last column's text.
                        var parameters = new
                        {
                            emailColumnText = searchColumnText,
                            emailGenericText = genericSearchText,
                        };

                        // The first lambda is the column's own condition, the second is the
                        // search-text condition, and the third selects the column's value.
                        EvaluateFilter(column, x => x.email.StartsWith(parameters.emailColumnText),
                                      x => x.email.StartsWith(parameters.emailGenericText), x => x.email);
                        break;

                    case "company":
                        // Each case uses its own distinct variable name, because all cases share
                        // one switch scope and cannot redeclare the same local.
                        var parameters1 = new
                        {
                            companyColumnText = searchColumnText,
                            companyGenericText = genericSearchText,
                        };
                        
                        // Like email, company uses prefix matching, which SQL can translate as a
                        // LIKE with a trailing wildcard.
                        EvaluateFilter(column, x => x.company.StartsWith(parameters1.companyColumnText),
                                      x => x.company.StartsWith(parameters1.companyGenericText), x => x.company);
                        break;

                    case "contactPerson":
                        var parameters2 = new
                        {
                            contactPersonColumnText = searchColumnText,
                            contactPersonGenericText = genericSearchText,
                        };
                        // This follows the same pattern as the email case.
                        EvaluateFilter(column, x => x.contactPerson.StartsWith(parameters2.contactPersonColumnText),
                                      x => x.contactPerson.StartsWith(parameters2.contactPersonGenericText), x => x.contactPerson);
                        break;

                    case "phone":
                        var parameters3 = new
                        {
                            phoneColumnText = searchColumnText,
                            phoneGenericText = genericSearchText,
                        };
                        // Phone numbers are matched as text prefixes, so the typed characters must
                        // match the stored formatting.
                        EvaluateFilter(column, x => x.phone.StartsWith(parameters3.phoneColumnText),
                                      x => x.phone.StartsWith(parameters3.phoneGenericText), x => x.phone);
                        break;

                    case "fax":
                        var parameters4 = new
                        {
                            faxColumnText = searchColumnText,
                            faxGenericText = genericSearchText,
                        };
                        // This follows the same pattern as the phone case.
                        EvaluateFilter(column, x => x.fax.StartsWith(parameters4.faxColumnText),
                                      x => x.fax.StartsWith(parameters4.faxGenericText), x => x.fax);
                        break;

                    case "city":
                        var parameters5 = new
                        {
                            cityColumnText = searchColumnText,
                            cityGenericText = genericSearchText,
                        };
                        // This follows the same pattern as the company case.
                        EvaluateFilter(column, x => x.city.StartsWith(parameters5.cityColumnText),
                                      x => x.city.StartsWith(parameters5.cityGenericText), x => x.city);
                        break;

                    case "region":
                        var parameters6 = new
                        {
                            regionColumnText = searchColumnText,
                            regionGenericText = genericSearchText,
                        };
                        // This follows the same pattern as the company case.
                        EvaluateFilter(column, x => x.region.StartsWith(parameters6.regionColumnText),
                                      x => x.region.StartsWith(parameters6.regionGenericText), x => x.region);
                        break;

                    case "country":
                        // The country column carries no column text here, because the column
                        // filter is built below from the selected id.
                        var parameters7 = new
                        {
                            countryGenericText = genericSearchText,
                        };

                        // The condition stays null when no country is chosen, and it is passed to
                        // EvaluateFilter as null.
                        System.Linq.Expressions.Expression<Func<CustomerGrid, bool>> columnCondition = null;
                        // The value "0" is treated the same as empty text, meaning no country is
                        // selected.
                        if (searchColumnText.Length != 0 && searchColumnText != "0") //====> check if column text is empty when user has entered the text 
                        {
                            // int.Parse throws a FormatException on any non-numeric text. For
                            // example, "5" becomes countryId == 5.
                            var countryParameters = new
                            {
                                countryId = int.Parse(searchColumnText)
                            };

                            columnCondition = x => x.countryId == countryParameters.countryId;
                        }

                        // The column filter compares by id, while the search-text filter matches
                        // the start of the country name.
                        EvaluateFilter(column, columnCondition, x => x.country.StartsWith
                                      (parameters7.countryGenericText), x => x.country);
                        break;

                    case "id":
                        var parameters8 = new
                        {
                            idColumnText = searchColumnText,
                            idGenericText = genericSearchText
                        };
                        // Prefix matching runs on idStr, the trimmed SQL string form of the id.
                        // For example, text "1" matches ids 1, 10 and 120, while the third lambda
                        // still uses the numeric id.
                        EvaluateFilter(column, x => x.idStr.StartsWith(parameters8.idColumnText),
                                    x => x.idStr.StartsWith(parameters8.idGenericText), x => x.id);
                        break;

                    case "balance":
                        // Balance gets a numeric comparison instead of a prefix match, and the
                        // column name string is passed along with the raw column text.
                        EvaluateNumericComparisonFilter<int>(column, searchColumnText, "balance",
                                                    x => x.balance);                        
                        break;
                }
            }

            // The result is built from the records query, keyed by id; the query has run once it returns.
            CustomerGrid[] result = ForgeGridData<double>(iBaseController, parameterCollector, x => x.id);
            // The context is disposed only after ForgeGridData has returned, because the rows were
            // read through it.
            db.Dispose();
            return result;
        }

        /// <summary>
        /// The list is created once per instance, and each call to GetColumnFilterManifest appends
        /// to it. Calling that method twice on one instance returns every entry twice.
        /// </summary>
        private List<ColumnFilterManifest> manifestList = new List<ColumnFilterManifest>();

        /// <summary>
        /// This Method is used  to add column control into a list for dynamic filtering
        /// </summary>
        /// <returns>List of column filter manifest used to display dynamic filtering control or form allong with 
        /// given value</returns>
        public List<ColumnFilterManifest> GetColumnFilterManifest()
        {
            // The ID filter is a numeric text box 4 wide with no second element, which suits the
            // prefix match on idStr.
            AddColumnControl("ID", null, FitlerType.NumericTextBox.ToString(), 4, 0);
            AddColumnControl("Company", null, FitlerType.AlphaNumericTextBox.ToString(), 20, 0);
            // The entries are added in this order and returned in the same order.
            AddColumnControl("accountNo", null, FitlerType.AlphaNumericTextBox.ToString(), 20, 0);
            AddColumnControl("Contact Person", null, FitlerType.AlphaNumericTextBox.ToString(), 20, 0);
            AddColumnControl("Phone", null, FitlerType.AlphaNumericTextBox.ToString(), 20, 0);
            AddColumnControl("Fax", null, FitlerType.AlphaNumericTextBox.ToString(), 20, 0);
            AddColumnControl("Email", null, FitlerType.AlphaNumericTextBox.ToString(), 20, 0);
            AddColumnControl("City", null, FitlerType.AlphaNumericTextBox.ToString(), 20, 0);
            AddColumnControl("Region", null, FitlerType.AlphaNumericTextBox.ToString(), 15, 0);
            // The dropdown's choices come from Country.GetAll and are stored as the entry's
            // filterData. The selected value reaches Search as the country column text, where it
            // is parsed as an id.
            Generic.IMasterData countryMasterData = new Country();
            AddColumnControl("Country", countryMasterData.GetAll(), FitlerType.DropdownList.ToString(), 100, 0);
            // NumericCompositeFitler is the only type that is given a second element width, which makes
            // room for a second control beside the value.
            AddColumnControl("Balance", null, FitlerType.NumericCompositeFitler.ToString(), 40, 4);
            // The instance's own list is returned, not a copy, so the caller sees any entries
            // added later.
            return manifestList;
        }

        /// <summary>
        /// This Method is used to add column control in a list of 
        /// manifestlist to provide dynamic filtering 
        /// </summary>
        private void AddColumnControl(string columnName, Object filterData, 
                                      string filterType, int firstElementWidth, 
                                      int secondElementWidth)
        {
            // Each call adds exactly one entry, taking every argument as given without checking
            // it.
            manifestList.Add(new ColumnFilterManifest()
            {
                columnName = columnName,
                filterData = filterData,
                filterType = filterType,
                firstElementWidth = firstElementWidth,
                secondElementWidth = secondElementWidth
            });
        }
    }
}
