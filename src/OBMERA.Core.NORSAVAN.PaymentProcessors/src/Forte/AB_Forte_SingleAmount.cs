/*
 * Wraps one amount with current-culture ToString; a null amount gives an empty total.
 */
namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Forte {
    public class AB_Forte_SingleAmount : AB_Forte_AmountBase {
        public AB_Forte_SingleAmount(decimal? amt) {
            ap_TotalAmt = amt.HasValue ? amt.Value.ToString() : "";
        }
    }
}
