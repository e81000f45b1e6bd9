/*
 * Builds one per-field flag attribute, such as total_amount_attr='edit,required', from three
 * booleans that are always written in the order edit, required, hide.
 */
using System.Collections.Generic;
using System.Linq;

namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Forte {
    public class AB_Forte_Attr {
        string ap_ParameterName;

        public bool CanEdit { get; set; }
        public bool IsRequired { get; set; }
        public bool IsHidden { get; set; }

        public AB_Forte_Attr( string parameterName ) {
            ap_ParameterName = parameterName;
        }

        public string ap_Attributes {
            get {
                var attrs = new List<string>();

                if( CanEdit ) attrs.Add("edit");
                if( IsRequired ) attrs.Add("required");
                if( IsHidden ) attrs.Add("hide");

                // With no flag set this returns an empty string rather than a bare name_attr=''.
                if( !attrs.Any() ) return "";

                return ap_ParameterName + "_attr='" + string.Join(",", attrs) + "'";
            }
        }
    }
}
