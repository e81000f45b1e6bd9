/*
 * Serializer choices numbered 0 to 2, with NetDataContract as the default value.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_SerializerType
    {
        NetDataContract,
        DataContract,
        DataContractJson,
    }
}
