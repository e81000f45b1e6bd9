using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ClassDataEntity;
using NORSAVAN.ClassViewModel.ServiceProxy;
using NORSAVAN.ClassBusinessProcess;
using System.Collections;


namespace NORSAVAN.ClassViewModel
{
    public class ClassViewModel : AB_ViewModel<ClassEntity>
    {
        //====RG START ClassViewModelCustomCode1====

        /// <summary>
        /// Set default values for my parent class' properties
        /// </summary>
        private void RG_SetParentProperties()
        {
            //Set the ap_RemoteBPTypeFullName value to the full name (including the namespace) of the appropriate proxy server 
            this.ap_RemoteBPTypeFullName = "NORSAVAN.ClassViewModel.ServiceProxy.ClassBPServiceContractClient";

            //Set the ap_DirectBPType  value to the type of my corresponding Business Process (BP) class (which is found in the .BusinessProcess project)
            this.ap_DirectBPType = typeof(ClassBP);

            //Set the ap_RemoteBPServiceName value to the name (filename including the extension but no path) of the corresponding Business Process (BP) Service (found in my .Web project's Services folder)
            this.ap_RemoteBPServiceName = "ClassBP.svc";
        }
        //====RG END ClassViewModelCustomCode1====

        //Set Custom Parent Properties first - these properties are defined and documented in the AB_ViewModel class
        protected override void am_SetParentProperties()
        {
            //====RG START ClassViewModelCustomCode2====
            RG_SetParentProperties();
            this.ap_BPServiceOverrideKey = "A4DNBP";
            //====RG END ClassViewModelCustomCode2====
        }

		protected override void am_OnBPObjectInitialized()
		{

		}
        

        //setup the visual model for content ui
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, NORSAVAN.ClassDataEntity.ClassEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.None:
                    //====RG START ClassViewModelCustomCode5====

                    //====RG END ClassViewModelCustomCode5====
                    break;
                case AB_SelectionState.Single:
                    //====RG START ClassViewModelCustomCode6====

                    //====RG END ClassViewModelCustomCode6====
                    break;
                case AB_SelectionState.Multiple:
                    //====RG START ClassViewModelCustomCode7====


                    //====RG END ClassViewModelCustomCode7====
                    break;
            }

            //====RG START ClassViewModelCustomCode9====
            //====RG END ClassViewModelCustomCode9====

        }

        // setup the visual model for detail UI
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, NORSAVAN.ClassDataEntity.ClassEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                //====RG START ClassViewModelCustomCode4====
                case AB_RecordMode.Create:
                    break;
                case AB_RecordMode.View:
                    break;
                case AB_RecordMode.UpdateOnFetch:
                    break;
                case AB_RecordMode.UpdateOnSelect:
                    break;
                //====RG END ClassViewModelCustomCode4====
            }

            //====RG START ClassViewModelCustomCode10====
            //====RG END ClassViewModelCustomCode10====

        }

        //====RG START ClassViewModelCustomCode3====
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, ClassEntity CurrentEntity)
        {
            switch (PropertyName)
            {
                default:
                    break;
            }

        }

        //====RG END ClassViewModelCustomCode3====

    }

}
