// Message contracts of IMessageDALServiceContract (the request/response wrappers its client sends to the MSG_Message DAL service).
namespace NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy
{
    using System.ServiceModel;
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.MSG_MessageDataEntity;

    [MessageContract(WrapperName = "am_FetchService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_FetchServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_FetchInputArgs<MSG_MessageEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_FetchServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_FetchServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_FetchReturnArgs<MSG_MessageEntity> am_FetchServiceResult;
    }

    [MessageContract(WrapperName = "am_InsertService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_InsertServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_InsertInputArgs<MSG_MessageEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_InsertServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_InsertServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_InsertReturnArgs<MSG_MessageEntity> am_InsertServiceResult;
    }

    [MessageContract(WrapperName = "am_BatchInsertService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_BatchInsertServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_BatchInsertInputArgs<MSG_MessageEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_BatchInsertServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_BatchInsertServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_BatchInsertReturnArgs<MSG_MessageEntity> am_BatchInsertServiceResult;
    }

    [MessageContract(WrapperName = "am_PermDeleteEntityService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_PermDeleteEntityServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_PermDeleteInputArgs<MSG_MessageEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_PermDeleteEntityServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_PermDeleteEntityServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_PermDeleteReturnArgs am_PermDeleteEntityServiceResult;
    }

    [MessageContract(WrapperName = "am_BatchPermDeleteEntityService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_BatchPermDeleteEntityServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_BatchPermDeleteInputArgs<MSG_MessageEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_BatchPermDeleteEntityServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_BatchPermDeleteEntityServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityServiceResult;
    }

    [MessageContract(WrapperName = "am_SelectService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_SelectServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_SelectInputArgs<MSG_MessageEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_SelectServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_SelectServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_SelectReturnArgs<MSG_MessageEntity> am_SelectServiceResult;
    }

    [MessageContract(WrapperName = "am_SoftDeleteEntityService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_SoftDeleteEntityServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_SoftDeleteInputArgs<MSG_MessageEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_SoftDeleteEntityServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_SoftDeleteEntityServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityServiceResult;
    }

    [MessageContract(WrapperName = "am_BatchSoftDeleteEntityService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_BatchSoftDeleteEntityServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_BatchSoftDeleteInputArgs<MSG_MessageEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_BatchSoftDeleteEntityServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_BatchSoftDeleteEntityServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityServiceResult;
    }

    [MessageContract(WrapperName = "am_UpdateService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_UpdateServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_UpdateInputArgs<MSG_MessageEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_UpdateServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_UpdateServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_UpdateReturnArgs<MSG_MessageEntity> am_UpdateServiceResult;
    }

    [MessageContract(WrapperName = "am_BatchUpdateService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_BatchUpdateServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_BatchUpdateInputArgs<MSG_MessageEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_BatchUpdateServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_BatchUpdateServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_BatchUpdateReturnArgs<MSG_MessageEntity> am_BatchUpdateServiceResult;
    }

    [MessageContract(WrapperName = "am_ProcessRequestService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_ProcessRequestServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_ProcessRequestInputArgs<MSG_MessageEntity> InputArgs;
    }

    [MessageContract(WrapperName = "am_ProcessRequestServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_ProcessRequestServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public AB_ProcessRequestReturnArgs<MSG_MessageEntity> am_ProcessRequestServiceResult;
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

    [MessageContract(WrapperName = "am_PopulateEntityFromXMLService", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_PopulateEntityFromXMLServiceRequest
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public System.Xml.Linq.XElement XML;
    }

    [MessageContract(WrapperName = "am_PopulateEntityFromXMLServiceResponse", WrapperNamespace = "http://www.PelriTro.com/WebServices", IsWrapped = true)]
    public partial class am_PopulateEntityFromXMLServiceResponse
    {
        [MessageBodyMember(Namespace = "http://www.PelriTro.com/WebServices", Order = 0)]
        public MSG_MessageEntity[] am_PopulateEntityFromXMLServiceResult;
    }
}
