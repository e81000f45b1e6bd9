using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Forte {
    /// <summary>
    /// This class is used to create the Button Attributes attribute for the FORM.  This goes into the data-fc-button-attributes value.
    /// See the Forte Docs item on Forte Checkout Button Attributes for more details on what these should be
    /// </summary>
    public class AB_Forte_ButtonAttributes {
        public AB_Forte_AmountBase TotalAmt { get; set; }
        public string OrderNumber { get; set; }
        public bool IsProduction { get; set; }

        public CHECKOUT_METHOD? Method { get; set; }
        public CHECKOUT_ALLOWED_METHODS[] AllowedMethods { get; set; }
        public CHECKOUT_HASHMETHOD? HashMethod { get; set; }
        public bool? SaveToken { get; set; }
        public string CustomerToken { get; set; }
        public string PayMethodToken { get; set; }
        public bool? CollectShippingAddress { get; set; }
        public string EnteredBy { get; set; }
        public bool? Swipe { get; set; }
        public string ButtonText { get; set; }

        // Skipping schedule_end_date as FC only supports a single date for schedule_times properties for all users, and the other 2 parameters are better options.
        // You can submit either a schedule_times parameter (i.e. the number of times you’d like to charge the customer) OR a schedule_end_date parameter (i.e. an end date for this payment schedule).

        /// <summary>
        /// This is a structure to hold any additional data you would like. (See Appendix E for examples)
        /// </summary>
        public AB_Forte_XData Xdata { get; set; }

        /// <summary>
        ///  This allows for a group products, services or fees into line items.
        /// This allows you to store and categorize details for a transaction (i.e flower pot, geranium, 1, 10.00, 10.00)
        /// See <a href="https://developer.forte.net/docs/forte-checkout-product/order-details/" />
        /// </summary>
        public AB_Forte_LineItems LineItems { get; set; }

        public string BillingName { get; set; }
        public string BillingCompanyName { get; set; }
        public string BillingStreetLine1 { get; set; }
        public string BillingStreetLine2 { get; set; }
        public string BillingLocality { get; set; }
        public string BillingRegion { get; set; }
        public string BillingPostalCode { get; set; }
        public string BillingCountry { get; set; }
        public string BillingEmailAddress { get; set; }
        public string BillingPhoneNumber { get; set; }

        public string ShippingName { get; set; }
        public string ShippingCompanyName { get; set; }
        public string ShippingStreetLine1 { get; set; }
        public string ShippingStreetLine2 { get; set; }
        public string ShippingLocality { get; set; }
        public string ShippingRegion { get; set; }
        public string ShippingPostalCode { get; set; }
        public string ShippingCountry { get; set; }
        public string ShippingEmailAddress { get; set; }
        public string ShippingPhoneNumber { get; set; }

        public DateTime? ScheduleStartDate { get; set; }
        public CHECKOUT_SCHEDULE_FREQUENCY? ScheduleFreqency { get; set; }
        public int? ScheduleQuantity { get; set; }
        public bool? ScheduleContinuous { get; set; }

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr TotalAmtAttr = new AB_Forte_Attr("total_amount");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr BillingNameAttr = new AB_Forte_Attr("billing_name");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr BillingCompanyNameAttr = new AB_Forte_Attr("billing_company_name");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr BillingStreetLine1Attr = new AB_Forte_Attr("billing_street_line1");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr BillingStreetLine2Attr = new AB_Forte_Attr("billing_street_line2");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr BillingLocalityAttr = new AB_Forte_Attr("billing_locality");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr BillingRegionAttr = new AB_Forte_Attr("billing_region");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr BillingPostalCodeAttr = new AB_Forte_Attr("billing_postal_code");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr BillingCountryAttr = new AB_Forte_Attr("billing_country");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr BillingEmailAddressAttr = new AB_Forte_Attr("billing_email_address");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr BillingPhoneNumberAttr = new AB_Forte_Attr("billing_phone_number");
        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ShippingNameAttr = new AB_Forte_Attr("shipping_name");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ShippingCompanyNameAttr = new AB_Forte_Attr("shipping_company_name");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ShippingStreetLine1Attr = new AB_Forte_Attr("shipping_street_line1");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ShippingStreetLine2Attr = new AB_Forte_Attr("shipping_street_line2");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ShippingLocalityAttr = new AB_Forte_Attr("shipping_locality");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ShippingRegionAttr = new AB_Forte_Attr("shipping_region");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ShippingPostalCodeAttr = new AB_Forte_Attr("shipping_postal_code");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ShippingCountryAttr = new AB_Forte_Attr("shipping_country");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ShippingEmailAddressAttr = new AB_Forte_Attr("shipping_email_address");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ShippingPhoneNumberAttr = new AB_Forte_Attr("shipping_phone_number");


        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ScheduleStartDateAttr = new AB_Forte_Attr("schedule_start_date");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ScheduleFreqencyAttr = new AB_Forte_Attr("schedule_frequency");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ScheduleQuantityAttr = new AB_Forte_Attr("schedule_quantity");

        /// <summary>
        /// This is an object that can be used so that the order value cannot be changed.
        /// This also control how the value is displayed
        /// </summary>
        public AB_Forte_Attr ScheduleContinuousAttr = new AB_Forte_Attr("schedule_continuous");

        /// <summary>
        /// This class will take the Button Attributes in and allow for you to get the javascript string that will output
        /// all of the forte-checkout attributes called data-fc-button-attributes
        /// </summary>
        /// <param name="orderNumber">Each order needs a unquie order number, up to 64 characters.  If this is a subscription or limited storage token order
        /// then you will need to supply a client token for this order number each time you call for this order.  See Forte Checkout documentation</param>
        /// <param name="method">sale or store...See Forte Checkout documentation (defaults to sale)</param>
        /// <param name="isProduction">Set this true to show the Forte Checkout Form in production mode, otherwise, it will be in test mode</param>
        public AB_Forte_ButtonAttributes( string orderNumber, CHECKOUT_METHOD method = CHECKOUT_METHOD.sale, bool isProduction = false ) {
            OrderNumber = orderNumber;
            Method = method;
            IsProduction = isProduction;

            Xdata = new AB_Forte_XData();
            LineItems = new AB_Forte_LineItems();
        }

        public string ap_Attributes {
            get {
                var attributeParts = new List<string>();

                if( Method.HasValue )
                    attributeParts.Add(am_KV("method", Method.Value.ToString()));

                if( AllowedMethods != null && AllowedMethods.Any() )
                    attributeParts.Add(am_KV("allowed_methods", string.Join(",", AllowedMethods)));

                if( HashMethod.HasValue )
                    attributeParts.Add(am_KV("hash_method", HashMethod.Value.ToString()));

                attributeParts.Add(am_KV("version_number", "1.0"));

                if( TotalAmt != null )
                    attributeParts.Add(am_KV("total_amount", TotalAmt.ap_TotalAmt));
                attributeParts.Add(TotalAmtAttr.ap_Attributes);

                attributeParts.Add(am_KV("order_number", OrderNumber));

                if( SaveToken == true )
                    attributeParts.Add(am_KV("save_token", "true"));

                if( !string.IsNullOrWhiteSpace(CustomerToken) ) {
                    attributeParts.Add(am_KV("customer_token", CustomerToken));
                }

                if( !string.IsNullOrWhiteSpace(PayMethodToken) ) {
                    attributeParts.Add(am_KV("paymethod_token", PayMethodToken));
                }

                if( CollectShippingAddress == true )
                    attributeParts.Add(am_KV("collect_shipping_address", "true"));

                if( !string.IsNullOrWhiteSpace(EnteredBy) )
                    attributeParts.Add(am_KV("entered_by", EnteredBy));

                if( Swipe == true )
                    attributeParts.Add(am_KV("swipe", "true"));

                if( !string.IsNullOrWhiteSpace(ButtonText) )
                    attributeParts.Add(am_KV("button_text", ButtonText));

                attributeParts.Add(Xdata.ap_Attributes);
                attributeParts.Add(LineItems.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(BillingName) ) {
                    attributeParts.Add(am_KV("billing_name", BillingName));
                }
                attributeParts.Add(BillingNameAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(BillingCompanyName) ) {
                    attributeParts.Add(am_KV("billing_company_name", BillingCompanyName));
                }
                attributeParts.Add(BillingCompanyNameAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(BillingStreetLine1) ) {
                    attributeParts.Add(am_KV("billing_street_line1", BillingStreetLine1));
                }
                attributeParts.Add(BillingStreetLine1Attr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(BillingStreetLine2) ) {
                    attributeParts.Add(am_KV("billing_street_line2", BillingStreetLine2));
                }
                attributeParts.Add(BillingStreetLine2Attr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(BillingLocality) ) {
                    attributeParts.Add(am_KV("billing_locality", BillingLocality));
                }
                attributeParts.Add(BillingLocalityAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(BillingRegion) ) {
                    attributeParts.Add(am_KV("billing_region", BillingRegion));
                }
                attributeParts.Add(BillingRegionAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(BillingPostalCode) ) {
                    attributeParts.Add(am_KV("billing_postal_code", BillingPostalCode));
                }
                attributeParts.Add(BillingPostalCodeAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(BillingCountry) ) {
                    attributeParts.Add(am_KV("billing_country", BillingCountry));
                }
                attributeParts.Add(BillingCountryAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(BillingEmailAddress) ) {
                    attributeParts.Add(am_KV("billing_email_address", BillingEmailAddress));
                }
                attributeParts.Add(BillingEmailAddressAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(BillingPhoneNumber) ) {
                    attributeParts.Add(am_KV("billing_phone_number", BillingPhoneNumber));
                }
                attributeParts.Add(BillingPhoneNumberAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(ShippingName) ) {
                    attributeParts.Add(am_KV("shipping_name", ShippingName));
                }
                attributeParts.Add(ShippingNameAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(ShippingCompanyName) ) {
                    attributeParts.Add(am_KV("shipping_company_name", ShippingCompanyName));
                }
                attributeParts.Add(ShippingCompanyNameAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(ShippingStreetLine1) ) {
                    attributeParts.Add(am_KV("shipping_street_line1", ShippingStreetLine1));
                }
                attributeParts.Add(ShippingStreetLine1Attr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(ShippingStreetLine2) ) {
                    attributeParts.Add(am_KV("shipping_street_line2", ShippingStreetLine2));
                }
                attributeParts.Add(ShippingStreetLine2Attr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(ShippingLocality) ) {
                    attributeParts.Add(am_KV("shipping_locality", ShippingLocality));
                }
                attributeParts.Add(ShippingLocalityAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(ShippingRegion) ) {
                    attributeParts.Add(am_KV("shipping_region", ShippingRegion));
                }
                attributeParts.Add(ShippingRegionAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(ShippingPostalCode) ) {
                    attributeParts.Add(am_KV("shipping_postal_code", ShippingPostalCode));
                }
                attributeParts.Add(ShippingPostalCodeAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(ShippingCountry) ) {
                    attributeParts.Add(am_KV("shipping_country", ShippingCountry));
                }
                attributeParts.Add(ShippingCountryAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(ShippingEmailAddress) ) {
                    attributeParts.Add(am_KV("shipping_email_address", ShippingEmailAddress));
                }
                attributeParts.Add(ShippingEmailAddressAttr.ap_Attributes);

                if( !string.IsNullOrWhiteSpace(ShippingPhoneNumber) ) {
                    attributeParts.Add(am_KV("shipping_phone_number", ShippingPhoneNumber));
                }
                attributeParts.Add(ShippingPhoneNumberAttr.ap_Attributes);

                if( ScheduleStartDate.HasValue )
                    attributeParts.Add(am_KV("schedule_start_date", ScheduleStartDate.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)));
                attributeParts.Add(ScheduleStartDateAttr.ap_Attributes);

                if( ScheduleFreqency.HasValue ) {
                    if( ScheduleFreqency == CHECKOUT_SCHEDULE_FREQUENCY.once ) {
                        attributeParts.Add(am_KV("schedule_frequency", "0"));
                        attributeParts.Add(am_KV("schedule_quantity", "0"));
                    } else {
                        attributeParts.Add(am_KV("schedule_frequency", ScheduleFreqency.Value.ToString().Replace("_", "-")));
                    }
                }

                attributeParts.Add(ScheduleFreqencyAttr.ap_Attributes);

                if( ScheduleQuantity.HasValue && ScheduleFreqency != CHECKOUT_SCHEDULE_FREQUENCY.once )
                    attributeParts.Add(am_KV("schedule_quantity", ScheduleQuantity.Value.ToString()));
                attributeParts.Add(ScheduleQuantityAttr.ap_Attributes);

                if( ScheduleContinuous.HasValue && ScheduleContinuous == true )
                    attributeParts.Add(am_KV("schedule_continuous", "true"));
                attributeParts.Add(ScheduleContinuousAttr.ap_Attributes);



                return string.Join(" ", attributeParts);
            }
        }

        /// <summary>
        /// Converts the empty KV string into a single quoted version
        /// </summary>
        /// <param name="name">name of kv code</param>
        /// <param name="val">value of kv code</param>
        /// <returns>name='value' where value is HTML encoded for the quote</returns>
        static internal string am_KV( string name, string val ) {
            val = val.Replace("'", "&apos;");
            return name + "='" + val + "'";
        }
    }
}
