/*
 * Drives the security tree screen for a user group. It loads tree nodes and authorization entities
 * from a business process object, keeps them in observable collections, and sends edited nodes
 * back for saving. Each business call casts ap_BPObject to either the service client or the
 * in-process FrameworkAuthBP, depending on ap_BPIsService, so the same method works remotely or
 * directly. The Async variants run the synchronous method on a BackgroundWorker and report through
 * a completion event, turning any exception into an ER return code. Loading copies each node's
 * checked state into OriginalIsChecked throughout the tree.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.FrameworkAuthBusinessProcess;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.FrameworkAuthViewModel.ServiceProxy;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;


namespace NORSAVAN.FrameworkAuthViewModel
{
public	 class FrameworkAuthViewModel : AB_ViewModel<FrameworkAuthEntity>
   {
		/// <summary>
		/// Signature of the LoadRecordsForUserGroupCompleted event; it receives either the worker's
		/// result or an ER result built from the exception.
		/// </summary>
		public delegate void LoadRecordsForUserGroupCompletedHandler(LoadSecurityTreeViewReturnArgs returnArgs);
		public delegate void SaveSecurityTreeViewCompletedHandler(SaveSecurityTreeViewReturnArgs returnArgs);

        #region Observable Collections

		/// <summary>
		/// Backing field created on first read, so FrameworkAuthEntities does not return null
		/// before any load; the setter can still store null.
		/// </summary>
		ObservableCollection<FrameworkAuthEntity> _FrameworkAuthEntities;
		public ObservableCollection<FrameworkAuthEntity> FrameworkAuthEntities
		{
			get
			{
				if (_FrameworkAuthEntities == null)
				{
					_FrameworkAuthEntities = new ObservableCollection<FrameworkAuthEntity>();
				}
				return _FrameworkAuthEntities;
			}
			set
			{
				_FrameworkAuthEntities = value;
			}
		}


		/// <summary>
		/// Unlike the field above, this one has no lazy creation and stays null until
		/// LoadRecordsForUserGroup runs.
		/// </summary>
		ObservableCollection<SecurityTreeEntity> _SecurityTreeEntities;
		public
		ObservableCollection<SecurityTreeEntity> SecurityTreeEntities
		{
			get
			{
				return _SecurityTreeEntities;
			}
			set
			{
				_SecurityTreeEntities = value;
			}
		}

        #endregion Observable Collections

        #region SetUp

        void RG_SetParentProperties()
		{
                // These values pair with the casts in the business methods: remote calls cast
                // ap_BPObject to FrameworkAuthBPServiceContractClient and direct calls cast it to
                // FrameworkAuthBP, so changing one side means changing the other.
                ap_RemoteBPTypeFullName =  "NORSAVAN.FrameworkAuthViewModel.ServiceProxy.FrameworkAuthBPServiceContractClient";
				ap_DirectBPType =  typeof (FrameworkAuthBP);
				ap_RemoteBPServiceName =  "FrameworkAuthBP.svc";
		}

		protected	override void am_SetParentProperties()
		{
			RG_SetParentProperties() ; 	
			ap_BPServiceOverrideKey = "A4DNBP";	  	          
		}	

		protected 	override void 	am_OnBPObjectInitialized()
		{
		}
		
		public	override void 	am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs,IList CurrentSelectedItems,
		  FrameworkAuthEntity FocusedItem)
		{
                        switch (InputArgs.ap_SelectionState)
                        {
                                case AB_SelectionState.Single:
                                        break;

                                case AB_SelectionState.Multiple:
                                        break;

                                case AB_SelectionState.None:
                                        break;
                        }         		
		}

		public	override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, FrameworkAuthEntity CurrentDataContext)
		{
            switch (InputArgs.ap_Mode)
                {
                    case AB_RecordMode.Add:
                        break;

                    case AB_RecordMode.InlineAdd:
                        break;

                    case AB_RecordMode.Update:
                        break;

                    case AB_RecordMode.InlineEdit:
                        break;
                }
		}
		
		protected 	override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string  PropertyName,  FrameworkAuthEntity CurrentEntity)
		{
				
		}
		#endregion SetUp

		#region Business Methods

		public LoadSecurityTreeViewReturnArgs LoadRecordsForUserGroup(int userGroupId, int requestingSystemNumber)
		{
            // Replaced before the call, so a non-OK return code or a null tree in the result
            // leaves an empty tree rather than the previous group's nodes.
            this.SecurityTreeEntities = new ObservableCollection<SecurityTreeEntity>();
			LoadSecurityTreeViewReturnArgs returnArgs = null;
			if (this.ap_BPIsService)
			{
				returnArgs = ((FrameworkAuthBPServiceContractClient)this.ap_BPObject).GetRecordsForSecurityTreeview(userGroupId, requestingSystemNumber);
			}
			else
			{
				returnArgs = ((FrameworkAuthBP)this.ap_BPObject).GetRecordsForSecurityTreeview(userGroupId, requestingSystemNumber);
			}

			// Any code other than the literal OK leaves the tree empty and FrameworkAuthEntities
			// unchanged from before the call.
			if (returnArgs.ap_ReturnCode == "OK")
			{
				if (returnArgs.SecurityTreeEntities != null)
				{
					this.SecurityTreeEntities = new ObservableCollection<SecurityTreeEntity>(returnArgs.SecurityTreeEntities.ToList());
					// Runs on the nodes that were just bound, recording their checked state as the
					// baseline.
					ResetEntities(this.SecurityTreeEntities);
				}
				// When the result has no entities, the previous FrameworkAuthEntities are kept.
				if (returnArgs.FrameworkAuthEntities != null)
				{
					this.FrameworkAuthEntities = new ObservableCollection<FrameworkAuthEntity>(returnArgs.FrameworkAuthEntities.ToList());
				}
			}
			return returnArgs;
		}

        /// <summary>
        /// Used for ASYNC calls to RecordsForUserGroup 
        /// </summary>
        public void LoadRecordsForUserGroupAsync(int userGroupId, int requestingSystemNumber)
        {
            // Each call creates its own worker, so overlapping loads run concurrently and each
            // raises LoadRecordsForUserGroupCompleted separately.
            System.ComponentModel.BackgroundWorker bwRecordsForUserGroup = new System.ComponentModel.BackgroundWorker();

            // what to do in the background thread
            bwRecordsForUserGroup.DoWork += new DoWorkEventHandler(
              LoadRecordsForUserGroupbw_DoWork);

            // what to do when worker completes its task 
            bwRecordsForUserGroup.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
              LoadRecordsForUserGroupbw_RunWorkerCompleted);

            // Order matters: DoWork reads index 0 as the user group id and index 1 as the system
            // number, unboxing both with int casts.
            List<object> queryParams = new List<object>();
            queryParams.Add(userGroupId);
            queryParams.Add(requestingSystemNumber);

            bwRecordsForUserGroup.RunWorkerAsync(queryParams); // DoWork
        }

        private void LoadRecordsForUserGroupbw_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> queryParams = e.Argument as List<object>;
            // A non-list argument ends DoWork with no result, so the completion handler raises the
            // event with a null returnArgs.
            if (queryParams == null) return;

            int userGroupId = (int)queryParams[0];
            int requestingSystemNumber = (int)queryParams[1];

            // Runs on the worker thread, so the collection properties are also replaced from that
            // thread.
            e.Result = LoadRecordsForUserGroup(userGroupId, requestingSystemNumber);
        }

        public event LoadRecordsForUserGroupCompletedHandler LoadRecordsForUserGroupCompleted;

        private void LoadRecordsForUserGroupbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here as e.Error, and reading e.Result would
            // rethrow it, so an ER result holding the exception message and null collections is
            // built instead.
            LoadSecurityTreeViewReturnArgs returnArgs = e.Error == null ? e.Result as LoadSecurityTreeViewReturnArgs : new LoadSecurityTreeViewReturnArgs(AB_ReturnCodes.ER.ToString(), new List<AB_Message>() { new AB_Message(e.Error.Message) }, null, null);

            // raise the event
            if (this.LoadRecordsForUserGroupCompleted != null)
            {
                // RunWorkerCompleted is posted to the synchronization context captured when
                // RunWorkerAsync was called, so handlers normally run on the thread that started
                // the load.
                this.LoadRecordsForUserGroupCompleted(returnArgs);
            }
        }

		/// <summary>
		/// Walks the tree depth first, copying IsChecked into OriginalIsChecked, with a null
		/// IsChecked counted as unchecked; for example, a parent with IsChecked null and a child
		/// with true end up with false and true.
		/// </summary>
		private static void ResetEntities(IEnumerable<SecurityTreeEntity> entities)
		{
			foreach (var entity in entities)
			{
				entity.OriginalIsChecked = entity.IsChecked.GetValueOrDefault(false);
				ResetEntities(entity.Children);
			}
		}

		/// <summary>
		/// Builds the input args with the user name and password read from the identity store at
		/// call time, dispatches the same way as the load, and leaves the local collections and
		/// OriginalIsChecked values untouched.
		/// </summary>
		public SaveSecurityTreeViewReturnArgs SaveSecurityTreeView(IEnumerable<SecurityTreeEntity> entitiesToSave, IEnumerable<FrameworkAuthEntity> frameworkAuthEntities, Nullable<int> userGroupId)
		{
            // Construct the input args for the call to the BP
            SaveSecurityTreeViewInputArgs inputArgs = new SaveSecurityTreeViewInputArgs(entitiesToSave, frameworkAuthEntities, userGroupId,
            AB_DataPropertyController.ap_UserIdentityStore.ap_UserName,AB_DataPropertyController.ap_UserIdentityStore.ap_Password);
            SaveSecurityTreeViewReturnArgs returnArgs = null;
            if (this.ap_BPIsService)
            {
                returnArgs = ((FrameworkAuthBPServiceContractClient)this.ap_BPObject).SaveSecurityTreeview(inputArgs);
            }
            else
            {
                returnArgs = ((FrameworkAuthBP)this.ap_BPObject).SaveSecurityTreeview(inputArgs);
            }

            return returnArgs;
		}

		public void SaveSecurityTreeViewAsync(IEnumerable<SecurityTreeEntity> entitiesToSave, IEnumerable<FrameworkAuthEntity> frameworkAuthEntities, Nullable<int> userGroupId)
		{
			// Each call creates its own worker, so overlapping saves run concurrently and each
			// raises SaveSecurityTreeViewCompleted separately.
			BackgroundWorker bwSaveSecurityTreeview = new BackgroundWorker();

			// what to do in the background thread
			bwSaveSecurityTreeview.DoWork += new DoWorkEventHandler(SaveSecurityTreeViewAsyncbw_DoWork);

			// what to do when worker completes its task 
			bwSaveSecurityTreeview.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SaveSecurityTreeViewAsyncbw_RunWorkerCompleted);

			// Order must match the index reads in DoWork: tree nodes, then authorization entities,
			// then the user group id.
			object[] queryParams = { entitiesToSave, frameworkAuthEntities, userGroupId };
			bwSaveSecurityTreeview.RunWorkerAsync(queryParams); // DoWork
		}

		public event SaveSecurityTreeViewCompletedHandler SaveSecurityTreeViewCompleted;

		private void SaveSecurityTreeViewAsyncbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// An error is turned into an ER result carrying the exception message, mirroring the
			// load completion handler.
			SaveSecurityTreeViewReturnArgs returnArgs = e.Error == null ? e.Result as SaveSecurityTreeViewReturnArgs : new SaveSecurityTreeViewReturnArgs(AB_ReturnCodes.ER.ToString(), new List<AB_Message>() { new AB_Message(e.Error.Message) });

			// raise the event
			if (this.SaveSecurityTreeViewCompleted != null)
			{
				this.SaveSecurityTreeViewCompleted(returnArgs);
			}
		}

		private void SaveSecurityTreeViewAsyncbw_DoWork(object sender, DoWorkEventArgs e)
		{
			var args = e.Argument as object[];
			// The as casts yield null for mismatched types, and the Nullable<int> cast lets a null
			// group id unbox to null instead of throwing.
			e.Result = this.SaveSecurityTreeView(args[0] as IEnumerable<SecurityTreeEntity>, args[1] as IEnumerable<FrameworkAuthEntity>, (Nullable<int>)args[2]);
		}

		#endregion Business Methods
	}
}
