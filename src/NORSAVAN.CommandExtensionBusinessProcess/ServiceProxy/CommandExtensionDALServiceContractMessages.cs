// Message contracts of ICommandExtensionDALServiceContract (the request/response wrappers its client sends to CommandExtensionDAL.svc).
namespace NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy
{
    using System.ServiceModel;
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.CommandExtensionDataEntity;

    [MessageContract(WrapperName = "am_FetchService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_FetchServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_FetchInputArgs<CommandExtensionEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_FetchServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_FetchServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_FetchReturnArgs<CommandExtensionEntity> am_FetchServiceResult;
    }

    [MessageContract(WrapperName = "am_InsertService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_InsertServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_InsertInputArgs<CommandExtensionEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_InsertServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_InsertServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_InsertReturnArgs<CommandExtensionEntity> am_InsertServiceResult;
    }

    [MessageContract(WrapperName = "am_PermDeleteEntityService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_PermDeleteEntityServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_PermDeleteInputArgs<CommandExtensionEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_PermDeleteEntityServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_PermDeleteEntityServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_PermDeleteReturnArgs am_PermDeleteEntityServiceResult;
    }

    [MessageContract(WrapperName = "am_SelectService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_SelectServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_SelectInputArgs<CommandExtensionEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_SelectServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_SelectServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_SelectReturnArgs<CommandExtensionEntity> am_SelectServiceResult;
    }

    [MessageContract(WrapperName = "am_SoftDeleteEntityService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_SoftDeleteEntityServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_SoftDeleteInputArgs<CommandExtensionEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_SoftDeleteEntityServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_SoftDeleteEntityServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityServiceResult;
    }

    [MessageContract(WrapperName = "am_UpdateService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_UpdateServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_UpdateInputArgs<CommandExtensionEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_UpdateServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_UpdateServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_UpdateReturnArgs am_UpdateServiceResult;
    }

    [MessageContract(WrapperName = "am_ProcessRequestService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_ProcessRequestServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_ProcessRequestInputArgs<CommandExtensionEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_ProcessRequestServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_ProcessRequestServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_ProcessRequestReturnArgs<CommandExtensionEntity> am_ProcessRequestServiceResult;
    }

    [MessageContract(WrapperName = "am_GetTitleService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_GetTitleServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_GetTitleInputArgs InputArgs;
    }

    [MessageContract(WrapperName = "am_GetTitleServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_GetTitleServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_GetTitleReturnArgs am_GetTitleServiceResult;
    }

    [MessageContract(WrapperName = "am_GetMessageTextForRecordService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_GetMessageTextForRecordServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_GetMessageTextForRecordInputArgs InputArgs;
    }

    [MessageContract(WrapperName = "am_GetMessageTextForRecordServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_GetMessageTextForRecordServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordServiceResult;
    }
}
