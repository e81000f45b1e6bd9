/*
 * Gathers module information for a client: command bars with their elements and commands, explorer
 * views with optional default-view columns, sub-browser interfaces and assembly extensions.
 * am_SelectAllModuleInfo starts one thread for each requested part and passes every thread the
 * same two-item array of input args and a shared return object. Each worker writes a different
 * property of that object, and the method joins all threads before returning it.
 * am_LoadCommandBarElements fills command bars from lazily loaded record sets in a shared cache
 * and recurses into sub-menus. am_SelectModuleExplorerViews turns active view references into
 * explorer view entities, filtered by client type.
 */
#region Namespace Reference
#region OBMERA namespace references
using System;
using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.Initialization;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.ActiveDirectory;
using AB_IFrameworkDALServiceContract = OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.AB_IFrameworkDALServiceContract;
using System.Collections.ObjectModel;
using NORSAVAN.AcceleratorShared;
using System.Data;
#endregion

#endregion
namespace OBMERA.Core.NORSAVAN.FrameworkDalForSQL {
	
	
	/// <summary>
	/// Data access layer for the security entities
	/// </summary>
	public partial class AB_SecurityInitializationComponentForSQL : AB_SecurityInitializationComponentBase {
		
		/// <summary>
		/// Fills each given bar with its location, timestamp and localized name and description,
		/// then attaches its matching elements. The three record sets in cache are each selected
		/// only while still null. The cache is passed by ref so recursive sub-menu calls reuse what
		/// an earlier call loaded. If a select fails, that entry stays null and a later call
		/// selects it again.
		/// </summary>
		protected virtual void am_LoadCommandBarElements(ObservableCollection<AB_CommandBarEntity> CommandBars, DateTime BornOnDate, string Location, AB_SelectModuleCommandBarsInputArgs InputArgs, ref CommandBarElementCache cache) {
			// Maps CommandID to the localized deep copy made in this invocation, so repeated
			// elements with one ID share a single copy. Each recursive call starts with its own
			// empty dictionary.
			Dictionary<string, AB_CommandEntity> commandCache = new Dictionary<string, AB_CommandEntity>();
			if ((cache.CommandBarElements == null)) {
				// Active elements only, through view "FWBE" with filtering on. A max count of
				// Int32.MaxValue - 1 leaves the row count effectively unbounded.
				AB_SelectReturnArgs getRecordSetReturnArgs = ap_CommandBarElementsDal.am_Select(new AB_SelectInputArgs<AB_CommandBarElementEntity>(new AB_CommandBarElementEntity() {
																																						 ActiveFlag = "A"
																																					 }) {
																																						 ap_View = "FWBE"
																																						 , ap_MaxCount = Int32.MaxValue - 1
																																						 , ap_Filter = true
																																					 });
				if (getRecordSetReturnArgs.ap_IsSuccess) {
					// The as-cast yields null when the output is not this collection type, which
					// leaves the cache entry unset.
					cache.CommandBarElements = getRecordSetReturnArgs.ap_OutputRecords as ObservableCollection<AB_CommandBarElementEntity>;
				}
			}
			if ((cache.Commands == null)) {
				// Unlike elements and bars, commands are selected with no ActiveFlag filter.
				AB_SelectReturnArgs getRecordSetReturnArgs = ap_CommandDal.am_Select(new AB_SelectInputArgs<AB_CommandEntity>(new AB_CommandEntity()) {
																													   ap_MaxCount = Int32.MaxValue - 1
																												   });
				if (getRecordSetReturnArgs.ap_IsSuccess) {
					cache.Commands = getRecordSetReturnArgs.ap_OutputRecords as ObservableCollection<AB_CommandEntity>;
				}
			}
			if ((cache.CommandBars == null)) {
				AB_SelectReturnArgs getRecordSetReturnArgs = ap_CommandBarDal.am_Select(new AB_SelectInputArgs<AB_CommandBarEntity>(new AB_CommandBarEntity() {
																																							   ActiveFlag = "A"
																																						   }) {
																																							   ap_MaxCount = Int32.MaxValue - 1
																																						   });
				if (getRecordSetReturnArgs.ap_IsSuccess) {
					cache.CommandBars = getRecordSetReturnArgs.ap_OutputRecords as ObservableCollection<AB_CommandBarEntity>;
				}
			}
			foreach (AB_CommandBarEntity cbe in CommandBars) {
				
				// The '&' replacement below runs after this call, so it applies to whatever name
				// and description the call leaves on the bar.
				this.am_SetMultilingualNameAndDesc(cbe.ap_EntityInfo.ap_AllProperties[AB_CommandBarEntity.CommandBarDescriptionProperty.ap_PropertyName], cbe.ap_EntityInfo.ap_AllProperties[AB_CommandBarEntity.CommandBarNameProperty.ap_PropertyName], cbe, "COMMANDBAR", cbe.CommandBarNumber.ToString(), InputArgs.ap_CultureInfoName);
				cbe.CommandBarLocation = Location;
				cbe.BornOnTimeStamp = BornOnDate;
				// replace '&' to '_' so can be displayed by mobile modules.
				cbe.CommandBarDescription = cbe.CommandBarDescription.Replace("&", "_");
				cbe.CommandBarName = cbe.CommandBarName.Replace("&", "_");
				// A null element cache is treated as empty. A bar with no matching elements keeps
				// its existing CommandBarElements value.
				ObservableCollection<AB_CommandBarElementEntity> commandBarElements = ((IEnumerable<AB_CommandBarElementEntity>)(cache.CommandBarElements ?? new ObservableCollection<AB_CommandBarElementEntity>())).Where(c => c.CommandBarNumber == cbe.CommandBarNumber).am_ToObservable();
				if (commandBarElements.Any()) {
					// The filtered collection holds the same element objects as the cache, so the
					// changes made below also show up in the cached entries.
					cbe.CommandBarElements = commandBarElements;
					foreach (AB_CommandBarElementEntity cbee in cbe.CommandBarElements) {
						// replace '&' to '_' so can be displayed by mobile modules.
						switch (cbee.ElementType) {
							case "COMMAND":
							case "USERCONTROL":
								// On a hit, the element shares the command object built for an
								// earlier element with this ID and takes its already localized
								// name and description.
								if (commandCache.TryGetValue(cbee.CommandID, out AB_CommandEntity cachedCommand)) {
									cbee.Command = cachedCommand;
									cbee.CommandName = cachedCommand.CommandName;
									cbee.Commanddescription = cachedCommand.CommandDescription;
								}
								else {
									AB_CommandEntity command = ((IEnumerable<AB_CommandEntity>)(cache.Commands)).FirstOrDefault(c => c.CommandID == cbee.CommandID);
									if (command != null) {
										// A deep copy keeps the '&' replacement, localization and
										// image choice from altering the shared cache.Commands
										// record. Here '&' is replaced before localization, the
										// reverse of the order used for bars.
										cbee.Command = command.am_CreateDeepCopy<AB_CommandEntity>();
										cbee.Command.CommandDescription = cbee.Command.CommandDescription.Replace("&", "_");
										cbee.Command.CommandName = cbee.Command.CommandName.Replace("&", "_");
										this.am_SetMultilingualNameAndDesc(cbee.Command.ap_EntityInfo.ap_AllProperties[AB_CommandEntity.CommandDescriptionProperty.ap_PropertyName], cbee.Command.ap_EntityInfo.ap_AllProperties[AB_CommandEntity.CommandNameProperty.ap_PropertyName], cbee.Command, "COMMAND", cbee.Command.CommandID, InputArgs.ap_CultureInfoName);
										cbee.CommandName = cbee.Command.CommandName;
										cbee.Commanddescription = cbee.Command.CommandDescription;
										// use Bitmap for WPF and WEB instead of Icon
										if (!string.IsNullOrEmpty(cbee.Command.Bitmap)) {
											cbee.Command.CommandImage = cbee.Command.Bitmap;
										}
										else {
											cbee.Command.CommandImage = cbee.Command.Icon;
										}
										// The key cannot already be present, because this branch
										// runs only after TryGetValue missed for the same
										// CommandID.
										commandCache.Add(cbee.Command.CommandID, cbee.Command);
									}
								}
								break;
							// The element points at the cached bar object itself, not a copy. The
							// recursive call then localizes that bar and loads its own elements.
							case "SUB-MENU":
								AB_CommandBarEntity subMenuCommandBar = ((IEnumerable<AB_CommandBarEntity>)(cache.CommandBars)).FirstOrDefault(c => c.CommandBarNumber == cbee.SubMenuPopupCommandBarNumber);
								if (subMenuCommandBar != null) {
									cbee.SubMenuCommandBar = subMenuCommandBar;
									// These are copied before the recursive call, so they hold the
									// bar's text as it stands in the cache at this moment.
									cbee.Commanddescription = subMenuCommandBar.CommandBarDescription;
									cbee.CommandName = subMenuCommandBar.CommandBarName;
									am_LoadCommandBarElements(new ObservableCollection<AB_CommandBarEntity>() {
																  subMenuCommandBar
															  }, BornOnDate, Location, InputArgs, ref cache);
								}
								break;
							// Reusable parts and unknown element types are left as selected.
							case "REUSABLE PART":
								break;
							default:
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// A worker is added only when its flag is set and its required input is present. For
		/// example, ap_SelectModuleCommands true with ModuleNumber 5 but SystemNumber 0 adds no
		/// command bar worker, and that property stays as the constructor left it. With no workers,
		/// a fresh return object comes back at once.
		/// </summary>
		public override AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfo(AB_SelectAllModuleInfoInputArgs InputArgs) {
			System.Collections.Generic.List<System.Threading.Thread> requestThreads = new List<System.Threading.Thread>();
			System.Threading.Thread thread;
			if (InputArgs.ap_SelectModuleCommands && (InputArgs.ap_ModuleNumber != 0) && (InputArgs.ap_SystemNumber != 0)) {
				thread = new System.Threading.Thread(_GetModInfo_GetAllCmdBars);
				requestThreads.Add(thread);
			}
			if (InputArgs.ap_SelectSbInterface && !String.IsNullOrEmpty(InputArgs.ap_SbInterfaceNameForLoadingSubBrowsers)) {
				thread = new System.Threading.Thread(_GetModinfo_SelectSbInterfaces);
				requestThreads.Add(thread);
			}
			if (InputArgs.ap_SelectModExplorerViews && !String.IsNullOrEmpty(InputArgs.ap_ExplorerBarComponentName)) {
				thread = new System.Threading.Thread(_GetModinfo_SelectModExplorerViews);
				requestThreads.Add(thread);
			}
			if (InputArgs.ap_SelectAssemblyExtension) {
				thread = new System.Threading.Thread(_GetModinfo_SelectAssemblyExtension);
				requestThreads.Add(thread);
			}
			AB_SelectAllModuleInfoReturnArgs selectAllModuleInfoReturnArgs = new AB_SelectAllModuleInfoReturnArgs();
			// Workers unpack this array by position: index 0 is the input, index 1 the shared
			// result.
			object[] argArray = new object[] {
									InputArgs,
									selectAllModuleInfoReturnArgs
								};
			// All threads start before any Join, so the selects run concurrently. The second loop
			// returns only after every thread has finished.
			foreach (System.Threading.Thread tr in requestThreads) {
				tr.Start(argArray);
			}
			foreach (System.Threading.Thread tr in requestThreads) {
				tr.Join();
			}
			return selectAllModuleInfoReturnArgs;
		}

		/// <summary>
		/// Worker that selects explorer views. When asked, it loads columns for the first default
		/// view whose ReferenceExtension equals the parent component, treating null and empty as
		/// equal on both sides. The loop stops at that first match whether or not columns were
		/// found.
		/// </summary>
		private void _GetModinfo_SelectModExplorerViews(object inObj) {
			object[] objects = ((object[])(inObj));
			AB_SelectAllModuleInfoInputArgs inputArgs = ((AB_SelectAllModuleInfoInputArgs)(objects[0]));
			AB_SelectAllModuleInfoReturnArgs allModuleInfoReturnArgs = ((AB_SelectAllModuleInfoReturnArgs)(objects[1]));
			allModuleInfoReturnArgs.ap_ModuleReferenceViewsReturnArgs = this.am_SelectModuleExplorerViews(new AB_SelectModExpViewsInputArgs(null, inputArgs.ap_ExplorerBarComponentName, inputArgs.ap_ParentSbInterfaceComponentForLoadingViews) {
																																			   ap_CultureInfoName = inputArgs.ap_CultureInfoName
																																			   , ap_ClientType = inputArgs.ap_ClientType
																																		   });
			if (inputArgs.ap_SelectViewColumnsForDefaultView && (allModuleInfoReturnArgs.ap_ModuleReferenceViewsReturnArgs.ap_RecordSet != null)) {
				foreach (AB_ModuleExplorerViewEntity moduleExplorerView in allModuleInfoReturnArgs.ap_ModuleReferenceViewsReturnArgs.ap_RecordSet) {
					if (((moduleExplorerView.ReferenceExtension == inputArgs.ap_ParentSbInterfaceComponentForLoadingViews)
								|| (string.IsNullOrEmpty(moduleExplorerView.ReferenceExtension) && string.IsNullOrEmpty(inputArgs.ap_ParentSbInterfaceComponentForLoadingViews))) && moduleExplorerView.DefaultView) {
						AB_SelectViewColumnsReturnArgs selectViewColumnsReturnArgs = this.am_SelectViewColumns(new AB_SelectViewColumnsInputArgs(inputArgs.ap_ModuleEntity, null, null, null, null, inputArgs.ap_UserID) {
																																   ap_ViewName = moduleExplorerView.ViewName
																															   });
						// Both branches break, so at most one view is ever given columns.
						if (selectViewColumnsReturnArgs.ap_RecordSet == null) {
							break;
						}
						else {
							moduleExplorerView.ViewColumns = selectViewColumnsReturnArgs.ap_RecordSet;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Worker that selects assembly extension records for the module number with kind "MODULE".
		/// </summary>
		private void _GetModinfo_SelectAssemblyExtension(object inObj) {
			object[] objects = ((object[])(inObj));
			AB_SelectAllModuleInfoInputArgs inputArgs = ((AB_SelectAllModuleInfoInputArgs)(objects[0]));
			AB_SelectAllModuleInfoReturnArgs allModuleInfoReturnArgs = ((AB_SelectAllModuleInfoReturnArgs)(objects[1]));
			allModuleInfoReturnArgs.ap_AssemblyExtensionReturnArgs = this.am_SelectAssemblyRecords(new AB_SelectAssemblyExtensionInputArgs(inputArgs.ap_ModuleNumber, "MODULE", inputArgs.ap_ModuleEntity));
		}

		/// <summary>
		/// Worker that selects the main sub-browser interfaces. When a detail interface name is
		/// given, it selects those too and appends them to the same record set, main entries first.
		/// </summary>
		private void _GetModinfo_SelectSbInterfaces(object inObj) {
			object[] objects = ((object[])(inObj));
			AB_SelectAllModuleInfoInputArgs inputArgs = ((AB_SelectAllModuleInfoInputArgs)(objects[0]));
			AB_SelectAllModuleInfoReturnArgs allModuleInfoReturnArgs = ((AB_SelectAllModuleInfoReturnArgs)(objects[1]));
			allModuleInfoReturnArgs.ap_SbInterfaceReturnArgs = this.am_SelectSbInterface(new AB_SelectSbInterfaceInputArgs(inputArgs.ap_SbInterfaceNameForLoadingSubBrowsers, inputArgs.ap_ReferenceExtension, inputArgs.ap_ModuleEntity) {
																															 ap_CultureInfoName = inputArgs.ap_CultureInfoName
																														 });
			if (inputArgs.ap_SelectDetailSbInterfaces
						&& !String.IsNullOrEmpty(inputArgs.ap_DetailSbInterfaceName)) {
				AB_SelectSbInterfaceReturnArgs sbInterfaceReturnArgs = this.am_SelectSbInterface(new AB_SelectSbInterfaceInputArgs(inputArgs.ap_DetailSbInterfaceName, inputArgs.ap_DetailReferenceExtension, inputArgs.ap_ModuleEntity));
				// A failed or empty detail select adds nothing and leaves the main result
				// unchanged.
				if ((sbInterfaceReturnArgs != null)
							&& (sbInterfaceReturnArgs.ap_RecordSet != null)) {
					foreach (AB_StandardBaseInterfaceEntity sbe in sbInterfaceReturnArgs.ap_RecordSet) {
						allModuleInfoReturnArgs.ap_SbInterfaceReturnArgs.ap_RecordSet.Add(sbe);
					}
				}
			}
		}

		/// <summary>
		/// Worker that builds command bar input from the module request. ap_SelectAllCmdBars maps
		/// to ap_SelectCommandBarsForAllLocations, and culture, user and client type are copied
		/// across.
		/// </summary>
		private void _GetModInfo_GetAllCmdBars(object inObj) {
			object[] objects = ((object[])(inObj));
			AB_SelectAllModuleInfoInputArgs inputArgs = ((AB_SelectAllModuleInfoInputArgs)(objects[0]));
			AB_SelectAllModuleInfoReturnArgs allModuleInfoReturnArgs = ((AB_SelectAllModuleInfoReturnArgs)(objects[1]));
			AB_SelectModuleCommandBarsInputArgs selectModuleCommandBarInputArgs = new AB_SelectModuleCommandBarsInputArgs(null, inputArgs.ap_SystemNumber, inputArgs.ap_ApplicationNumber, inputArgs.ap_ModuleNumber, inputArgs.ap_CommandBarLocation) {
				ap_SelectCommandBarsForAllLocations = inputArgs.ap_SelectAllCmdBars
			};
			selectModuleCommandBarInputArgs.ap_CultureInfoName = inputArgs.ap_CultureInfoName;
			selectModuleCommandBarInputArgs.ap_UserID = inputArgs.ap_UserID;
			selectModuleCommandBarInputArgs.ap_ClientType = inputArgs.ap_ClientType;
			AB_SelectModuleCommandBarsInputArgs localTypedInputArgs = selectModuleCommandBarInputArgs;
			allModuleInfoReturnArgs.ap_CommandBarReturnArgs = this.am_SelectModuleCommandBars(localTypedInputArgs);
		}

		/// <summary>
		/// Builds explorer views for a component. The database time is read once, so every view
		/// gets the same BornOnTimeStamp.
		/// </summary>
		public override AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViews(AB_SelectModExpViewsInputArgs InputArgs) {
			ObservableCollection<AB_ModuleExplorerViewEntity> viewEntities = new ObservableCollection<AB_ModuleExplorerViewEntity>();
			DateTime serverDateAndTime = ap_ViewReferencesDal.am_GetCurrentDbDateAndTime();
			AB_ViewReferenceEntity viewReferenceSearchEntity = new AB_ViewReferenceEntity() {
																   ReferenceID = InputArgs.ap_ExplorerBarComponentName
																   , ReferenceExtension = InputArgs.ap_SbInterfaceComponentName
																   , ActiveFlag = "A"
															   };
			// The query's where clauses cover ReferenceID and ActiveFlag only. Matching on
			// ReferenceExtension is done later by the explorer views worker.
			AB_Query query = new AB_Query("FWRWV02_ME");
			query.am_AddWhereClause(AB_ViewReferenceEntity.ReferenceIDProperty.ap_PropertyName, "=", InputArgs.ap_ExplorerBarComponentName);
			query.am_AddWhereClause(AB_ViewReferenceEntity.ActiveFlagProperty.ap_PropertyName, "=", "A");
			AB_SelectReturnArgs<AB_ViewReferenceEntity> explorerViewReferencesReturnArgs =
						ap_ViewReferencesDal.am_Select(new AB_SelectInputArgs<AB_ViewReferenceEntity>("FWRWV02_ME"
															 , AB_SearchMethods.Equals
															 , viewReferenceSearchEntity
															 , query
															 , Int32.MaxValue
															 , true
															   )) as AB_SelectReturnArgs<AB_ViewReferenceEntity>;
			// Views are built only when the code is "OK" and a record set came back. Otherwise an
			// empty collection is returned with the select's code and messages.
			if ((explorerViewReferencesReturnArgs.ap_ReturnCode == "OK") && (explorerViewReferencesReturnArgs.ap_RecordSet != null)) {
				foreach (AB_ViewReferenceEntity viewReference in explorerViewReferencesReturnArgs.ap_RecordSet) {
					// The flags are compared with false, so only references explicitly disabled
					// are skipped. WPF uses EnableForWPF, SL and WEB use EnableForSilverlight, and
					// any other client type keeps every reference.
					if ((InputArgs.ap_ClientType == "WPF") && (viewReference.EnableForWPF == false)) {
						continue;
					}
					if ((InputArgs.ap_ClientType == "SL" || InputArgs.ap_ClientType == "WEB") && viewReference.EnableForSilverlight == false) {
						continue;
					}
					// Null flags default to false and a null max count to 25, so the .Value reads
					// below have values.
					if (viewReference.AutoLoadFlag == null) {
						viewReference.AutoLoadFlag = false;
					}
					if (viewReference.DefaultViewFlag == null) {
						viewReference.DefaultViewFlag = false;
					}
					if (viewReference.ShowComponent == null) {
						viewReference.ShowComponent = false;
					}
					if (viewReference.DefaultMaxCount == null) {
						// Set max count to 25.
						viewReference.DefaultMaxCount = 25;
					}
					AB_ModuleExplorerViewEntity viewEntity = new AB_ModuleExplorerViewEntity() {
																 AutoLoad = viewReference.AutoLoadFlag.Value
																 , BuildDirection = viewReference.BuildDirection
																 , DefaultView = viewReference.DefaultViewFlag.Value
																 , DisplaySequence = viewReference.SequenceNumber.Value
																 , MaxCount = viewReference.DefaultMaxCount.Value
																 , ReferenceID = viewReference.ReferenceID
																 , ReferenceExtension = viewReference.ReferenceExtension
																 , ShowComponent = viewReference.ShowComponent.Value
																 , ViewDescription = viewReference.Viewdescription
																 , ViewName = viewReference.ViewName
															 }
					;
					viewEntity.BornOnTimeStamp = serverDateAndTime;
					// Only the description is localized here, because the name argument is null.
					this.am_SetMultilingualNameAndDesc(viewEntity.ap_EntityInfo.ap_AllProperties[AB_ModuleExplorerViewEntity.ViewDescriptionProperty.ap_PropertyName], null, viewEntity, "VIEW", viewEntity.ViewName, InputArgs.ap_CultureInfoName);
					viewEntities.Add(viewEntity);
				}
			}
			// Null messages are replaced by an empty list, so callers always get a list.
			return new AB_SelectModExpViewsReturnArgs(explorerViewReferencesReturnArgs.ap_Messages ?? new List<AB_Message>(), explorerViewReferencesReturnArgs.ap_ReturnCode, viewEntities);
		}
	}
}
