using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Common.Generic;
using LinqKit;

namespace BusinessLogic.Generic
{
    /// <summary>
    /// Builds one grid query out of the column filters, the general search and the requested sort,
    /// and runs it for one page.
    /// </summary>
    public class Base<T>
    {
        protected IQueryable<T> records;
        protected string genericSearchText;
        protected string searchColumnText;

        private ExpressionStarter<T> genericPredicate = PredicateBuilder.New<T>(false);
        private Func<IQueryable<T>, IOrderedQueryable<T>> requestedOrder;

        // The comparators of the NumericCompositeFitler control, written before the number: ">=100"
        private static readonly Regex numericComparison = new Regex(@"^\s*([<>]=?|=)\s*([^\s<>=]+)\s*$");
        private static readonly Dictionary<string, Func<Expression, Expression, BinaryExpression>> comparators =
            new Dictionary<string, Func<Expression, Expression, BinaryExpression>>
            {
                { "=", Expression.Equal }, { "<", Expression.LessThan }, { ">", Expression.GreaterThan },
                { "<=", Expression.LessThanOrEqual }, { ">=", Expression.GreaterThanOrEqual }
            };

        /// <summary>
        /// Narrows the records by the column condition when the column has search text, adds the
        /// general condition to the general search, and sorts by the order key when the request
        /// sorts by this column.
        /// </summary>
        protected void EvaluateFilter<TKey>(ColumnParameterCollector column,
                                            Expression<Func<T, bool>> columnCondition,
                                            Expression<Func<T, bool>> genericCondition,
                                            Expression<Func<T, TKey>> orderKey)
        {
            if (!string.IsNullOrWhiteSpace(searchColumnText) && columnCondition != null)
            {
                records = records.Where(columnCondition);
            }
            if (!string.IsNullOrWhiteSpace(genericSearchText))
            {
                genericPredicate = genericPredicate.Or(genericCondition);
            }
            EvaluateOrder(column, orderKey);
        }

        /// <summary>
        /// Filters the property named propertyName by a comparator and a number such as ">=100";
        /// blank or incomplete text filters nothing. The selector sorts the column.
        /// </summary>
        protected void EvaluateNumericComparisonFilter<TNumeric>(ColumnParameterCollector column, string filterText,
                                                                 string propertyName, Expression<Func<T, TNumeric>> selector)
        {
            Match comparison = numericComparison.Match(filterText ?? "");
            if (comparison.Success)
            {
                var parameters = new
                {
                    number = (TNumeric)Convert.ChangeType(comparison.Groups[2].Value, typeof(TNumeric), CultureInfo.InvariantCulture)
                };
                ParameterExpression x = Expression.Parameter(typeof(T), "x");
                BinaryExpression condition = comparators[comparison.Groups[1].Value](Expression.Property(x, propertyName),
                                                      Expression.Property(Expression.Constant(parameters), "number"));
                records = records.Where(Expression.Lambda<Func<T, bool>>(condition, x));
            }
            EvaluateOrder(column, selector);
        }

        private void EvaluateOrder<TKey>(ColumnParameterCollector column, Expression<Func<T, TKey>> orderKey)
        {
            if (column.orderDirection == "asc")
            {
                requestedOrder = query => query.OrderBy(orderKey);
            }
            else if (column.orderDirection == "desc")
            {
                requestedOrder = query => query.OrderByDescending(orderKey);
            }
        }

        /// <summary>
        /// Applies the general search, stores the filtered row count in the controller, sorts by the
        /// requested column or else by the default key, and returns the requested page.
        /// </summary>
        protected T[] ForgeGridData<TKey>(IBaseController iBaseController, GridParameterCollector parameterCollector,
                                          Expression<Func<T, TKey>> defaultKey)
        {
            if (!string.IsNullOrWhiteSpace(genericSearchText))
            {
                records = records.Where(genericPredicate);
            }
            iBaseController.SetGridTotalRows(records.Count());
            IOrderedQueryable<T> ordered = requestedOrder != null ? requestedOrder(records) : records.OrderBy(defaultKey);
            return ordered.Skip(parameterCollector.start).Take(parameterCollector.length).ToArray();
        }
    }
}
