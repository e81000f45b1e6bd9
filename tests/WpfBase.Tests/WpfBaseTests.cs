using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.QueryBuilder;
using Xunit;

namespace WpfBase.Tests
{
    /// <summary>
    /// A small entity written the way the generated entities are.
    /// </summary>
    [DataContract]
    public class TestCustomerEntity : AB_BusinessObjectEntityBase
    {
        public static AB_PropertyMetadata<string> CodeProperty = am_CreatePropertyMetaData<string>(nameof(Code), "Code");
        public static AB_PropertyMetadata<decimal?> BalanceProperty = am_CreatePropertyMetaData<decimal?>(nameof(Balance), "Balance");
        private static AB_EntityInfo _EntityInfo;
        public override AB_EntityInfo ap_EntityInfo => _EntityInfo;
        static TestCustomerEntity()
        {
            am_GetPropertyInfo(typeof(TestCustomerEntity), null, null, null, null, out _EntityInfo);
        }

        [AB_CharacterCasing(AB_CharacterCases.Upper), DataMember]
        public string Code { get => am_GetPropertyValue(CodeProperty); set => am_SetPropertyValue(CodeProperty, value); }

        [DataMember]
        public decimal? Balance { get => am_GetPropertyValue(BalanceProperty); set => am_SetPropertyValue(BalanceProperty, value); }
    }

    /// <summary>
    /// The logic under the WPF screens of OBMERA.Core.WPF.Base that runs without a window.
    /// </summary>
    public class WpfBaseTests
    {
        private static AB_FilterEntity _Filter(string conjunction, string field, string comparison, string value, int leftParen = 0, int rightParen = 0)
        {
            return new AB_FilterEntity
            {
                Module = new TestCustomerEntity(), Opperator = conjunction, FirstField = field, Comparison = comparison,
                SecondField = value, LeftParen = leftParen, RightParen = rightParen
            };
        }

        // The query builder window's search controller (internal) turns its filter and sort rows into an AB_Query.
        private static AB_Query _BuildQuery(List<AB_FilterEntity> filters, List<AB_SortEntity> sorts)
        {
            Type controllerType = typeof(AB_FilterEntity).Assembly.GetType("OBMERA.Core.WPF.Base.QueryBuilder.AB_SearchController", true);
            object controller = Activator.CreateInstance(controllerType);
            return (AB_Query)controllerType.GetMethod("am_GetQuery").Invoke(controller, new object[] { filters, sorts });
        }

        [Fact]
        public void QueryBuilder_FilterRows_GroupLeftToRight_AndComparisonsBecomeSql()
        {
            // Name starts with "AB" and balance > 100 or code = "X": the rows are grouped from the left,
            // ((first and second) or third); a row without a value is left out.
            AB_Query query = _BuildQuery(new List<AB_FilterEntity>
            {
                _Filter(null, "Name", "Starts With", "AB"),
                _Filter("and", "Balance", "Greater Than", "100"),
                _Filter("and", "City", "Equals", null),
                _Filter("or", "Code", "Equals", "X"),
            }, new List<AB_SortEntity> { new AB_SortEntity { SortField = "Name", SortOrder = Sequence.Descending }, new AB_SortEntity() });

            Assert.Equal(SqlOpperation.SELECT, query.ap_Operation);
            AB_QueryWhereClause root = Assert.Single(query.ap_WhereClauses).ap_WhereList[0];
            Assert.Equal("or", root.ap_Operator);
            Assert.Equal(2, root.ap_WhereList.Count);
            AB_QueryWhereClause and = root.ap_WhereList[0];
            Assert.Equal("and", and.ap_Operator);
            Assert.Equal("TestCustomerEntity.Name", and.ap_WhereList[0].ap_Field);
            Assert.Equal("LIKE", and.ap_WhereList[0].ap_Operator);
            Assert.Equal("AB%", and.ap_WhereList[0].ap_Value);
            Assert.Equal(">", and.ap_WhereList[1].ap_Operator);
            Assert.Equal("TestCustomerEntity.Code", root.ap_WhereList[1].ap_Field);
            Assert.Equal("=", root.ap_WhereList[1].ap_Operator);

            AB_QueryOrderBy orderBy = Assert.Single(query.ap_OrderBys);
            Assert.Equal("Name", orderBy.Field);
            Assert.Equal(Sequence.Descending, orderBy.Order);
        }

        [Fact]
        public void QueryBuilder_Parentheses_GroupTheirRowsFirst()
        {
            // Name contains "a" or (code = "X" and balance <= 5); the left parenthesis list holds negative counts.
            AB_Query query = _BuildQuery(new List<AB_FilterEntity>
            {
                _Filter(null, "Name", "Contains", "a"),
                _Filter("or", "Code", "Equals", "X", leftParen: -1),
                _Filter("and", "Balance", "Less Than or Equal To", "5", rightParen: 1),
            }, null);

            AB_QueryWhereClause root = query.ap_WhereClauses[0].ap_WhereList[0];
            Assert.Equal("or", root.ap_Operator);
            Assert.Equal("%a%", root.ap_WhereList[0].ap_Value);
            AB_QueryWhereClause group = root.ap_WhereList[1];
            Assert.Equal("and", group.ap_Operator);
            Assert.Equal(new[] { "=", "<=" }, new[] { group.ap_WhereList[0].ap_Operator, group.ap_WhereList[1].ap_Operator });
        }

        [Fact]
        public void QueryBuilder_ParenthesisClosedOnARowWithoutAField_KeepsTheGroupedRow()
        {
            // The window's balance check counts the second row's ")" although the row has no field and is left out.
            AB_Query query = _BuildQuery(new List<AB_FilterEntity>
            {
                _Filter(null, "Name", "Contains", "a", leftParen: -1),
                _Filter("and", null, null, null, rightParen: 1),
            }, null);

            AB_QueryWhereClause root = query.ap_WhereClauses[0].ap_WhereList[0];
            Assert.Equal("TestCustomerEntity.Name", root.ap_Field);
            Assert.Equal("%a%", root.ap_Value);
        }

        [Fact]
        public void GridPaste_CleansNumbersAndAppliesTheColumnsCharacterCasing()
        {
            // Accounting text pasted into a number column: spaces, % and $ go, (n) becomes -n.
            Assert.Equal("-1250.50", AB_GridCopyPasteHelper.am_CleanDataBeforePaste("$ (1 250.50)", TestCustomerEntity.BalanceProperty));
            Assert.Equal("12", AB_GridCopyPasteHelper.am_CleanDataBeforePaste("12 %", TestCustomerEntity.BalanceProperty));
            Assert.Null(AB_GridCopyPasteHelper.am_CleanDataBeforePaste(null, TestCustomerEntity.BalanceProperty));
            // A text column keeps its text, cased as the property's AB_CharacterCasing says.
            Assert.Equal("AB 12", AB_GridCopyPasteHelper.am_CleanDataBeforePaste("ab 12", TestCustomerEntity.CodeProperty));
        }

        [Fact]
        public void ResultsFilter_WithNoFilterText_ReturnsEveryItemUnfiltered()
        {
            // The filter box asked to filter with no text (null) gives back every item, not filtered.
            var items = new System.Collections.ArrayList { new TestCustomerEntity { Code = "A" }, new TestCustomerEntity { Code = "B" } };
            AB_FilterReturnArgs result = new AB_DataPresenterFilter().am_FilterResults(new AB_FilterInputArgs
            {
                Items = items, Columns = new Dictionary<string, string> { { "Code", "Code" } }, FilterText = null
            });

            Assert.False(result.IsFiltered);
            Assert.Equal(2, result.Items.Count);
        }
    }
}
