/*
 * Numeric billing attribute type codes; Admin sits apart at 900.
 */
namespace lorrevia.com.Bridge.Common {
    public enum BillingAttributeTypeCode{
        Sales = 100,
        Online = 200,
        Internal = 300,
        Admin = 900,
    }
}
