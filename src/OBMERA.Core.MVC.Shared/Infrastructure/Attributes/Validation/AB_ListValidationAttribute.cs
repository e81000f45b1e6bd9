using System;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Validation
{
    [Obsolete("Use OBMERA.Core.NORSAVAN.ValidationAttributes.AB_ListValidationAttribute instead")]
    public class AB_ListValidationAttribute : OBMERA.Core.NORSAVAN.ValidationAttributes.AB_ListValidationAttribute
    {
        /// <summary>Initializes a new instance of the <see cref="AB_ListValidationAttribute"/> class.
        /// 	<paramref name="inErrorWhen"/> TRUE or FALSE as to how to apply the error check -- 
        /// 		In a List check, TRUE or FALSE would be INVALID or VALID criteria for any member in the list </summary>
        /// <param name="listErrorMessageFormatString">ErrorMessageFormat would be something like: "'{0}' Value '{1}' can only be one of {2}" ... 
        /// 
        ///			Where, for instance: "Note that '{0}' (Name of a property) Value '{1}' (The value of the property) can only be one of {2} (The joined comma-delimited list would follow).</param>
        /// <param name="listValues">The list of values that the property may ONLY equal.
        /// <para>    Examples:</para>
        /// <para>    (1) A color cannot be Blue, Red or Green;</para>
        /// 
        /// 				EXAMPLE INSTANTIATION:
        /// 					new AB_ListValidationAttribute( AB_InErrorWhen.ValueIsFoundInList, "ErrorMessageFormat", new string[] { "Blue", "Red", Green" }) 
        /// <para>    (2) A color must be Blue, Red or Green. A color not being Blue, being Red but not being Green, or being any other reference loses -- like being 'Brown';</para>
        /// 
        /// 				EXAMPLE INSTANTIATION:
        /// 					new AB_ListValidationAttribute( AB_InErrorWhen.ValueIsNotFoundInList, "ErrorMessageFormat", new string[] { "Blue", "Red", Green" }) 
        /// </param>
        public AB_ListValidationAttribute(NORSAVAN.Base.AB_InErrorWhen inErrorWhen, string listErrorMessageFormatString, params object[] listValues) : base(inErrorWhen, listErrorMessageFormatString, listValues)
        { }
    }
}
