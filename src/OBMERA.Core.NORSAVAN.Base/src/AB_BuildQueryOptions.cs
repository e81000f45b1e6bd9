/*
 * Bit flags that tune how a query is built; every member after None is a distinct power of two
 * from 1 to 2^29, so options combine with | and are tested with &. For example,
 * UseEqualsOperatorForStrings | ExcludeNullValues is 1 + 1024 = 1025.
 */
using System;

namespace OBMERA.Core.NORSAVAN.Base
{
    [Flags]
    public enum AB_BuildQueryOptions
    {
        /// <summary>
        /// None is 0, the empty combination, so HasFlag(None) is true for any value.
        /// </summary>
        None = 0,
        UseEqualsOperatorForStrings = 1,

        AddAllColumnsInOrder = 2,
        AllFilters = 4,
        AllPrimaryKeys = 8,
        BuildQueryLikeIgnoreCase = 16,
        BypassCpHandling = 32,
        DefaultParams = 64,
        DoNotSetMandatoryWhereClauses = 128,
        ExcludeActiveFlag = 256,
        ExcludeNonModifiableRecords = 512,
        ExcludeNullValues = 1024,
        ExcludeOverrideOrderBy = 2048,
        ExcludeSortOrder = 4096,
        FullSelect = 8192,
        INCLUDE_ACTIVEFLAG_CLAUSE = 16384,
        IgnoreActiveFlag = 32768,
        IgnoreDefaultSortExpressions = 65536,
        IgnoreNullProperties = 131072,
        IncludeAllColumns = 262144,
        IncludeCommandTokens = 524288,
        IncludeWhereClause = 1048576,
        MandatoryFieldsOnly = 2097152,
        NoKeys = 4194304,
        NoPrimaryKey = 8388608,
        PopulatedPropertiesOnly = 16777216,
        QUERY_ALWAYS_CONTAINS = 33554432,
        SelectClause = 67108864,
        UseDefaultOrder = 134217728,
        UseLeadingPropertyColumns = 268435456,
        /// <summary>
        /// 2^29 is the highest bit used here; the type is int-backed, so only 2^30 and the sign bit
        /// remain free.
        /// </summary>
        excludeForeignKeys = 536870912,
    }
}
