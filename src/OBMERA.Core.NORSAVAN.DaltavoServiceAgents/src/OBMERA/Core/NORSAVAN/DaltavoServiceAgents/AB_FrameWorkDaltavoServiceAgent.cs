using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DaltavoConnection;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;

namespace OBMERA.Core.NORSAVAN.DaltavoServiceAgents
{
    public class AB_FrameWorkDaltavoServiceAgent : AB_ServiceAgentBase, AB_IFrameWorkDaltavoServiceAgent
    {
        bool _AttemptedToFindClientInfoMembers = false;
        private System.Reflection.MethodInfo _SetClientTypeMethod;
        private System.Reflection.MethodInfo _SetClientInfoMethod;

        protected override void am_CreateBus()
        {
            am_EstablishDaltavoConnection();
            try
            {
                ap_Bus = AB_DaltavoConnection.am_CreateComponentConnection("RFW_BUS1");
            }
            catch (Exception e)
            {
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_CreateBus - after assign ap_Bus", e.ToString());
                throw;
            }

            AcceleratorBus.SetXMLProperties(AB_DataPropertyController.ap_AutoGenerateElement, AB_DataPropertyController.ap_CategoryList, AB_DataPropertyController.ap_AddFieldInfo, AB_DataPropertyController.ap_XmlType);
        }

        dynamic AcceleratorBus
        {
            get
            {
                return ap_Bus;
            }
        }

        #region Overriden Base Methods
        protected override void am_SetParentProperties()
        {
            OBMERA.Core.NORSAVAN.Base.AB_WeakCOMObjectReference busReference =
            new AB_WeakCOMObjectReference("OBMERA.Core.NORSAVAN.DaltavoServiceAgents, Version=1.0.0.0, Culture=neutral, PublicKeyToken=fd7627de13f95f81",
                                      "OBMERA.Core.NORSAVAN.DaltavoServiceAgents.Interop.DALTAVO_RFW_BUS1_LIB.dll",
                                      "DALTAVO_RFW_BUS1_LIB.I_RFW_BUS1", "DALTAVO_RFW_BUS1_LIB.RFW_BUS1Class");

            ap_BusType = busReference.ap_InterfaceType;
        }
        #endregion

        #region Service Methods
        public AB_ValidateUserReturnArgs ValidateUserAndGetSysEntity(AB_ValidateUserInputArgs InputArgs)
        {
            am_LoadBus();

            // this is a hack to set the client information but should be replace everytime a anew service call is 
            // made so should ideally be a generic part of all service methods
            _SetClientTypeAndCultureInfo(InputArgs.ap_ClientType, InputArgs.ap_CultureInfoName);
            // now call the DALTAVO method
            string XmlOutput;
            string ReturnMessage;
            string ReturnCode;
            try
            {
                AcceleratorBus.uValidateUserForSys(InputArgs.ap_SystemNumber, InputArgs.ap_UserID, InputArgs.ap_Password, out ReturnCode, out ReturnMessage, out XmlOutput);
            }
            catch (Exception e)
            {
                XmlOutput = "";
                ReturnMessage = "Error: check log";
                ReturnCode = "ER";
                OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.am_ReportError(this.GetType().Name, "ValidateUserAndGetSysEntity - after call to DALTAVO", e.ToString());
            }

            // just stubbed out at the moment as the schemas may be compatible
            AB_ValidateUserReturnArgs ArgsToReturn = new AB_ValidateUserReturnArgs(null
                                                                                , new List<AB_Message> { new AB_Message(ReturnMessage) }
                                                                                , ReturnCode
                                                                                );
            ArgsToReturn.ap_XmlOutput = XmlOutput;

            return ArgsToReturn;
        }

        public AB_SelectAppsAndModsReturnArgs SelectAppModforNav(AB_SelectAppsAndModsInputArgs InputArgs)
        {
            am_LoadBus();

            // this is a hack to set the client information but should be replace everytime a anew service call is 
            // made so should ideally be a generic part of all service methods
            _SetClientTypeAndCultureInfo(InputArgs.ap_ClientType, InputArgs.ap_CultureInfoName);
            // now call the DALTAVO method
            string XmlOutput;

            AcceleratorBus.SelectAppModforNav(InputArgs.ap_SystemNumber, InputArgs.ap_UserID, out XmlOutput);
            AB_SelectAppsAndModsReturnArgs OutPutArgsToReturn = new AB_SelectAppsAndModsReturnArgs();
            OutPutArgsToReturn.ap_XmlOutput = XmlOutput;
            OutPutArgsToReturn.ap_ReturnCode = "OK";
            return OutPutArgsToReturn;
        }

        public AB_SelectModuleCommandBarsReturnArgs SelectModCommands(AB_SelectModuleCommandBarsInputArgs InputArgs)
        {
            am_LoadBus();

            // this is a hack to set the client information but should be replace everytime a anew service call is 
            // made so should ideally be a generic part of all service methods
            _SetClientTypeAndCultureInfo(InputArgs.ap_ClientType, InputArgs.ap_CultureInfoName);

            string XmlOutput;
            AcceleratorBus.SelectModCommands(InputArgs.ap_SystemNumber,
                                             InputArgs.ap_ApplicationNumber,
                                             InputArgs.ap_ModuleNumber,
                                             InputArgs.ap_CommandBarLocation,
                                             InputArgs.ap_UserID,
                                             out XmlOutput
                                            );
            AB_SelectModuleCommandBarsReturnArgs OutPutArgsToReturn = new AB_SelectModuleCommandBarsReturnArgs();
            OutPutArgsToReturn.ap_ReturnCode = "OK";
            OutPutArgsToReturn.ap_XmlOutput = XmlOutput;
            return OutPutArgsToReturn;
        }

        public AB_SelectViewColumnsReturnArgs SelectViewColumns(AB_SelectViewColumnsInputArgs InputArgs)
        {
            am_LoadBus();

            // this is a hack to set the client information but should be replace everytime a anew service call is 
            // made so should ideally be a generic part of all service methods
            _SetClientTypeAndCultureInfo(InputArgs.ap_ClientType, InputArgs.ap_CultureInfoName);

            string XmlOutput;
            AcceleratorBus.SelectViewColumns(InputArgs.ap_ViewName,
                                             InputArgs.ap_AllowAutoSort,
                                             InputArgs.ap_AllowAutoArrange,
                                             out XmlOutput
                                            );
            AB_SelectViewColumnsReturnArgs OutPutArgsToReturn = new AB_SelectViewColumnsReturnArgs();
            OutPutArgsToReturn.ap_ReturnCode = "OK";
            OutPutArgsToReturn.ap_XmlOutput = XmlOutput;
            return OutPutArgsToReturn;
        }

        public AB_SelectSbInterfaceReturnArgs SelectSBInterface(AB_SelectSbInterfaceInputArgs InputArgs)
        {
            am_LoadBus();

            // this is a hack to set the client information but should be replace everytime a anew service call is 
            // made so should ideally be a generic part of all service methods
            _SetClientTypeAndCultureInfo(InputArgs.ap_ClientType, InputArgs.ap_CultureInfoName);

            string XmlOutput;
            AcceleratorBus.SelectSBInterface(InputArgs.ap_ReferenceID,
                                             InputArgs.ap_ReferenceExtension,
                                             out XmlOutput
                                            );
            AB_SelectSbInterfaceReturnArgs OutPutArgsToReturn = new AB_SelectSbInterfaceReturnArgs();
            OutPutArgsToReturn.ap_ReturnCode = "OK";
            OutPutArgsToReturn.ap_XmlOutput = XmlOutput;
            return OutPutArgsToReturn;
        }

        public AB_AddSystemUserGroupReturnArgs AddSystemUserGroup(AB_AddSystemUserGroupInputArgs InputArgs)
        {
            am_LoadBus();

            AcceleratorBus.AddSystemUserGroup(InputArgs.ap_UserGroupNumber);

            AB_AddSystemUserGroupReturnArgs OutPutArgsToReturn = new AB_AddSystemUserGroupReturnArgs();

            return OutPutArgsToReturn;
        }

        public AB_SelectAllModuleInfoReturnArgs SelectAllModuleInfo(AB_SelectAllModuleInfoInputArgs InputArgs)
        {
            am_LoadBus();

            // this is a hack to set the client information but should be replace everytime a anew service call is 
            // made so should ideally be a generic part of all service methods
            _SetClientTypeAndCultureInfo(InputArgs.ap_ClientType,"");

            string XmlOutput;    
            AcceleratorBus.SelectAllModuleInfo(InputArgs.ap_SelectModExplorerViews,
                                                InputArgs.ap_ExplorerBarComponentName,
                                                InputArgs.ap_ParentSbInterfaceComponentForLoadingViews,
                                                InputArgs.ap_SelectModuleCommands,
                                                InputArgs.ap_SystemNumber,
                                                InputArgs.ap_ApplicationNumber,
                                                InputArgs.ap_ModuleNumber,
                                                InputArgs.ap_CommandBarLocation,
                                                InputArgs.ap_UserID,
                                                InputArgs.ap_SelectSbInterface,
                                                InputArgs.ap_SbInterfaceNameForLoadingSubBrowsers,
                                                InputArgs.ap_ReferenceExtension,
                                                out XmlOutput
                                               );
            AB_SelectAllModuleInfoReturnArgs OutPutArgsToReturn = new AB_SelectAllModuleInfoReturnArgs();
            OutPutArgsToReturn.ap_ReturnCode = "OK";
            OutPutArgsToReturn.ap_XmlOutput = XmlOutput;
            return OutPutArgsToReturn;
        }
        public AB_SelectModExpViewsReturnArgs SelectModuleExplorerViews(AB_SelectModExpViewsInputArgs InputArgs)
        {
            am_LoadBus();

            // this is a hack to set the client information but should be replace everytime a anew service call is 
            // made so should ideally be a generic part of all service methods
            _SetClientTypeAndCultureInfo(InputArgs.ap_ClientType, InputArgs.ap_CultureInfoName);

            string XmlOutput;
            AcceleratorBus.SelectExpBarViews(InputArgs.ap_ExplorerBarComponentName,
                                                InputArgs.ap_SbInterfaceComponentName,
                                                out XmlOutput
                                                );
            AB_SelectModExpViewsReturnArgs OutPutArgsToReturn = new AB_SelectModExpViewsReturnArgs();
            OutPutArgsToReturn.ap_ReturnCode = "OK";
            OutPutArgsToReturn.ap_XmlOutput = XmlOutput ;
            return OutPutArgsToReturn;
        }


        /// <summary>
        /// It is assumed the the SetClientType is very similar for all services and the only difference is the
        /// format of the Client type parameter or the fact that the method may not be available. Therefore a 
        /// try - catch is used to cope with the flexibility.
        /// </summary>
        private void _SetClientTypeAndCultureInfo(string ClientType, string CultureInfoName)
        {
            // perform a single attempt to find the methods we need to call...
            if (!_AttemptedToFindClientInfoMembers)
            {
                try
                {
                    _SetClientInfoMethod = ap_BusType.GetMethod("SetClientInfo");
                }
                catch
                {
                    _SetClientInfoMethod = null;
                }
                if (_SetClientInfoMethod == null)
                {
                    try
                    {
                        _SetClientTypeMethod = ap_BusType.GetMethod("SetClientType");
                    }
                    catch
                    {
                        _SetClientTypeMethod = null;
                    }
                }
                _AttemptedToFindClientInfoMembers = true;
            }

            // attempt to call SetClientInfo if we can find it...
            if (_SetClientInfoMethod != null)
            {
                try
                {
                    _SetClientInfoMethod.Invoke(ap_Bus, new object[] { ClientType, CultureInfoName});

                }
                catch
                {
                }
            }
            else if (_SetClientTypeMethod != null)
            {
                try
                {

                    object[] Parameters = new object[] { ClientType};

                    _SetClientTypeMethod.Invoke(ap_Bus, Parameters);
                }
                catch
                {

                }
            }
        }
        #endregion
    }
}
