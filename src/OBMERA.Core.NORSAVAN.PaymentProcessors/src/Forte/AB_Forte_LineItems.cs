using System.Collections.Generic;
using System.Linq;

namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Forte {
    /// <summary>
    /// the data-line-item fields are for whenever you have products, services or fees.
    /// This allows for display and storage of details for a transaction (i.e flower pot, geranium, 1, 10.00, 10.00)
    /// It would be useful for merchants to set this up if you’re taking donations so you can categorize and summarize
    /// what they’re on their keyed batches or in their terminal/virtual terminal for accounting purposes.
    /// 
    /// It would be useful for merchants to set this up if you’re taking donations so you can categorize and summarize
    /// what they’re on their keyed batches or in their terminal/virtual terminal for accounting purposes.
    /// 
    ///  See <a href="https://developer.forte.net/docs/forte-checkout-product/order-details/" />
    /// </summary>
    public class AB_Forte_LineItems {
        public List<string> Headers { get; private set; }
        public List<List<string>> LineItems { get; private set; }

        public AB_Forte_LineItems() {
            Headers = new List<string>();
            LineItems = new List<List<string>>();
        }

        public void AddLine( List<string> values ) {
            if( LineItems.Count >= 100 )
                throw new System.IndexOutOfRangeException("Can't have more than 100 line itmes");
            LineItems.Add(values);
        }

        public string ap_Attributes {
            get {
                var attrs = new List<string>();
                // until FC v2.1 these are set to named, numbered text items:
                // data-line-item-header="Model, SKU, Inventory"
                // data-line-item-1="White, ModelNumber123, 10"
                // data-line-item-2="White, ModelNumber123, 10" data-line-item-3="White, ModelNumber123, 10"
                // As of FC v2.1, the line item numbers do not have to be consecutive. FC v2.1 also no longer limits you to 15 line items.
                // Now there’s a total “byte” limit of 64k on the entire submit FORM’s data-fc- attributes. Additionally, there’s a
                // maximum limit of 100 on the total number of data-line-item objects (data-line-item-header is not included in the 100).
                // Additional restriction, due to the current fixed-width rendering of the FC payment web form, each data-line-item:
                // Max of 25 characters per data-line-item header
                // Max of 32 characters per data-line-item body value
                attrs.Add("line_item_header=\"" + string.Join(", ", Headers.Select(s => s.Replace("\"", "&quot;"))) + "\"");

                int i = 1;
                foreach( var line in LineItems ) {
                    attrs.Add("line_item_" + i + "=\"" + string.Join(", ", line.Select(s => s.Replace("\"", "&quot;"))) + "\"");
                    i++;
                }

                return string.Join(" ", attrs);
            }
        }
    }
}
