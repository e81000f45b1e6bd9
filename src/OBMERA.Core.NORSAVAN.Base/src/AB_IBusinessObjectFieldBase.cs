/*
 * Internal contract, visible only inside this assembly, that declares one parameterless method,
 * am_AcceptChange.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    internal interface AB_IBusinessObjectFieldBase
    {
        void am_AcceptChange();
    }
}
