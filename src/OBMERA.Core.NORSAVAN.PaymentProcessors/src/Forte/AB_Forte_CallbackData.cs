/*
 * Deserializes the JSON that Forte Checkout returns after a transaction into a flat record whose
 * property names match the JSON keys. It converts utc_time into DateTime values only when they are
 * read. Every field is text or a nullable Guid, so a missing key leaves null.
 */
using System;

namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Forte {
    public class AB_Forte_CallbackData {
        public static AB_Forte_CallbackData Parse( string json ) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AB_Forte_CallbackData>(json);
        }

        /// <summary>
        /// Serializes every public property, including the computed UtcTime and LocalTime, so the
        /// output has keys that the parsed input did not have.
        /// </summary>
        public override string ToString() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public DateTime? UtcTime {
            get {
                long time;
                // The digits are read as DateTime ticks (100-nanosecond units). Non-numeric or
                // null text gives null, while a number outside DateTime's tick range makes the
                // constructor throw.
                if( long.TryParse(utc_time, out time) )
                    return new DateTime((long)time, DateTimeKind.Utc);
                return null;
            }
        }

        public DateTime? LocalTime {
            get {
                var utc = UtcTime;
                if( utc.HasValue )
                    return utc.Value.ToLocalTime();
                return null;
            }
        }

        public string msg { get; set; }
        public string signature { get; set; }
        public string subtotal_amount { get; set; }
        public string service_fee_amount { get; set; }
        public string total_amount { get; set; }
        public string version_number { get; set; }
        public string method { get; set; }
        public string @event { get; set; }
        public Guid? trace_number { get; set; }
        public string order_number { get; set; }
        public string utc_time { get; set; }
        public string authorization_code { get; set; }
        public string paymethod_token { get; set; }
        public string customer_token { get; set; }
        public string response_code { get; set; }
        public string response_description { get; set; }
        public Guid? request_id { get; set; }
        public string hash_method { get; set; }
        public string method_used { get; set; }
        public string last_4 { get; set; }
        public string expire_month { get; set; }
        public string expire_year { get; set; }
        public string xdata_1 { get; set; }
        public string xdata_2 { get; set; }
        public string xdata_3 { get; set; }
        public string xdata_4 { get; set; }
        public string xdata_5 { get; set; }
        public string xdata_6 { get; set; }
        public string xdata_7 { get; set; }
        public string xdata_8 { get; set; }
        public string xdata_9 { get; set; }
    }
}
