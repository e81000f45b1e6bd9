/*
 * Enumerations naming the allowed Forte payment methods, checkout actions, schedule frequencies
 * and hash algorithms, with no logic attached to any of them.
 */
namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Forte
{
    public enum CHECKOUT_ALLOWED_METHODS 
    {
        visa,
        mast,
        amex,
        dine,
        jcb,
        disc,
        echeck
    }
    public enum CHECKOUT_METHOD
    {
        sale,
        schedule,
        token,
        auth
    }
    public enum CHECKOUT_SCHEDULE_FREQUENCY
    {
        /// <summary>
        /// Members take implicit values from zero in declared order, so inserting one renumbers
        /// every member after it.
        /// </summary>
        once,
        weekly,
        bi_weekly,
        monthly,
        bi_monthly,
        quaterly,
        semi_annually,
        annually
    }
    public enum CHECKOUT_HASHMETHOD
    {
        MD5,
        SHA1,
        SHA256
    }
}
