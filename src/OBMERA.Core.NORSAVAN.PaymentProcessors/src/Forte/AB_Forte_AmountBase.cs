/*
 * Amount types hold the total_amount text that the button attributes and the signature embed; only
 * derived constructors set it, and it stays null if none does.
 */
namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Forte {
    public class AB_Forte_AmountBase {
        public string ap_TotalAmt { get; protected set; }
    }

    public class AB_Forte_RangedAmount : AB_Forte_AmountBase {
        public AB_Forte_RangedAmount( decimal low, decimal high, decimal? defaultAmt ) {
            // Uses two decimals in invariant culture, so 5, 100 and 25 give "5.00-100.00;25.00",
            // and a null default drops the ";" part to give "5.00-100.00".
            ap_TotalAmt = low.ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + "-" + high.ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + (defaultAmt.HasValue ? ";" + defaultAmt.Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture) : "");
        }
    }

    public class AB_Forte_RangeAndSelectionAmount : AB_Forte_AmountBase {
    }
}
