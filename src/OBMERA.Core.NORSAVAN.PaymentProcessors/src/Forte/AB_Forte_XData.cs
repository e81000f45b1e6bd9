/*
 * Holds nine free-text xdata slots addressed by a 1-based index. It writes each non-blank slot as
 * xdata_N="value", with double quotes replaced by &quot;.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Forte {
    public class AB_Forte_XData {
        string[] xdata = new string[9];

        /// <summary>
        /// Set the value of an xdata
        /// </summary>
        /// <param name="index">Any nubmer from 1 to 9</param>
        /// <returns>value of the index</returns>
        public string this[ int index ] { get {
                // Index 1 maps to array slot 0; any index outside 1 to 9 throws on both get and
                // set.
                if( index >= 1 && index <= 9 )
                    return xdata[index - 1];
                throw new IndexOutOfRangeException("Index must be 1 to 9");
            }
            set {
                if( index >= 1 && index <= 9 )
                    xdata[index - 1] = value;
                else
                    throw new IndexOutOfRangeException("Index must be 1 to 9");
            }
        }

        public string ap_Attributes {
            get {
                var attrs = new List<string>();

                for( int idx = 1; idx <= 9; idx++ ) {
                    // Null, empty or whitespace slots are skipped, so with nothing set the result
                    // is an empty string.
                    if( !string.IsNullOrWhiteSpace(this[idx]) ) {
                        var data = this[idx].Replace("\"", "&quot;");
                        attrs.Add("xdata_" + idx + "=\"" + data + "\"");
                    }
                }

                return string.Join(" ", attrs);
            }
        }
    }
}
