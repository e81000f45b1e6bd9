/*
 * Key strings for overriding the data and business service endpoints.
 */
namespace NORSAVAN.AcceleratorShared 
{
    public static class AcceleratorMaintenanceController
    {
        public const string DalServiceOverrideKey = "A4DNDAL";
        public const string BPServiceOverrideKey = "A4DNBP";
    }
}
