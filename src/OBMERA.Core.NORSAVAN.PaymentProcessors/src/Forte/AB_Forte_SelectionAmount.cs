/*
 * Amount type with no constructor, so its total text stays null.
 */
namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Forte {
    public class AB_Forte_SelectionAmount : AB_Forte_AmountBase {
    }
}
