namespace OBMERA.CF.SchemaEntities
{
    /// <summary>
    /// How the characters in search criteria should be evaluated.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(OBMERA.Core.NORSAVAN.Base.AB_EnumToDescriptionTypeConverter))]
    public enum SearchTypes
    {
        /// <summary>
        /// Search for all characters that "Contain" the search criteria in it, does not have to be exact.
        /// </summary>
        Contains,
        /// <summary>
        /// Matches the search criteria exactly, must be an exact match.
        /// </summary>
        Exact,
        /// <summary>
        /// Begins with search criteria word
        /// </summary>
        [System.ComponentModel.Description("Starts w/")]
        StartsWith,
        [System.ComponentModel.Description("Ends w/")]
        EndsWith,

        AB_CONTAINS = Contains,
        AB_EXACT = Exact,
        AB_START_WITH = StartsWith,
        AB_END_WITH = EndsWith,
        BeginsWith = StartsWith,
        Equal = Exact,
        Equals = Exact,
        Starting = StartsWith,
        StrictMatch = Exact,
        Wildcard = Contains
    }




}
