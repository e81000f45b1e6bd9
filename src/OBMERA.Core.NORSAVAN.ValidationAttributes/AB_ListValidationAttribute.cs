namespace OBMERA.Core.NORSAVAN.ValidationAttributes
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;
    using System.Collections;

    #endregion

    /// <summary>
    /// Create a list of allowed values for the corresponding property, scalar only
    /// Use this attribute to lock down the values of a property to a small list of allowed values
    /// for example, dispersal delivery type could be restricted to the values of: "WIRE", "CHECK", "A", etc.
    /// Similarly, you could restrict the domain of a integer type property to the values 1, 2, 3 for example
    /// </summary>
    /// <remarks>
    /// <para>
    /// This attribute is intended for scalar properties to enforce a list of allowed values, post in error messaging for
    /// any value not in the list
    /// </para>
    /// <para>
    /// This attribute can be used both for server-side Validation and Client-side Validation
    /// </para>
    /// </remarks>
    [Obsolete("Use OBMERA.Core.NORSAVAN.Base.AB_ValidateList for both WPF and MVC functionality")]
    public class AB_ListValidationAttribute : ValidationAttribute, IClientValidatable
    {
        /// <summary>
        /// Flag for either returning a true if the value is found in the list or returning
        /// a true when the value is not found in the list
        /// </summary>
        public Base.AB_InErrorWhen ap_InErrorWhen { get; private set; }

        /// <summary>
        /// The allowed string values of the property
        /// </summary>
        public IComparable[] ap_Values { get; private set; }

        /// <summary>
        /// The error message which is customized to produce a string indicating which of the
        /// list of values was omitted from the allowable values
        /// </summary>
        public string ap_ListErrorMessageFormatString { get; private set; }

        /// <summary>
        /// Optional flag indicating whether the property's value checking should be case-sensitive, default is true
        /// </summary>
        public bool ap_IsCaseSensitive { get; set; }

        /// <summary>
        /// Optional flag indicating whether to allow null, blank or zero'ed values of the property, default is false
        /// </summary>
        public bool ap_AllowNullBlankOrZeroValue { get; set; }

        /// <summary>
        /// Constructor for the List Validation Attribute allowing the specification of a limited
        /// set of valid values for the property
        /// </summary>
        /// <example>
        /// For a decedent's resident state code where the value of Wisconsin ("WI") would select their processing from a custom
        /// state-specific state death certificate parsing code:
        /// <code>
        /// [AB_ListValidation(AB_InErrorWhen.IsInList, "Resident state must be one of the following states: {0}." , "WI")]
        /// public string ap_ResidentState;
        /// </code>
        /// For a numeric property, such as the domain of {1, 2, 3} one could specify this as:
        /// <code>
        /// [AB_ListValidation(AB_InErrorWhen.IsInList, "Resident state code must be one of the following states: {0}." , 1, 2, 3)]
        /// public int ap_SomeBusinessImpactingNumericPropertyValue; // { 1=MGMT Review, 2=STATE Review, 3=FBI Review }
        /// </code>
        /// </example>
        /// <param name="inErrorWhen">An enum value of AB_InErrorWhen.IsInList or AB_InErrorWhen.IsNotInList</param>
        /// <param name="listErrorMessageFormatString">The string format to use for producing the list error message,
        /// the {0} parameter receives the comma-separated list of values
        /// </param>
        /// <param name="listValues">A param list of the items of the list</param>
        public AB_ListValidationAttribute(Base.AB_InErrorWhen inErrorWhen, string listErrorMessageFormatString, params object[] listValues)
        {
            if (listValues == null || listValues.Length == 0)
                throw new Exception("ListValidationAttribute: The list values must not be null and must contain at least one value");
            var theType = listValues.First().GetType();
            if (listValues.Any( v => ( v as IComparable ) == null || v.GetType() != theType ) )
                throw new Exception("AB_ListValidationAttribute: The elements within the list of values must all be of the same type which implements IComparable");
            this.ap_InErrorWhen = inErrorWhen;
            this.ap_Values = listValues.Cast<IComparable>().ToArray();
            this.ap_ListErrorMessageFormatString = listErrorMessageFormatString;
            this.ap_IsCaseSensitive = true;
            this.ap_AllowNullBlankOrZeroValue = false;
        }

        /// <summary>
        /// Server-side Validation method on the property that this attribute decorates
        /// </summary>
        /// <param name="value">The value of the decorated property</param>
        /// <returns>Whether the value passes the list check</returns>
        public override bool IsValid(object value)
        {
            if ((value as IComparable) == null) return this.ap_AllowNullBlankOrZeroValue && value == null;
            if ( this.ap_AllowNullBlankOrZeroValue )
            {
                if ( value == null || String.IsNullOrWhiteSpace( value.ToString() ) )
                    return true;
                if ( value.GetType().IsValueType && value.Equals( Activator.CreateInstance( value.GetType() ) ) )
                    return true;
            }
            var isListed = (this.ap_IsCaseSensitive || !(value is string))
                ? this.ap_Values.Contains(value)
                : this.ap_Values.Any(v => String.Equals(v as string, (string)value, StringComparison.OrdinalIgnoreCase));
            switch (this.ap_InErrorWhen)
            {
                case Base.AB_InErrorWhen.IsInList: return isListed;
                case Base.AB_InErrorWhen.IsNotInList: return !isListed;
                default: throw new Exception("ListValidationAttribute: unrecognized value for ap_InErrorWhen: " + this.ap_InErrorWhen );
            }
        }
        
        #region Other IClientValidatable methods

        /// <summary>
        /// Client-side Validation method to prefix required and emit a regex prefix pattern
        /// supported by JQuery validation to yield warnings on the decorated property
        /// which occur in either the present tense, the value must be in the list,
        /// or the value must not be in the list
        /// </summary>
        /// <remarks>
        /// An example of a present tense list value checking for the value of this.ap_State denoting
        /// permitted states for WX, XL, XR or XT is notated as:
        /// <code>
        /// [AB_ListValidationAttribute(AB_InErrorWhen.IsInList, "State must be one of the following states: {0}.  ", "WX", "XL", "XR","XT")]
        /// public string ap_State { get; set; } 
        /// </code>
        /// <para>An example of an inverted-tense value checking that the ap_State property must not be one of the
        /// listed three values:</para>
        /// <code>
        /// [AB_ListValidationAttribute(AB_InErrorWhen.IsNotInList, "State must not be one of the following states: {0}.  ", "WX", "XL", "XR")]
        /// public string ap_State { get; set; }
        /// </code>
        /// </remarks>
        /// <param name="metadata">Metadata with information about the property</param>
        /// <param name="context">The context object</param>
        /// <returns>The JavaScript validation rules</returns>
        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            var rules = new List<ModelClientValidationRule>();
            if (!this.ap_AllowNullBlankOrZeroValue )
            {
                rules.Add(new ModelClientValidationRequiredRule(FormatErrorMessage(metadata.GetDisplayName())));
            }
            var inListPattern = "^(?:" + String.Join("|", this.ap_Values.Select(v => v.ToString())) + ")$";
            var notInListPattern = "^(?!(?:" + String.Join("|", this.ap_Values.Select(v => v.ToString())) + ")$).*";
            if (!this.ap_IsCaseSensitive)
            {
                inListPattern = CaseInsensitivePattern(inListPattern);
                notInListPattern = CaseInsensitivePattern(notInListPattern);
            }
            var mvcClientErrorMessage = String.Format(this.ap_ListErrorMessageFormatString, String.Join(", ", this.ap_Values.Select(v => v.ToString())));
            switch (this.ap_InErrorWhen)
            {
                case Base.AB_InErrorWhen.IsInList:
                    rules.Add( new ModelClientValidationRegexRule( mvcClientErrorMessage, inListPattern ) );
                    break;
                case Base.AB_InErrorWhen.IsNotInList:
                    rules.Add( new ModelClientValidationRegexRule(mvcClientErrorMessage, notInListPattern ) );
                    break;
                default:
                    throw new Exception("ListValidationAttribute: unrecognized value for ap_InErrorWhen: " + this.ap_InErrorWhen);
            }
            return rules;
        }

        /// <summary>
        /// Expands each letter of the pattern into a character class holding both its lower and upper case forms
        /// </summary>
        private static string CaseInsensitivePattern(string pattern)
        {
            return String.Concat(pattern.Select(c => Char.ToLowerInvariant(c) != Char.ToUpperInvariant(c)
                ? "[" + Char.ToLowerInvariant(c) + Char.ToUpperInvariant(c) + "]"
                : c.ToString()));
        }

        #endregion
    }
}
