using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.Base
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_BusinessObjectDALBaseForDALTAVO<T> : AB_BusinessObjectDALBase, AB_IBusinessObjectDALBaseServiceContract<T>  where T : AB_BusinessObjectEntityBase
    {
        #region  Constructor and Event Handlers
        
        private static readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();

        /// <summary>
        /// Set when a search has been canceled.
        /// </summary>
        public bool ap_SearchCanceled;

        private bool _ErrorOccurred;

        /// <summary>
        /// Authority check. Always grants authority.
        /// </summary>
        public bool am_CheckAuthority(string UserName, int AuthorityLevel, string ObjectName, string Operation)
        {
            return true;
        }

        /// <summary>
        /// Name of the xml element that holds a single entity.
        /// </summary>
        protected string ap_XmlEntityString { get; set; }

        /// <summary>
        /// Name of the xml element that holds the set of entities.
        /// </summary>
        protected string ap_XmlEntitySetString { get; set; }

        /// <summary>
        /// Name of the business object on the server.
        /// </summary>
        protected string ap_BusinessObjectName { get; set; }

        /// <summary>
        /// Type of the service agent used by this DAL.
        /// </summary>
        protected Type ap_IServiceAgentType { get; set; }

        /// <summary>
        /// Full name of the service agent used by this DAL when no type is given.
        /// </summary>
        protected string ap_IServiceAgentFullName { get; set; }

        /// <summary>
        /// Delegate to be notified when select operation is completed. 
        /// </summary>
        /// <param name="EntityRecords"></param>
        /// <param name="RecordCount"></param>
        /// <param name="ReturnCode"></param>
        /// <param name="PreviousRecord"></param>
        /// <param name="MoreRecords"></param>
        /// <param name="CompletionStatus"></param>
        public delegate void ad_SelectCompletedDelegate(IList EntityRecords, int RecordCount, string ReturnCode, bool PreviousRecord, bool MoreRecords, string CompletionStatus);

        /// <summary>
        /// Signal that lets subscribers know that a data source operation has been completed and the entity has been affected.
        /// Subscribers can use the new state of the entity to change the UI Visuals or perform other client side operation.
        /// Operations can be "Insert", "Update", "Delete", "ProcessRequest" and "Fetch".
        /// </summary>
        /// <param name="ChangedEntity"></param>
        /// <param name="Operation"></param>
        public delegate void ad_VisualEventDelegate(string Operation, AB_BusinessObjectEntityBase ChangedEntity);
        

        /// <summary>
        /// Event to indicate that the select operation is completed
        /// </summary>
        public event ad_SelectCompletedDelegate ae_SelectCompleted;
        
        /// <summary>
        /// UI Visual Event handler.  Raised by the DAL after Entity data operation processing is completed
        /// to alert subscribers to the fact that an Entity has been affected and they should update its data/status on UI.
        /// </summary>
        public event ad_VisualEventDelegate ae_VisualEventSignal;

        /// <summary>
        /// Constructor. 
        /// </summary>
        public AB_BusinessObjectDALBaseForDALTAVO() : this(null)
        {
        }

        /// <summary>
        /// Constructor. Use invocation argument control to further customize the behavior of the driver.  Just specify all the properties
        /// you want to populate prepended with the : for each value.  For example InitializationInfo = "BackupServiceURL:203.0.113.23:ConnectionStringToUse:OracleEducationalServer"<BR/>
        /// Argument input strings:<BR/>
        /// accepted property names: BackupServiceURL, MainServiceURL, UserOverride,
        /// DirectWSDLPath, ConnectionSchemeName.
        /// </summary>
        /// <param name="InitializationInfo">Invocation argument that is passed in for initialization</param>
        public AB_BusinessObjectDALBaseForDALTAVO(object InitializationInfo)
        {
            ap_DataAccessLayerType = AB_DalType.DALTAVO;
            ap_InitializationInfo = InitializationInfo;
            ap_XmlEntitySetString = "EntitySet";

            _ChildConstructorFinished();
        }

        /// <summary>
        /// This method is called after base constructor is completely executed (including this class). 
        /// Most DAL Initialization code resides in this method.
        /// </summary>
        private void _ChildConstructorFinished()
        {
            //Add expanded name for properties that have embedded "_" names
            if (ap_DataMaps != null)
            {
                lock (ap_DataMaps)
                {
                    Dictionary<string, AB_DataSourcePropertyReference> tempdic = new Dictionary<string, AB_DataSourcePropertyReference>();

                    //Add extra entries for names that have underscores
                    foreach (KeyValuePair<string, AB_DataSourcePropertyReference> prop in ap_DataMaps)
                    {
                        if (prop.Key.Contains("_"))
                        {
                            //Add name with removed underscores
                            if (tempdic.ContainsKey(prop.Key.Replace("_", "")) == false)
                                tempdic.Add(prop.Key.Replace("_", ""), prop.Value);
                        }
                    }

                    foreach (KeyValuePair<string, AB_DataSourcePropertyReference> prop in tempdic)
                    {
                        if (ap_DataMaps.ContainsKey(prop.Key) == false)
                            ap_DataMaps.Add(prop.Key, prop.Value);
                    }

                    //if this entity has unique name and key make the data maps for them
                    if (ap_DataMaps.ContainsKey("UniqueName") == false)
                    {
                        ap_DataMaps.Add("UniqueName", new AB_DataSourcePropertyReference("UniqueName", "ap_UniqueName"));
                        ap_DataMaps.Add("UniqueKey", new AB_DataSourcePropertyReference("UniqueKey", "ap_UniqueKey"));
                        ap_DataMaps.Add("ParmString", new AB_DataSourcePropertyReference("ParmString", "ap_ProcessRequestParams"));
                        ap_DataMaps.Add("ap_Title", new AB_DataSourcePropertyReference("ap_Title", "ap_Title"));
                        ap_DataMaps.Add("ap_MessageField", new AB_DataSourcePropertyReference("ap_MessageField", "ap_MessageField"));
                    }

                }
            }

            // Enroll the service agent type if one was specified in the derived class constructor
            try
            {
                if (ap_IServiceAgentType != null)
                {
                    AB_DataInterfaceServiceManager.am_EnrollDataInterface(ap_IServiceAgentType.FullName);
                }
                else // Enroll the service agent by full name if one was specified in the derived class constructor
                {
                    AB_DataInterfaceServiceManager.am_EnrollDataInterface(ap_IServiceAgentFullName);
                }
            }
            catch (Exception e)
            {
                AB_DataPropertyController.am_ReportError(this.GetType().FullName, "Enrolling LSA", e.ToString());
            }

        }

        #endregion

        #region Types and Type Handling
        /// <summary>
        /// Method to determine all the types that will be used by this DAL assembly, the types of entity objects this assembly is 
        /// supposed to fetch, update, delete etc. are determined on the basis of this method call.
        /// </summary>
        protected override void am_SetEntityTypes()
        {
            this.ap_TypeOfEntity = typeof(T);
            this.ap_TypeOfEntityCollection = typeof(ObservableCollection<T>);

            AB_BusinessObjectEntityBase entity = Activator.CreateInstance(this.ap_TypeOfEntity) as AB_BusinessObjectEntityBase;
            this.ap_BusinessObjectName = entity.am_GetDaltavoBxName();
        }

        #endregion // Types and Type Handling

        #region Service Hosting Seam Methods

        
        /// <summary>
        /// Fetch records - paginated Service seam method
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public virtual AB_FetchReturnArgs<T> am_FetchService(AB_FetchInputArgs<T> InputArgs)
        {
            return am_Fetch(InputArgs) as AB_FetchReturnArgs<T>;
        }

        /// <summary>
        /// Insert record Service seam method
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public virtual AB_InsertReturnArgs<T> am_InsertService(AB_InsertInputArgs<T> InputArgs)
        {
            return am_Insert(InputArgs) as AB_InsertReturnArgs<T>;
        }

        /// <summary>
        /// Batch Insert records in one array parameter. No corresponding UI subscribers are notified when server batch insert is in progress.
        /// </summary>
        /// <param name="InputArgs">Collection of entities to Batch Insert</param>
        /// <returns></returns>
        public AB_BatchInsertReturnArgs<T> am_BatchInsertService(AB_BatchInsertInputArgs<T> InputArgs)
        {
            return am_BatchInsert(InputArgs) as AB_BatchInsertReturnArgs<T>;
        }

        /// <summary>
        /// Permanently delete a Database Record
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public virtual AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<T> InputArgs)
        {
            return am_PermDeleteEntity(InputArgs);
        }

        /// <summary>
        /// Permanently delete batch. No corresponding UI subscribers are notified when server batch permanent delete is in progress.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<T> InputArgs)
        {
            return am_BatchPermDeleteEntity(InputArgs);
        }

        /// <summary>
        /// Select a single page of Records Service seam method
        /// </summary>
        /// <param name="InputArgs"></param>
         /// <returns></returns>
        public virtual AB_SelectReturnArgs<T> am_SelectService(AB_SelectInputArgs<T> InputArgs)
        {
            return am_Select(InputArgs) as AB_SelectReturnArgs<T>;
        }

        /// <summary>
        /// Soft-delete a Database Record (Mark as deleted so as to exclude from all the future searches)
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public virtual AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<T> InputArgs)
        {
            return am_SoftDeleteEntity(InputArgs);
        }

        /// <summary>
        /// Soft-delete records in the collection (Mark as deleted so as to exclude from all the future searches)
        /// </summary>
        /// <param name="InputArgs">Collection to be soft deleted</param>
        /// <returns></returns>
        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<T> InputArgs)
        {
            return am_BatchSoftDeleteEntity(InputArgs);
        }
        
        /// <summary>
        /// Update the database with the Entity Passed as a Parameter Service seam method
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public virtual AB_UpdateReturnArgs<T> am_UpdateService(AB_UpdateInputArgs<T> InputArgs)
        {
            return am_Update(InputArgs) as AB_UpdateReturnArgs<T>;
        }

        /// <summary>
        /// Batch Update the database within the Entities passed as a Parameter Service seam method
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public AB_BatchUpdateReturnArgs<T> am_BatchUpdateService(AB_BatchUpdateInputArgs<T> InputArgs)
        {
            return am_BatchUpdate(InputArgs) as AB_BatchUpdateReturnArgs<T>;
        }

        /// <summary>
        /// Operationx on the entity servied by Process Request Service seam method
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public virtual AB_ProcessRequestReturnArgs<T> am_ProcessRequestService(AB_ProcessRequestInputArgs<T> InputArgs)
        {
            return am_ProcessRequest(InputArgs) as AB_ProcessRequestReturnArgs<T>;
        }

        public virtual AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs)
        {
            return am_GetTitle(InputArgs);
        }

        public virtual AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return am_GetMessageTextForRecord(InputArgs);
        }


        #endregion

        #region Base Specific Data Maps

        /// <summary>
        /// This method will return the name of the entity to which a column name should be bound to.
        /// It will return null if no match is found.
        /// </summary>
        /// <param name="columnName">Returns null if no match found.</param>
        /// <returns></returns>
        protected override string am_GetEntityColumnBindingName(string columnName)
        {
            AB_DataSourcePropertyReference SourceProperty;

            //Check for the quck reference propertyname
            if (ap_DataMaps.TryGetValue(columnName, out SourceProperty))
                return SourceProperty.ap_EntityPropertyName;

            return null;
        }

        #endregion

        #region Methods
        public ObservableCollection<T> am_PopulateEntityFromXMLService(XElement XML)
        {
            return am_PopulateEntityFromXML(XML);
        }

        /// <summary>
        /// Populate Entity from Server response Base encoded xml documetn
        /// </summary>
        /// <param name="XML"></param>
        /// <returns></returns>
        public ObservableCollection<T> am_PopulateEntityFromXML(XElement XML)
        {
            IList LocalList = am_PopulateEntityFromXML(XML.ToString());
            ObservableCollection<T> RObservableCollection = new ObservableCollection<T>();
            foreach (Object LocalEntity in LocalList)
            {
                if (LocalEntity is T)
                {
                    RObservableCollection.Add((T)LocalEntity);
                }
            }

            return RObservableCollection;
        }

        private AB_IServiceAgentBase _TempProxyHandle;
        protected AB_IServiceAgentBase am_GetIDataInterface(TimeSpan OperationTimeout)
        {
            if (ap_IServiceAgentType != null)
            {
                _TempProxyHandle = AB_DataInterfaceServiceManager.am_GetDataInterfaceProxy(ap_IServiceAgentType.FullName, OperationTimeout);
            }
            else
            {
                _TempProxyHandle = AB_DataInterfaceServiceManager.am_GetDataInterfaceProxy(ap_IServiceAgentFullName, OperationTimeout);
            }

            return _TempProxyHandle;
        }

        protected void am_ReleaseProxy(bool ErrorOcurred)
        {
            if (_TempProxyHandle != null)
            {
                AB_DataInterfaceServiceManager.am_ReleaseDataInterface(_TempProxyHandle, ErrorOcurred);
            }

            _TempProxyHandle = null;
            
        }
        #endregion

        /// <summary>
        /// Select records from the data base, called by all the am_Select methods
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            int RecordCount;
            string XMLOutput = "";
            string ReturnCode;
            bool PreviousRecord;
            bool MoreRecords;
            string CompletionStatus;

            //convert the InputEntity into the xml.
            string inputxml =  am_GetXMLfromEntity(InputArgs.ap_InputEntity, true);

            //Call the LSA method
            am_CallLSA_Select(inputxml, InputArgs, out RecordCount, out XMLOutput, out ReturnCode, out PreviousRecord, out MoreRecords, out CompletionStatus);

            //Populate Entityset from the XML
            System.Collections.IList Entities = am_PopulateEntityFromXML(XMLOutput);

            //create the selectreturnargs from the xml and set its properties
            AB_SelectReturnArgs ReturnObject = AB_SelectReturnArgs.am_CreateGenericSelectReturnArgs(RecordCount, ReturnCode, PreviousRecord, MoreRecords, CompletionStatus, Entities, this.ap_TypeOfEntity);
            ReturnObject.ap_ReturnInfo = am_ParseMethodReturnInfo(XMLOutput);
            ReturnObject.ap_UserState = InputArgs.ap_UserState;

            return am_SetCommonReturnArgsProperties(ReturnObject) as AB_SelectReturnArgs;
        }

        /// <summary>
        /// this method actually implements the lsa calling for the Select operation.
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <param name="InputArgs"></param>
        /// <param name="RecordCount"></param>
        /// <param name="XMLOutput"></param>
        /// <param name="ReturnCode"></param>
        /// <param name="PreviousRecord"></param>
        /// <param name="MoreRecords"></param>
        /// <param name="CompletionStatus"></param>
        protected virtual void am_CallLSA_Select(string xmlInput, AB_SelectInputArgs InputArgs, out int RecordCount, out string XMLOutput, out string ReturnCode, out bool PreviousRecord, out bool MoreRecords, out string CompletionStatus)
        {
            try
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_Select()", String.Format("Input XML: {0}", xmlInput));
                this.am_GetIDataInterface(InputArgs.ap_OperationTimeout).Select(InputArgs.ap_UserID, ap_BusinessObjectName, xmlInput,
                                            InputArgs.ap_Method.ToString(), InputArgs.ap_MaxCount, InputArgs.ap_View, InputArgs.ap_Filter,
                                            InputArgs.ap_SetRecord, InputArgs.ap_SelectChildRecords,
                                            InputArgs.ap_Category, InputArgs.ap_ApplicationNumber, InputArgs.ap_ModuleNumber,
                                            InputArgs.ap_ApplicationDescription, InputArgs.ap_ModuleDescription,
                                            InputArgs.ap_ApplicationName, InputArgs.ap_ModuleName,
                                            InputArgs.ap_AddMessage, InputArgs.ap_AddTitle,
                                            out RecordCount, out XMLOutput, out ReturnCode, out PreviousRecord, out MoreRecords, out CompletionStatus, out _ErrorOccurred);

                am_ReleaseProxy(_ErrorOccurred);
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_Select()", String.Format("Return Code: {0} Output XML: {1}", ReturnCode, XMLOutput));
            }
            catch (Exception e)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Critical, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_Select()", String.Format("Error Message: {0} Stack Trace: {1}", e.Message, e.StackTrace));
                AB_DataPropertyController.am_ReportError(this.GetType().ToString(), "am_CallLSA_Select", e.ToString());

                am_ReleaseProxy(true);

                RecordCount = 0;
                XMLOutput = "";
                ReturnCode = "ER";
                PreviousRecord = false;
                MoreRecords = false;
                CompletionStatus = "";
            }
        }

        /// <summary>
        /// Fetch record(s) based on the primary key.
        /// </summary>
        /// <param name="FetchInputArgs"></param>
        /// <returns></returns>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            string XMLOutput;
            string ReturnCode;

            //convert input entity to xml
            string inputxml = am_GetXMLfromEntity(FetchInputArgs.ap_InputEntity, true);

            am_CallLSA_Fetch(FetchInputArgs, inputxml, out XMLOutput, out ReturnCode);

            //Populate Entityset from the XML
            IList Entities = (IList)Activator.CreateInstance(this.ap_TypeOfEntityCollection);
            AB_BusinessObjectEntityBase Entity;
            IList Entityset = this.am_PopulateEntityFromXML(XMLOutput);
            if (Entityset != null && Entityset.Count > 0)
                Entity = Entityset[0] as AB_BusinessObjectEntityBase;
            else
                Entity = null;

            //create the fetchreturnargs from the xml and set its properties
            List<AB_Message> messages = am_ParseMessages(XMLOutput);
            AB_FetchReturnArgs ReturnObject = AB_FetchReturnArgs.am_CreateGenericFetchReturnArgs(ReturnCode, messages, Entity, this.ap_TypeOfEntity);

            return am_SetCommonReturnArgsProperties(ReturnObject) as AB_FetchReturnArgs;
         }

        /// <summary>
        /// Fetch records by primary key
        /// </summary>
        /// <param name="InputArgs"></param>
        protected virtual void am_CallLSA_Fetch(AB_FetchInputArgs InputArgs, string InputXml, out string XMLOutput, out string RetCode)
        {
            try
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_Fetch()", String.Format("Input XML: {0}", InputXml));

                this.am_GetIDataInterface(InputArgs.ap_OperationTimeout).Fetch(InputArgs.ap_UserID, ap_BusinessObjectName, InputXml,
                                                                InputArgs.ap_SelectChildRecords,
                                                                InputArgs.ap_Category, InputArgs.ap_ApplicationNumber, InputArgs.ap_ModuleNumber,
                                                                InputArgs.ap_ApplicationDescription, InputArgs.ap_ModuleDescription,
                                                                InputArgs.ap_ApplicationName, InputArgs.ap_ModuleName,
                                                                InputArgs.ap_AddTitle, InputArgs.ap_AddMessage,
                                                                InputArgs.ap_RecordMode.ToString().ToUpper(), out XMLOutput, out RetCode, out _ErrorOccurred);

                am_ReleaseProxy(_ErrorOccurred);
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_Fetch()", String.Format("Return Code: {0} OutputXML: {1}", RetCode, XMLOutput));

            }
            catch (Exception e)
            {

                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Critical, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_Fetch()", String.Format("Error Message: {0} Stack Trace: {1}", e.Message, e.StackTrace));
                AB_DataPropertyController.am_ReportError(this.GetType().ToString(), "am_CallLSA_Fetch", e.ToString());

                am_ReleaseProxy(true);

                XMLOutput = "";
                RetCode = "ER";
            }

        }

        /// <summary>
        /// Insert a record to the data base
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            string XmlOutput;
            string ReturnCode;

            //convert the entity to xml
            string inputxml = am_GetXMLfromEntity(InputArgs.ap_InputEntity, true);

            am_CallLSA_Insert(InputArgs, inputxml, out XmlOutput, out ReturnCode);

            //Populate Entityset from the XML
            AB_BusinessObjectEntityBase entity;
            IList entities = this.am_PopulateEntityFromXML(XmlOutput);
            if (entities != null && entities.Count > 0)
                entity = entities[0] as AB_BusinessObjectEntityBase;
            else
                entity = null;

            //create the insertreturnargs from the xml and set its properties
            List<AB_Message> messages = am_ParseMessages(XmlOutput);
            AB_InsertReturnArgs ReturnObject = AB_InsertReturnArgs.am_CreateGenericInsertReturnArgs(ReturnCode, messages, entity, base.ap_TypeOfEntity);
            ReturnObject.ap_UserState = InputArgs.ap_UserState;

            return am_SetCommonReturnArgsProperties(ReturnObject) as AB_InsertReturnArgs;
        }

        /// <summary>
        /// Insert the specified Entity in the data base.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <param name="InputXML"></param>
        /// <param name="OutputXML"></param>
        /// <param name="ReturnCode"></param>
        protected virtual void am_CallLSA_Insert(AB_InsertInputArgs InputArgs, string InputXML, out string OutputXML, out string ReturnCode)

        {
            try
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_Insert()", String.Format("Input XML: {0}", InputXML));

                this.am_GetIDataInterface(InputArgs.ap_OperationTimeout).Insert(InputArgs.ap_UserID, ap_BusinessObjectName, InputXML,
                                                                InputArgs.ap_Category, InputArgs.ap_ApplicationNumber, InputArgs.ap_ModuleNumber,
                                                                InputArgs.ap_ApplicationDescription, InputArgs.ap_ModuleDescription,
                                                                InputArgs.ap_ApplicationName, InputArgs.ap_ModuleName,
                                                                out OutputXML, out ReturnCode, out _ErrorOccurred);

                am_ReleaseProxy(_ErrorOccurred);
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_Insert()", String.Format("Return Code: {0} OutputXML: {1}", ReturnCode, OutputXML));

            }
            catch (Exception e)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Critical, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_Insert()", String.Format("Error Message: {0} Stack Trace: {1}", e.Message, e.StackTrace));
                AB_DataPropertyController.am_ReportError(this.GetType().ToString(), "am_CallLSA_Insert", e.ToString());

                am_ReleaseProxy(true);

                OutputXML = "";
                ReturnCode = "ER";
            }

        }

        /// <summary>
        /// Update the passed entity record.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            string XMLOutput;
            string ReturnCode;

            //convert entity to xml
            string inputxml = am_GetXMLfromEntity(InputArgs.ap_InputEntity, true);

            //Also pass the Entity to the Operation before updating the record
            am_CallLSA_Update(inputxml, InputArgs, out XMLOutput, out ReturnCode);

             //create the updatereturnargs from the xml and set its properties
            List<AB_Message> messages = am_ParseMessages(XMLOutput);
            AB_UpdateReturnArgs ReturnObject = AB_UpdateReturnArgs.am_CreateGenericUpdateReturnArgs(ReturnCode, messages, null, base.ap_TypeOfEntity);
            ReturnObject.ap_UserState = InputArgs.ap_UserState;

            return am_SetCommonReturnArgsProperties(ReturnObject) as AB_UpdateReturnArgs;
        }

        /// <summary>
        /// performs the update operation specified in the Operation parameter.  It also passes in an Entity if required for that operation.
        /// In some cases this Entity is used for the operation and in others it is used to reload an Entity that was passed in previously with 
        /// partial data or incorrect data, the query based upon it returns the full Entity with full data.  This Entity is returned back as return 
        /// paramter.
        /// </summary>
        protected virtual void am_CallLSA_Update(string XmlInput, AB_UpdateInputArgs InputArgs, out string XMLOutput, out string ReturnCode)
        {
            try
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_Update()", String.Format("Input XML: {0}", XmlInput));

                this.am_GetIDataInterface(InputArgs.ap_OperationTimeout).Update(InputArgs.ap_UserID, ap_BusinessObjectName, XmlInput,
                                                                InputArgs.ap_Category, InputArgs.ap_ApplicationNumber, InputArgs.ap_ModuleNumber,
                                                                InputArgs.ap_ApplicationDescription, InputArgs.ap_ModuleDescription,
                                                                InputArgs.ap_ApplicationName, InputArgs.ap_ModuleName,
                                                                out XMLOutput, out ReturnCode, out _ErrorOccurred);

                am_ReleaseProxy(_ErrorOccurred);
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_Update()", String.Format("Return Code: {0} OutputXML: {1}", ReturnCode, XMLOutput));

            }
            catch (Exception e)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Critical, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_Update()", String.Format("Error Message: {0} Stack Trace: {1}", e.Message, e.StackTrace));
                AB_DataPropertyController.am_ReportError(this.GetType().ToString(), "am_CallLSA_Update", e.ToString());

                am_ReleaseProxy(true);

                XMLOutput = "";
                ReturnCode = "ER";
            }
        }

        /// <summary>
        /// performs the operation specified in the Operation parameter.  It also passes in an Entity if required for that operation.
        /// In some cases this Entity is used for the operation and in others it is used to reload an Entity that was passed in previously with 
        /// partial data or incorrect data, the query based upon it returns the full Entity with full data.  This Entity is returned back as return 
        /// paramter.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string XMLOutput;
            string ReturnCode;

            // Convert an Entity into XML string and pass it to the Daltavo Method
            string inputxml;
            if (InputArgs.ap_InputEntityCollection != null && InputArgs.ap_InputEntityCollection.Count > 0)
                inputxml = am_GetXMLfromEntityCollection(InputArgs.ap_InputEntityCollection);
            else
                inputxml = am_GetXMLfromEntity(InputArgs.ap_InputEntity);

            //Also pass the Entity to the Operation before updating the record
            am_CallLSA_ProcessRequest(InputArgs, inputxml, out XMLOutput, out ReturnCode);

            AB_ProcessRequestReturnArgs ReturnObject = am_CreateProcessRequestReturnArgs(XMLOutput, ReturnCode);
            ReturnObject.ap_UserState = InputArgs.ap_UserState;
            return am_SetCommonReturnArgsProperties(ReturnObject) as AB_ProcessRequestReturnArgs;
         }

        /// <summary>
        /// performs the operation specified in the Operation parameter.  It also passes in an Entity if required for that operation.
        /// In some cases this Entity is used for the operation and in others it is used to reload an Entity that was passed in previously with 
        /// partial data or incorrect data, the query based upon it returns the full Entity with full data.  This Entity is returned back as return 
        /// paramter.
        /// </summary>
        protected virtual void am_CallLSA_ProcessRequest(AB_ProcessRequestInputArgs InputArgs, string XmlInput, out string xmlOutput, out string ReturnCode)
        {
            try
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_ProcessRequest()", String.Format("Command: {0} Input XML: {1}", InputArgs.ap_CommandID, XmlInput));

                this.am_GetIDataInterface(InputArgs.ap_OperationTimeout).ProcessRequest(InputArgs.ap_UserID, ap_BusinessObjectName, InputArgs.ap_CommandID, XmlInput,
                                                                InputArgs.ap_ProcessChildCollection, InputArgs.ap_FetchRecordFirst,
                                                                InputArgs.ap_Category, InputArgs.ap_ApplicationNumber, InputArgs.ap_ModuleNumber,
                                                                InputArgs.ap_ApplicationDescription, InputArgs.ap_ModuleDescription,
                                                                InputArgs.ap_ApplicationName, InputArgs.ap_ModuleName,
                                                                out xmlOutput, out ReturnCode, out _ErrorOccurred);

                am_ReleaseProxy(_ErrorOccurred);
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_ProcessRequest()", String.Format("Return Code: {0} OutputXML: {1}", ReturnCode, xmlOutput));

            }
            catch (Exception e)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Critical, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_ProcessRequest()", String.Format("Error Message: {0} Stack Trace: {1}", e.Message, e.StackTrace));
                AB_DataPropertyController.am_ReportError(this.GetType().ToString(), "am_CallLSA_ProcessRequest", e.ToString());

                am_ReleaseProxy(true);

                xmlOutput = "";
                ReturnCode = "ER";
            }
        }

        /// <summary>
        /// Soft-delete the specified entity (Mark as deleted so as to exclude from all the future searches)
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_SoftDeleteReturnArgs am_SoftDeleteEntity(AB_SoftDeleteInputArgs InputArgs) 
        {
            string ReturnCode;
            string XMLOutput;

            //convert entity to xml
            string inputxml = am_GetXMLfromEntity(InputArgs.ap_InputEntity);

            am_CallLSA_SoftDeleteEntity(inputxml, InputArgs, out XMLOutput, out ReturnCode);

             //create the softdeletereturnargs from the xml and set its properties
            List<AB_Message> messages = am_ParseMessages(XMLOutput);
            AB_SoftDeleteReturnArgs ReturnObject = new AB_SoftDeleteReturnArgs(ReturnCode, messages);

            return am_SetCommonReturnArgsProperties(ReturnObject) as AB_SoftDeleteReturnArgs;
        }

        protected virtual void am_CallLSA_SoftDeleteEntity(string xmlInput, AB_SoftDeleteInputArgs InputArgs, out string XMLOutput, out string ReturnCode)
        {
            try
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_SoftDeleteEntity()", String.Format("Input XML: {0}", xmlInput));

                this.am_GetIDataInterface(InputArgs.ap_OperationTimeout).SoftDeleteEntity(InputArgs.ap_UserID, ap_BusinessObjectName, xmlInput,
                                                                InputArgs.ap_Category, InputArgs.ap_ApplicationNumber, InputArgs.ap_ModuleNumber,
                                                                InputArgs.ap_ApplicationDescription, InputArgs.ap_ModuleDescription,
                                                                InputArgs.ap_ApplicationName, InputArgs.ap_ModuleName,
                                                                out XMLOutput, out ReturnCode, out _ErrorOccurred);

                am_ReleaseProxy(_ErrorOccurred);
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_SoftDeleteEntity()", String.Format("Return Code: {0} OutputXML: {1}", ReturnCode, XMLOutput));

            }
            catch (Exception e)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Critical, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_SoftDeleteEntity()", String.Format("Error Message: {0} Stack Trace: {1}", e.Message, e.StackTrace));
                AB_DataPropertyController.am_ReportError(this.GetType().ToString(), "am_CallLSA_SoftDeleteEntity", e.ToString());

                am_ReleaseProxy(true);

                XMLOutput = "";
                ReturnCode = "ER";
            }
        }
        /// <summary>
        /// Permanently delete the specified entity
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs) 
        {
            string ReturnCode;
            string XMLOutput;

            //convert entity to xml
            string inputxml = am_GetXMLfromEntity(InputArgs.ap_InputEntity);

            am_CallLSA_PermDeleteEntity(InputArgs, inputxml, out XMLOutput, out ReturnCode);

            //create the permdeletereturnargs from the xml and set its properties
            List<AB_Message> messages = am_ParseMessages(XMLOutput);
            AB_PermDeleteReturnArgs ReturnObject = new AB_PermDeleteReturnArgs(ReturnCode, messages);

            return am_SetCommonReturnArgsProperties(ReturnObject) as AB_PermDeleteReturnArgs;

        }

        /// <summary>
        /// Permanently delete the specified entity
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <param name="XmlInput"></param>
        /// <param name="XMLOutput"></param>
        /// <param name="ReturnCode"></param>
        protected virtual void am_CallLSA_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs, string XmlInput, out string XMLOutput, out string ReturnCode)
        {
            try
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_PermDeleteEntity()", String.Format("Input XML: {0}", XmlInput));

                this.am_GetIDataInterface(InputArgs.ap_OperationTimeout).PermDeleteEntity(InputArgs.ap_UserID, ap_BusinessObjectName, XmlInput,
                                                                InputArgs.ap_Category, InputArgs.ap_ApplicationNumber, InputArgs.ap_ModuleNumber,
                                                                InputArgs.ap_ApplicationDescription, InputArgs.ap_ModuleDescription,
                                                                InputArgs.ap_ApplicationName, InputArgs.ap_ModuleName,
                                                                out XMLOutput, out ReturnCode, out _ErrorOccurred);

                am_ReleaseProxy(_ErrorOccurred);
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Debug, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_PermDeleteEntity()", String.Format("Return Code: {0} OutputXML: {1}", ReturnCode, XMLOutput));

            }
            catch (Exception e)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName, AB_LogLevel.Critical, "OBMERA.Core.Norsavan.Base.AB_BusinessObjectDALBaseForDALTAVO.am_CallLSA_PermDeleteEntity()", String.Format("Error Message: {0} Stack Trace: {1}", e.Message, e.StackTrace));
                AB_DataPropertyController.am_ReportError(this.GetType().ToString(), "am_CallLSA_PermDelete", e.ToString());

                am_ReleaseProxy(true);

                XMLOutput = "";
                ReturnCode = "ER";
            }
        }

        /// <summary>
        /// Batch operations: the service agent takes one entity a call, so each entity of the collection goes through the single operation
        /// </summary>
        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            return am_InsertEach<T>(InputArgs);
        }

        public override AB_BatchUpdateReturnArgs am_BatchUpdate(AB_BatchUpdateInputArgs InputArgs)
        {
            return am_UpdateEach<T>(InputArgs);
        }

        public override AB_BatchSoftDeleteReturnArgs am_BatchSoftDeleteEntity(AB_BatchSoftDeleteInputArgs InputArgs)
        {
            return am_SoftDeleteEach<T>(InputArgs);
        }

        public override AB_BatchPermDeleteReturnArgs am_BatchPermDeleteEntity(AB_BatchPermDeleteInputArgs InputArgs)
        {
            return am_PermDeleteEach<T>(InputArgs);
        }

        /// <summary>
        /// The DALTAVO service agent has no operation that reads the server clock
        /// </summary>
        public override DateTime am_GetCurrentDbDateAndTime()
        {
            throw new NotImplementedException();
        }

        protected AB_ProcessRequestReturnArgs am_CreateProcessRequestReturnArgs(string Xml, string ReturnCode)
        {
            AB_ProcessRequestReturnArgs ReturnObject = null;
            try
            {
                ReturnObject = AB_ProcessRequestReturnArgs.am_CreateGenericProcessRequestReturnArgs(ReturnCode, am_ParseMessages(Xml), am_ParseMethodReturnInfo(Xml), am_PopulateEntityFromXML(Xml), base.ap_TypeOfEntity);
            }
            catch
            {
                ReturnObject = AB_ProcessRequestReturnArgs.am_CreateGenericProcessRequestReturnArgs(ReturnCode, am_ParseMessages(Xml), null, (IList)Activator.CreateInstance(ap_TypeOfEntityCollection), base.ap_TypeOfEntity);
            }

            return ReturnObject;
        }

        protected Dictionary<string, AB_ProcessRequestReturnArg> am_ParseMethodReturnInfo(string Xml)
        {
            Dictionary<string, AB_ProcessRequestReturnArg> ReturnVal = new Dictionary<string, AB_ProcessRequestReturnArg>();

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(Xml);
                XmlNodeList ReturnInfoElement = doc.GetElementsByTagName("MethodReturnInfo");
                if (ReturnInfoElement.Count != 0)
                {
                    foreach (XmlAttribute ReturnInfo in ReturnInfoElement[0].Attributes)
                    {
                        ReturnVal.Add(ReturnInfo.Name, new AB_ProcessRequestReturnArg(ReturnInfo.Name, ReturnInfo.Value));
                    }
                }
            }
            catch { }

            if (ReturnVal.Count > 0)
                return ReturnVal;

            return null;
        }

        protected List<AB_Message> am_ParseMessages(string MessageXML)
        {
            List<AB_Message> ReturnVal = new List<AB_Message>();

            try
            {
                StringReader stringReader = new StringReader(MessageXML);
                XDocument doc = XDocument.Load(stringReader);
                var entries = from e in doc.Descendants("Message")
                              select e;
                foreach (XElement Message in entries)
                {
                    AB_Message LocalMessage = new AB_Message();

                    foreach (XAttribute attribute in Message.Attributes())
                    {
                        if (attribute.Name == "MessageText")
                        {
                            LocalMessage.Text = attribute.Value;
                        }
                        if (attribute.Name == "MessageUniqueKey")
                        {
                            LocalMessage.UniqueKey = attribute.Value;
                        }
                        if (attribute.Name == "MessageReturnCode")
                        {
                            LocalMessage.ReturnCode = attribute.Value;
                        }
                        if (attribute.Name == "MessageID")
                        {
                            LocalMessage.MessageID = attribute.Value;
                        }
                    }

                    ReturnVal.Add(LocalMessage);
                }

            }
            catch { }

            return ReturnVal;
        }

        public override AB_GetTitleReturnArgs am_GetTitle(AB_GetTitleInputArgs InputArgs)
        {
            string Title;

            //Get the TitleMode in upper case
            string DaltavoTitleMode = InputArgs.ap_GetTitleMode.ToString().ToUpper();

            // just perform the title and message acquisition
            try
            {
                this.am_GetIDataInterface(InputArgs.ap_OperationTimeout).GetTitle(InputArgs.ap_UserID, ap_BusinessObjectName, InputArgs.ap_UniqueKey, DaltavoTitleMode,
                                                                InputArgs.ap_ModuleDescription,
                                                                InputArgs.ap_Category, InputArgs.ap_ApplicationNumber, InputArgs.ap_ModuleNumber,
                                                                InputArgs.ap_ApplicationDescription, InputArgs.ap_ApplicationName,
                                                                InputArgs.ap_ModuleName, out Title, out _ErrorOccurred);
                am_ReleaseProxy(_ErrorOccurred);

            }
            catch (Exception e)
            {
                am_ReleaseProxy(true);

                Title = "";
            }

            return new AB_GetTitleReturnArgs(Title);

        }

        public override AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecord(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            string MessageText = "";

            // just perform the title and message acquisition
            try
            {
                this.am_GetIDataInterface(InputArgs.ap_OperationTimeout).GetMessage(InputArgs.ap_UserID, ap_BusinessObjectName, InputArgs.ap_UniqueKey,
                                                                InputArgs.ap_Category, InputArgs.ap_ApplicationNumber, InputArgs.ap_ModuleNumber,
                                                                InputArgs.ap_ApplicationDescription, InputArgs.ap_ModuleDescription,
                                                                InputArgs.ap_ApplicationName, InputArgs.ap_ModuleName,
                                                                out MessageText, out _ErrorOccurred);
                am_ReleaseProxy(_ErrorOccurred);

            }
            catch (Exception e)
            {
                am_ReleaseProxy(true);
            }

            return new AB_GetMessageForRecordReturnArgs(MessageText);

        }

        #region SerializationSeamMethods

        public IList am_PopulateEntityFromXML(string XML)
        {
            IList tempEntitySet = (IList)Activator.CreateInstance(ap_TypeOfEntityCollection);
            Type EntityType = ap_TypeOfEntity;
            AB_DataSourcePropertyReference SourceProperty;

            XDocument doc;
            try
            {
                StringReader stringReader = new StringReader(XML);
                doc = XDocument.Load(stringReader);
            }
            catch { return tempEntitySet; }

            var EntityVar = from e in doc.Descendants(ap_XmlEntityString)
                            select e;

            PropertyInfo SourceInfo;

            // Each EntityElement will be an entity
            foreach (XElement EntityElement in EntityVar)
            {
                //Create the instance of the Business entity using its default constructor
                AB_BusinessObjectEntityBase Entity = Activator.CreateInstance(EntityType) as AB_BusinessObjectEntityBase;

                //Set the entity DAL type to DALTAVO
                Entity.ap_DalTypeThatCreatedThisEntity = AB_DalType.DALTAVO;

                Entity.ap_IsFromDB = true;

                //Go through each xml attribute and set the corresponding entity field.
                foreach (XAttribute EntityAttribute in EntityElement.Attributes())
                {
                    //First find the data source property reference for the particlar attribute
                    SourceProperty = null;
                    ap_DataMaps.TryGetValue(EntityAttribute.Name.LocalName, out SourceProperty);

                    //Check if we can find the corresponding element in the bo
                    SourceInfo = null;
                    if (SourceProperty != null && Entity.ap_EntityInfo.ap_AllProperties.TryGetValue(SourceProperty.ap_EntityPropertyName, out SourceInfo))
                    {
                        try
                        {
                            //Depending on the data type of the bo property select the appropriate setter function from the data controller
                            switch (SourceProperty.ap_EntityDataType)
                            {
                                case AB_EntityFieldType.String:
                                    try
                                    {
                                        SourceInfo.SetValue(Entity, EntityAttribute.Value, null);
                                    }
                                    catch (Exception e)
                                    { }
                                    break;
                                case AB_EntityFieldType.Boolean:
                                    if (SourceProperty.ap_DbTrueEquivalent == EntityAttribute.Value)
                                        SourceInfo.SetValue(Entity, true, null);
                                    else if (SourceProperty.ap_DbFalseEquivalent == EntityAttribute.Value)
                                        SourceInfo.SetValue(Entity, false, null);
                                    break;
                                case AB_EntityFieldType.Date:
                                    {
                                        if (String.IsNullOrEmpty(EntityAttribute.Value)) continue;
                                        try
                                        {
                                            string LocalFormat = null;
                                            //Try to determine if the field in the attribute has a format, but still we try to parse whatever we get.
                                            AB_IPropertyMetadata metaData;
                                            if (Entity.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(SourceInfo.Name, out metaData))
                                            {
                                                LocalFormat = metaData.ap_Format;
                                            }

                                            DateTime DateObj = (DateTime)AB_DataPropertyController.ap_DateConverter.Convert(EntityAttribute.Value,
                                                                                                                            typeof(DateTime),
                                                                                                                            LocalFormat,
                                                                                                                            null);
                                            SourceInfo.SetValue(Entity, DateObj, null);
                                        }
                                        catch { }
                                    }
                                    break;
                                case AB_EntityFieldType.DateTime:
                                    {
                                        if (String.IsNullOrEmpty(EntityAttribute.Value)) continue;
                                        try
                                        {
                                            string LocalFormat = null;
                                            //Try to determine if the field in the attribute has a format, but still we try to parse whatever we get.
                                            AB_IPropertyMetadata metaData;
                                            if (Entity.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(SourceInfo.Name, out metaData))
                                            {
                                                LocalFormat = metaData.ap_Format;
                                            }

                                            DateTime DateObj = (DateTime)AB_DataPropertyController.ap_DateTimeConverter.Convert(EntityAttribute.Value,
                                                                                                                                typeof(DateTime),
                                                                                                                                LocalFormat,
                                                                                                                                null);
                                            SourceInfo.SetValue(Entity, DateObj, null);
                                        }
                                        catch { }
                                    }
                                    break;
                                case AB_EntityFieldType.Integer:
                                    try
                                    {
                                        if (EntityAttribute.Value == "")
                                            EntityAttribute.Value = "0";
                                        SourceInfo.SetValue(Entity, int.Parse(EntityAttribute.Value), null);
                                    }
                                    catch { }
                                    break;
                                case AB_EntityFieldType.Double:
                                    try
                                    {
                                        if (EntityAttribute.Value == "")
                                            EntityAttribute.Value = "0";
                                        SourceInfo.SetValue(Entity, double.Parse(EntityAttribute.Value), null);
                                    }
                                    catch { }
                                    break;
                                case AB_EntityFieldType.Decimal:
                                    try
                                    {
                                        if (!String.IsNullOrEmpty(EntityAttribute.Value))
                                            SourceInfo.SetValue(Entity, decimal.Parse(EntityAttribute.Value), null);
                                    }
                                    catch { }
                                    break;
                                case AB_EntityFieldType.Time:
                                    {
                                        if (String.IsNullOrEmpty(EntityAttribute.Value)) continue;
                                        try
                                        {
                                            string LocalFormat = null;
                                            //Try to determine if the field in the attribute has a format, but still we try to parse whatever we get.
                                            AB_IPropertyMetadata metaData;
                                            if (Entity.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(SourceInfo.Name, out metaData))
                                            {
                                                LocalFormat = metaData.ap_Format;
                                            }

                                            TimeSpan TimeObj = (TimeSpan)AB_DataPropertyController.ap_TimeConverter.Convert(EntityAttribute.Value,
                                                                                                                            typeof(TimeSpan),
                                                                                                                            LocalFormat,
                                                                                                                            null);
                                            SourceInfo.SetValue(Entity, TimeObj, null);
                                        }
                                        catch { }
                                    }
                                    break;
                                case AB_EntityFieldType.UserDefined:
                                    if (SourceProperty.ap_ConvertFromDbFormatDelegateVar != null)
                                    {
                                        Object tempVal = SourceProperty.ap_ConvertFromDbFormatDelegateVar(EntityAttribute.Value);
                                        SourceInfo.SetValue(Entity, tempVal, null);
                                    }
                                    break;
                                default:
                                    break;
                            }

                        }
                        catch (Exception e)
                        {
                            continue;
                        }
                    }
                }

                if ((EntityElement.HasElements))
                {
                    XElement XmlRemainder = new XElement("XmlRemainder", EntityElement.Nodes());
                    //Store the remainder to be resurrected later when needed
                    Entity.ap_XmlRemainder = XmlRemainder;
                }

                tempEntitySet.Add(Entity);

            }


            return tempEntitySet;
        }

        /// <summary>
        /// convert a single entity to xml strign with the correct data mappings.
        /// </summary>
        /// <param name="EntityToConvert">entity to convert</param>
        /// <param name="SendDefaultValues">whether to use values that are same as the default values in the container.  
        /// if it is false only the non default values are added as xml attributes.</param>
        /// <param name="AddXmlDefinition">whether the xml definition line has to be added
        /// currently only the xml definition is not added if this method is being run for updates that have multiple entities strung together.
        /// otherwise it is added.
        /// </param>
        /// <returns></returns>
        public string am_GetXMLfromEntity(AB_BusinessObjectEntityBase EntityToConvert)
        {
            return am_GetXMLfromEntity(EntityToConvert, false);
        }
        public string am_GetXMLfromEntity(AB_BusinessObjectEntityBase EntityToConvert, bool SendDefaultValues)
        {
            return am_GetXMLfromEntity(EntityToConvert, SendDefaultValues, true);
        }

        public string am_GetXMLfromEntity(AB_BusinessObjectEntityBase EntityToConvert, bool SendDefaultValues, bool AddXmlDefinition)
        {
            Type SourceType = EntityToConvert.GetType();
            string RetVal = "";

            //Add xml header if required.
            if (AddXmlDefinition) RetVal = "<?xml version=\"1.0\" ?>";

            //Add the container start tag for entity set if required
            if (!string.IsNullOrEmpty(ap_XmlEntitySetString)) RetVal += "<" + ap_XmlEntitySetString + ">";



            //now convert a single entity from _GetXmlFromSingleEntity
            RetVal += _GetXmlFromSingleEntity(EntityToConvert, SendDefaultValues, AddXmlDefinition);

            //Add the container end  tag for entity set if required
            if (!string.IsNullOrEmpty(ap_XmlEntitySetString)) RetVal += "</" + ap_XmlEntitySetString + ">";


            return RetVal;
        }


        private string _GetXmlFromSingleEntity(AB_BusinessObjectEntityBase EntityToConvert, bool SendDefaultValues, bool AddXmlDefinition)
        {
            Type SourceType = EntityToConvert.GetType();
            string RetVal = "";

            //Add each eitity start tag
            RetVal += "<" + ap_XmlEntityString;

            //Get their mapped names
            PropertyInfo PropertyInfo;


            AB_BusinessObjectEntityBase DefaultEntity = (AB_BusinessObjectEntityBase)Activator.CreateInstance(SourceType);
            foreach (AB_DataSourcePropertyReference DSPr in ap_DataMaps.Values)
            {
                PropertyInfo = null;

                //Get the relevant entity property info.
                PropertyInfo = SourceType.GetProperty(DSPr.ap_EntityPropertyName);

                if (DSPr.ap_DbName == "UniqueKey")
                {
                    if (EntityToConvert.ap_UniqueKey == "0")
                    {
                        RetVal += " UniqueKey=\"\"";
                        continue;
                    }
                }

                //Dictionary do not allow colons to be in the name, so we are replacing them with an underscore in the datamap
                DSPr.ap_DbName = DSPr.ap_DbName.Replace("_", "");

                //switch on the type, so the value get passed into the database in proper format
                switch (DSPr.ap_EntityDataType)
                {
                    case AB_EntityFieldType.String:
                        if (((String)PropertyInfo.GetValue(EntityToConvert, null) != (String)(PropertyInfo.GetValue(DefaultEntity, null))) ||
                                                    (SendDefaultValues))
                        {
                            RetVal += " " + DSPr.ap_DbName + "=\"" + _EscapeAttributeValue(PropertyInfo.GetValue(EntityToConvert, null)) + "\"";
                        }
                        break;

                    case AB_EntityFieldType.Boolean:
                        if (PropertyInfo.GetValue(EntityToConvert, null) != null)
                        {
                            bool? OrigVal = (bool?)PropertyInfo.GetValue(EntityToConvert, null);
                            bool? DefVal = (bool?)PropertyInfo.GetValue(DefaultEntity, null);

                            if ((OrigVal == DefVal) && (SendDefaultValues == false))
                            {
                                break;
                            }

                            if (!((String.IsNullOrEmpty(DSPr.ap_DbTrueEquivalent) || (String.IsNullOrEmpty(DSPr.ap_DbFalseEquivalent)))))
                            {
                                //if the bool is set to true
                                if ((bool)PropertyInfo.GetValue(EntityToConvert, null))
                                {
                                    RetVal += " " + DSPr.ap_DbName + "=\"" + DSPr.ap_DbTrueEquivalent + "\"";
                                }
                                else if ((bool)PropertyInfo.GetValue(EntityToConvert, null) == false)
                                {
                                    RetVal += " " + DSPr.ap_DbName + "=\"" + DSPr.ap_DbFalseEquivalent + "\"";

                                }
                            }
                            else
                            {

                                if ((bool)PropertyInfo.GetValue(EntityToConvert, null))
                                {
                                    RetVal += " " + DSPr.ap_DbName + "=\"true\"";
                                }
                                else if ((bool)PropertyInfo.GetValue(EntityToConvert, null) == false)
                                {
                                    RetVal += " " + DSPr.ap_DbName + "=\"false\"";
                                }
                            }
                        }

                        break;

                    case AB_EntityFieldType.DateTime:
                    case AB_EntityFieldType.Date:
                        {
                            DateTime? TempDate = (DateTime?)PropertyInfo.GetValue(EntityToConvert, null);
                            if (TempDate.HasValue == false) break;

                            if ((TempDate == (DateTime?)PropertyInfo.GetValue(DefaultEntity, null)) &&
                                (SendDefaultValues == false))
                            {
                                break;
                            }

                            string LocalFormat = null;
                            AB_IPropertyMetadata metaData;
                            if (DefaultEntity.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(PropertyInfo.Name, out metaData))
                            {
                                LocalFormat = metaData.ap_Format;
                            }

                            string dateValue = (String)AB_DataPropertyController.ap_DateTimeConverter.ConvertBack(TempDate,
                                                                                                             typeof(String),
                                                                                                             LocalFormat,
                                                                                                            null);
                            RetVal += " " + DSPr.ap_DbName + "=\"" + _EscapeAttributeValue(dateValue) + "\"";
                        }
                        break;

                    case AB_EntityFieldType.Integer:
                        {
                            int? IntObj = (int?)PropertyInfo.GetValue(EntityToConvert, null);

                            if (IntObj.HasValue == false) break;

                            if ((IntObj == (int?)PropertyInfo.GetValue(DefaultEntity, null)) &&
                                (SendDefaultValues == false))
                            {
                                break;
                            }

                            RetVal += " " + DSPr.ap_DbName + "=\"" + IntObj.ToString() + "\"";
                        }
                        break;
                    case AB_EntityFieldType.Double:
                        {
                            double? DoubObj = (double? )PropertyInfo.GetValue(EntityToConvert, null);

                            if (DoubObj.HasValue == false) break;

                            if ((DoubObj == (double? )PropertyInfo.GetValue(DefaultEntity, null)) &&
                                (SendDefaultValues == false))
                            {
                                break;
                            }

                            RetVal += " " + DSPr.ap_DbName + "=\"" + DoubObj.ToString() + "\"";
                        }
                        break;
                    case AB_EntityFieldType.UserDefined:
                        {
                            Object UserDefinedObj = PropertyInfo.GetValue(DefaultEntity, null);
                            Object LocalVal = PropertyInfo.GetValue(EntityToConvert, null);

                            if (Object.Equals(UserDefinedObj, LocalVal) &&
                                (SendDefaultValues == false))
                            {
                                break;
                            }

                            RetVal += " " + DSPr.ap_DbName + "=\"" + _EscapeAttributeValue(DSPr.ap_ConvertToDbFormastDelegateVar(LocalVal, EntityToConvert)) + "\"";
                        }
                        break;
                    case AB_EntityFieldType.Decimal:
                        {
                            decimal? decimalObj = (decimal?)PropertyInfo.GetValue(EntityToConvert, null);

                            if (decimalObj.HasValue == false) break;

                            if ((decimalObj == (decimal?)PropertyInfo.GetValue(DefaultEntity, null)) &&
                                (SendDefaultValues == false))
                            {
                                break;
                            }

                            RetVal += " " + DSPr.ap_DbName + "=\"" + decimalObj.ToString() + "\"";
                        }
                        break;
                    case AB_EntityFieldType.Time:
                        {
                            TimeSpan? TempTimeSpan = (TimeSpan?)PropertyInfo.GetValue(EntityToConvert, null);

                            if (TempTimeSpan.HasValue == false) break;

                            if ((TempTimeSpan == (TimeSpan?)PropertyInfo.GetValue(DefaultEntity, null)) &&
                                (SendDefaultValues == false))
                            {
                                break;
                            }

                            string LocalFormat = null;
                            AB_IPropertyMetadata metaData;
                            if (DefaultEntity.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(PropertyInfo.Name, out metaData))
                            {
                                LocalFormat = metaData.ap_Format;
                            }

                            string dateValue = AB_DataPropertyController.ap_TimeConverter.ConvertBack(TempTimeSpan,
                                                                                                      typeof(String),
                                                                                                      LocalFormat,
                                                                                                       null) as string;
                            RetVal += " " + DSPr.ap_DbName + "=\"" + _EscapeAttributeValue(dateValue) + "\"";
                        }
                        break;
                    default:
                        break;
                }


            }

            RetVal += " ></" + ap_XmlEntityString + ">";

            return RetVal;
        }

        /// <summary>
        /// Encode a value for use inside a double quoted xml attribute.
        /// </summary>
        private static string _EscapeAttributeValue(object Value)
        {
            return SecurityElement.Escape(Convert.ToString(Value)) ?? "";
        }

        /// <summary>
        /// convert a list of entities to xml string without sending default values
        /// </summary>
        /// <param name="EntityList">list that contains the entities to be converted</param>
        /// <returns></returns>
        private string am_GetXMLfromEntityCollection(IList EntityList)
        {
            return am_GetXMLfromEntityCollection(EntityList, false);
        }

        /// <summary>
        /// convert a list of entities to xml string
        /// </summary>
        /// <param name="EntityList">list that contains the entities to be converted</param>
        /// <param name="SendDefaultValues">whether to use value that are same as the default values in the container.  
        /// if it is false only the non default values are added as xml attributes.</param>
        /// <returns></returns>
        private string am_GetXMLfromEntityCollection(IList EntityList, bool SendDefaultValues)
        {
            return am_GetXMLfromEntityCollection(EntityList, SendDefaultValues, true);
        }

        /// <summary>
        /// convert a list of entities to xml string
        /// </summary>
        /// <param name="EntityList">list that contains the entities to be converted</param>
        /// <param name="SendDefaultValues">whether to use value that are same as the default values in the container.  
        /// if it is false only the non default values are added as xml attributes.</param>
        /// <param name="AddXmlDefinition">whether the xml definition line has to be added
        /// currently only the xml definition is not added if this method is being run for updates that have multiple entities strung together.
        /// otherwise it is added.
        /// </param>
        /// <returns></returns>
        private string am_GetXMLfromEntityCollection(IList EntityList, bool SendDefaultValues, bool AddXmlDefinition)
        {
            string RetVal = "";
            //Add xml header if required.
            if (AddXmlDefinition) RetVal = "<?xml version=\"1.0\" ?>";


            //Add the container start tag for entity set if required
            if (!string.IsNullOrEmpty(ap_XmlEntitySetString)) RetVal += "<" + ap_XmlEntitySetString + ">";


            //now convert all the entities
            foreach (AB_BusinessObjectEntityBase EntityToConvert in EntityList)
            {
                RetVal += _GetXmlFromSingleEntity(EntityToConvert, SendDefaultValues, false);
            }

            //Add the container end  tag for entity set if required
            if (!string.IsNullOrEmpty(ap_XmlEntitySetString)) RetVal += "</" + ap_XmlEntitySetString + ">";

            return RetVal;
        }

        #endregion
    }
}
