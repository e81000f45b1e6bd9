namespace NORSAVAN.AttachmentBusinessProcess.ServiceProxy
{
    using System.Diagnostics;
    using System.Xml;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AB_AttachmentDALServiceContractClient : System.ServiceModel.ClientBase<IAttachmentDALServiceContract>, IAttachmentDALServiceContract
    {
        
        public AB_AttachmentDALServiceContractClient()
        {
        }
        
        public AB_AttachmentDALServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public AB_AttachmentDALServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AB_AttachmentDALServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AB_AttachmentDALServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        am_FetchServiceResponse IAttachmentDALServiceContract.am_FetchService(am_FetchServiceRequest request)
        {
            return base.Channel.am_FetchService(request);
        }
        
        public AB_FetchReturnArgs<AB_AttachmentEntity> am_FetchService(AB_FetchInputArgs<AB_AttachmentEntity> InputArgs)
        {
            am_FetchServiceRequest inValue = new am_FetchServiceRequest();
            inValue.InputArgs = InputArgs;
            am_FetchServiceResponse retVal = ((IAttachmentDALServiceContract)(this)).am_FetchService(inValue);
            return retVal.am_FetchServiceResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        am_InsertServiceResponse IAttachmentDALServiceContract.am_InsertService(am_InsertServiceRequest request)
        {
            return base.Channel.am_InsertService(request);
        }
        
        public AB_InsertReturnArgs<AB_AttachmentEntity> am_InsertService(AB_InsertInputArgs<AB_AttachmentEntity> InputArgs)
        {
            am_InsertServiceRequest inValue = new am_InsertServiceRequest();
            inValue.InputArgs = InputArgs;
            am_InsertServiceResponse retVal = ((IAttachmentDALServiceContract)(this)).am_InsertService(inValue);
            return retVal.am_InsertServiceResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        am_PermDeleteEntityServiceResponse IAttachmentDALServiceContract.am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request)
        {
            return base.Channel.am_PermDeleteEntityService(request);
        }
        
        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<AB_AttachmentEntity> InputArgs)
        {
            am_PermDeleteEntityServiceRequest inValue = new am_PermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_PermDeleteEntityServiceResponse retVal = ((IAttachmentDALServiceContract)(this)).am_PermDeleteEntityService(inValue);
            return retVal.am_PermDeleteEntityServiceResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        am_SelectServiceResponse IAttachmentDALServiceContract.am_SelectService(am_SelectServiceRequest request)
        {
            return base.Channel.am_SelectService(request);
        }
        
        public AB_SelectReturnArgs<AB_AttachmentEntity> am_SelectService(AB_SelectInputArgs<AB_AttachmentEntity> InputArgs)
        {
            am_SelectServiceRequest inValue = new am_SelectServiceRequest();
            inValue.InputArgs = InputArgs;
            am_SelectServiceResponse retVal = ((IAttachmentDALServiceContract)(this)).am_SelectService(inValue);
            return retVal.am_SelectServiceResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        am_SoftDeleteEntityServiceResponse IAttachmentDALServiceContract.am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request)
        {
            return base.Channel.am_SoftDeleteEntityService(request);
        }
        
        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<AB_AttachmentEntity> InputArgs)
        {
            am_SoftDeleteEntityServiceRequest inValue = new am_SoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_SoftDeleteEntityServiceResponse retVal = ((IAttachmentDALServiceContract)(this)).am_SoftDeleteEntityService(inValue);
            return retVal.am_SoftDeleteEntityServiceResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        am_UpdateServiceResponse IAttachmentDALServiceContract.am_UpdateService(am_UpdateServiceRequest request)
        {
            return base.Channel.am_UpdateService(request);
        }
        
        public AB_UpdateReturnArgs<AB_AttachmentEntity> am_UpdateService(AB_UpdateInputArgs<AB_AttachmentEntity> InputArgs)
        {
            am_UpdateServiceRequest inValue = new am_UpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            am_UpdateServiceResponse retVal = ((IAttachmentDALServiceContract)(this)).am_UpdateService(inValue);
            return retVal.am_UpdateServiceResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        am_ProcessRequestServiceResponse IAttachmentDALServiceContract.am_ProcessRequestService(am_ProcessRequestServiceRequest request)
        {
            return base.Channel.am_ProcessRequestService(request);
        }
        
        public AB_ProcessRequestReturnArgs<AB_AttachmentEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<AB_AttachmentEntity> InputArgs)
        {
            am_ProcessRequestServiceRequest inValue = new am_ProcessRequestServiceRequest();
            inValue.InputArgs = InputArgs;
            am_ProcessRequestServiceResponse retVal = ((IAttachmentDALServiceContract)(this)).am_ProcessRequestService(inValue);
            return retVal.am_ProcessRequestServiceResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        am_GetTitleServiceResponse IAttachmentDALServiceContract.am_GetTitleService(am_GetTitleServiceRequest request)
        {
            return base.Channel.am_GetTitleService(request);
        }
        
        public AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs)
        {
            am_GetTitleServiceRequest inValue = new am_GetTitleServiceRequest();
            inValue.InputArgs = InputArgs;
            am_GetTitleServiceResponse retVal = ((IAttachmentDALServiceContract)(this)).am_GetTitleService(inValue);
            return retVal.am_GetTitleServiceResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        am_GetMessageTextForRecordServiceResponse IAttachmentDALServiceContract.am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request)
        {
            return base.Channel.am_GetMessageTextForRecordService(request);
        }
        
        public AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            am_GetMessageTextForRecordServiceRequest inValue = new am_GetMessageTextForRecordServiceRequest();
            inValue.InputArgs = InputArgs;
            am_GetMessageTextForRecordServiceResponse retVal = ((IAttachmentDALServiceContract)(this)).am_GetMessageTextForRecordService(inValue);
            return retVal.am_GetMessageTextForRecordServiceResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        am_PopulateEntityFromXMLServiceResponse IAttachmentDALServiceContract.am_PopulateEntityFromXMLService(am_PopulateEntityFromXMLServiceRequest request)
        {
            return base.Channel.am_PopulateEntityFromXMLService(request);
        }
        
        public AB_AttachmentEntity[] am_PopulateEntityFromXMLService(System.Xml.XmlElement XML)
        {
            am_PopulateEntityFromXMLServiceRequest inValue = new am_PopulateEntityFromXMLServiceRequest();
            inValue.XML = XML;
            am_PopulateEntityFromXMLServiceResponse retVal = ((IAttachmentDALServiceContract)(this)).am_PopulateEntityFromXMLService(inValue);
            return retVal.am_PopulateEntityFromXMLServiceResult;
        }
    }
}
