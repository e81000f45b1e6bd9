/*
 * String-keyed drop-down model that uses the controller's framework helper to look up a
 * standard-base interface entity from a reference ID, and from that entity gets the module number,
 * the module and whether an enabled OPEN command exists. Each of these lookups goes through
 * _controller, so am_Initialize must run before any of them is read. The generic subclass ties the
 * model to an entity type and a view model. It maps the selected ID to and from the entities in
 * ap_Entities, fetches the selected item by its unique key and builds SelectListItem lists. The
 * data mode is taken from ap_DefaultDataMode on first read and is reset to it by
 * am_OnDemandItemLoad.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.Base.Controllers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base.Models
{
    public abstract class AB_DataEntityDropDownModel : AB_DropDownModel<String>
    {
        protected AB_BaseController _controller;

        /// <summary>
        /// Computed once per instance; after that the cached answer is returned even if the
        /// interface entity changes.
        /// </summary>
        private bool? _isOpenModeAllowed;
        /// <summary>
        /// Null means the lookup has not run yet. It also stays null when the lookup finds no
        /// record, so the next read queries again.
        /// </summary>
        private AB_StandardBaseInterfaceEntity _sbInterfaceEntity = null;

        /// <summary>
        /// Null until the first read or set of ap_DataMode.
        /// </summary>
        private AB_DropDownDataMode? _DataMode;

        protected abstract string ap_CurrentView { get; set; }

        protected abstract string ap_ComboBoxDisplayMemberPath { get; set; }
        protected abstract int ap_MaxCount { get; set; }

        /// <summary>
        /// Flags naming which key values mean "no value". The base returns ZERO, so an entity whose
        /// compact key is "0" clears the selection in ap_SelectedEntity.
        /// </summary>
        public virtual AB_DropDownNoValue ap_NoValueFlags
        {
            get { return AB_DropDownNoValue.ZERO; }
        }

        public void am_Initialize(ControllerBase controller)
        {
            // Debug.Assert fires only in debug builds. In release builds a controller of another
            // type leaves _controller null because of the as cast.
            Debug.Assert(controller is AB_BaseController, String.Format("am_Initialize() requires a controller derived from AB_BaseController; {0} is not a descendant", GetType().Name));
            _controller = controller as AB_BaseController;
        }

        public enum AB_DropDownPreviewStyle
        {
            Textbox,
            RawText
        }

        public Boolean ap_IsPreviewMode { get; set; }
        private AB_DropDownPreviewStyle _previewStyle = AB_DropDownPreviewStyle.Textbox;
        public AB_DropDownPreviewStyle ap_PreviewStyle { get; set; }

        public Boolean ap_IsOpenModeAllowed
        {
            get
            {
                // If ap_SbInterfaceEntity is null, reading its ModuleNumber throws inside the try
                // block of _IsOpenModeAllowed; the error is logged and the result is false.
                if (!_isOpenModeAllowed.HasValue)
                    _isOpenModeAllowed = _IsOpenModeAllowed(ap_SbInterfaceEntity);

                return _isOpenModeAllowed.Value;
            }
        }

        /// <summary>
        /// Empty by default, so a subclass must override either this or ap_SbInterfaceEntity.
        /// </summary>
        protected virtual string ap_SbInterfaceReferenceID { get { return ""; } }
        public virtual AB_StandardBaseInterfaceEntity ap_SbInterfaceEntity
        {
            get
            {
                if (_sbInterfaceEntity == null)
                {
                    Debug.Assert(!String.IsNullOrWhiteSpace(ap_SbInterfaceReferenceID), "Either ap_SbInterfaceReferenceID or ap_SbInterfaceEntity must be overridden in " + GetType().Name);
                    // Queries by reference ID with an empty second argument and null, and keeps
                    // only the first record returned.
                    var returnArgs = _controller.ap_FrameworkHelper.ap_ViewModel.am_SelectStandardBaseInterface(new AB_SelectSbInterfaceInputArgs(ap_SbInterfaceReferenceID, "", null));
                    if (returnArgs.ap_RecordSet.Count > 0)
                        _sbInterfaceEntity = returnArgs.ap_RecordSet[0];
                }
                return _sbInterfaceEntity;
            }
        }

        public int ap_ModuleNumber
        {
            get
            {
                // -1 stands for "no interface entity"; ap_Module turns that into null without
                // asking the helper.
                return ap_SbInterfaceEntity == null ? -1 : ap_SbInterfaceEntity.ModuleNumber;
            }
        }

        public AB_ModuleEntity ap_Module
        {
            get { return ap_ModuleNumber < 0 ? null : _controller.ap_FrameworkHelper.am_GetModuleByModuleNumber(ap_ModuleNumber); }
        }

        public string ap_View { get { return ap_CurrentView; } }

        public virtual string ap_Label { get { return null; } }

        public virtual AB_DropDownDataMode ap_DefaultDataMode
        {
            get { return AB_DropDownDataMode.PAGED; }
        }

        private bool _allowEmptySelection = true;
        public bool ap_AllowEmptySelection
        {
            get { return _allowEmptySelection; }
            set { _allowEmptySelection = value; }
        }

        public AB_DropDownDataMode ap_DataMode
        {
            get
            {
                // The first read copies ap_DefaultDataMode; later reads return the stored mode
                // until the setter or am_OnDemandItemLoad replaces it.
                if (!_DataMode.HasValue)
                {
                    // Assert this early on:
                    Debug.Assert(ap_DefaultDataMode == AB_DropDownDataMode.NONE || ap_DefaultDataMode == AB_DropDownDataMode.PAGED, "ap_DefaultDataMode must be set to ALL or PAGED in " + GetType().Name);
                    _DataMode = ap_DefaultDataMode;
                }

                return _DataMode.Value;
            }
            set
            {
                _DataMode = value;
            }
        }

        public virtual string ap_ControllerName { get { return null; } }

        public Boolean ap_StartLoadingFromSelectedItem { get; set; }

        protected override String am_DefaultID()
        {
            return base.am_DefaultID();
        }
        /// <summary>
        /// IDs are already strings, so converting to and from strings returns the value unchanged.
        /// </summary>
        protected override String am_IDToString(String IDValue) { return IDValue; }
        protected override String am_StringToID(String IDValue) { return IDValue; }

      

        /// <summary>
        /// Returns "*ALL" whatever view name is passed.
        /// </summary>
        protected virtual string am_SetCategory(string viewName)
        {
            return "*ALL";
        }

        public virtual bool ap_EnableForWeb { get { return true; } }

        public bool ap_PreviousRecordsIsEnabled { get; protected set; }
        public bool ap_MoreRecordsIsEnabled { get; protected set; }
        public bool ap_ClearSelectionButtonIsVisible { get; protected set; }

        public AB_PagingInfo ap_PageBack { get; protected set; }
        public AB_PagingInfo ap_PageForward { get; protected set; }

        public bool ap_DoNotAllowAutoComplete { get; protected set; }

        /// <summary>
        /// Reads the module's SYSTEM command bars, flattens their elements and returns true only if
        /// some command has ID "OPEN" and IsEnabled true. A null or empty list gives false, and any
        /// exception is logged with its stack trace and also gives false.
        /// </summary>
        private Boolean _IsOpenModeAllowed(AB_StandardBaseInterfaceEntity sbiEntity)
        {
            try
            {
                var commandBars = _controller.ap_FrameworkHelper.am_GetCommandBars(sbiEntity.ModuleNumber, "SYSTEM", false);
                if (commandBars == null || commandBars.Count == 0)
                    return false;

                var actual = commandBars.SelectMany(cbe => cbe.CommandBarElements).Any(command => command.Command.CommandID == "OPEN" && command.Command.IsEnabled == true);

                return actual == true;
            }
            catch (Exception e)
            {
                _controller.am_LogError(e.Message + " " + e.StackTrace, "isOpenModeAllowed");
                return false;
            }
        }

    }

    public abstract partial class AB_DataEntityDropDownModel<Tentity> : AB_DataEntityDropDownModel where Tentity : AB_BusinessObjectEntityBase, new()
    {
        protected abstract AB_ViewModel<Tentity> ap_ViewModel { get; }

        public override bool ap_EnableForWeb
        {
            get
            {
                // Looked up by the full type name of Tentity. When the helper returns null, a
                // warning is logged and the drop-down is treated as enabled.
                var enabled = _controller.ap_FrameworkHelper.am_GetIsModuleEnabledForWebByDataEntityNamespace(typeof(Tentity).FullName);
                if (enabled.HasValue)
                    return enabled.Value;

                _controller.am_LogWarn("Assuming true: " + "AB_DataEntityDropDownModel.ap_EnableForWeb for " + GetType().Name);

                return true;
            }
        }
        public Tentity ap_SelectedEntity
        {
            get
            {
                // Returns null when nothing is selected or no entities are loaded. It also returns
                // null when the selected key is not among the loaded entities, because it searches
                // only ap_Entities.
                var key = ap_SelectedItemID;
                if (string.IsNullOrWhiteSpace(key) || ap_Entities == null)
                    return null;
                var match = ap_Entities.FirstOrDefault(ent => ent.ap_CompactUniqueKey == key);
                return match;
            }
            set
            {
                // A null entity or the compact key compared here clears the selection. Then "0"
                // clears it when the ZERO flag is set, and a blank key clears it when EMPTYSTRING
                // is set. With the default flags, key "0" gives null, while key " " is stored as
                // it is.
                if (value == null || value.ap_CompactUniqueKey == "^21")
                {
                    ap_SelectedItemID = null;   // Force empty selection
                }
                else
                {
                    if (ap_NoValueFlags.HasFlag(AB_DropDownNoValue.ZERO))
                    {
                        if (value.ap_CompactUniqueKey == "0")
                        {
                            ap_SelectedItemID = null;   // Force empty selection
                            return;
                        }
                    }

                    if (ap_NoValueFlags.HasFlag(AB_DropDownNoValue.EMPTYSTRING))
                    {
                        if (String.IsNullOrWhiteSpace(value.ap_CompactUniqueKey))
                        {
                            ap_SelectedItemID = null;   // Force empty selection
                            return;
                        }
                    }

                    ap_SelectedItemID = value.ap_CompactUniqueKey;
                }
            }
        }
        public void am_OnDemandItemLoad(string pagingEntityKey = null, string searchMethod = null)
        {
            // Discards any mode set earlier, so every on-demand load starts from the default mode
            // before populating with the optional paging key and search method.
            ap_DataMode = ap_DefaultDataMode;
            am_PopulateItems(pagingEntityKey, searchMethod);
        }

        private bool _IsSelectedEntity(Tentity entity) => entity.ap_CompactUniqueKey == ap_SelectedItemID;

        /// <summary>
        /// Returns a blank Tentity; overrides can return a pre-filled entity.
        /// </summary>
        protected virtual AB_BusinessObjectEntityBase am_CreateSelectEntity()
        {
            var entity = new Tentity();
            return entity;
        }

        protected virtual AB_SelectReturnArgs am_SelectDropDownItems()
        {
            // Default selection: no key or filters, searching with GREATER_THAN.
            return am_SelectDropDownItems(null, null, AB_SearchMethods.GREATER_THAN, null);
        }
        private AB_FetchReturnArgs am_FetchByMatchWithRetArgs(Tentity searchEntity)
        {
            // The key has to be spread into the entity's properties before the generic fetch can
            // match on them.
            searchEntity.am_ParseUniqueKeyIntoProperties();

            var inputArgs = AB_FetchInputArgs.am_CreateGenericFetchInputArgs(searchEntity, false, 0, 0);
            var returnArgs = ap_ViewModel.am_Fetch(inputArgs);
            return returnArgs;
        }

        protected virtual AB_FetchReturnArgs am_FetchSelectedItem()
        {
            // Builds the search entity from ap_SelectedItemID and fetches it the same way as
            // am_FetchByMatchWithRetArgs.
            var sEntity = new Tentity()
            {
                ap_UniqueKey = ap_SelectedItemID
            };
            sEntity.am_ParseUniqueKeyIntoProperties();
            var returnArgs = ap_ViewModel.am_Fetch(AB_FetchInputArgs.am_CreateGenericFetchInputArgs(sEntity, false, 0, 0));

            return returnArgs;

        }

        protected override void am_PopulateItems()
        {
            // Forwards to the overload with no paging key and no search method.
            am_PopulateItems(null, null);
        }

        protected ObservableCollection<Tentity> ap_Entities { get; set; }

        /// <summary>
        /// Each entity becomes an item whose value is its compact key and whose text is the indexer
        /// value at ap_ComboBoxDisplayMemberPath as a string. ap_Entities must be set before this
        /// is called.
        /// </summary>
        protected List<SelectListItem> EntitiesToSelectList(bool includeEmptyDefault = true)
        {
            var items = ap_Entities
                           .Select(e => new SelectListItem
                           {
                               Value = e.ap_CompactUniqueKey,
                               Text = Convert.ToString(e[ap_ComboBoxDisplayMemberPath])
                           })
                           .ToList();

            // The blank item goes at index 0 and is marked selected, so three entities give four
            // items with the blank one chosen.
            if (includeEmptyDefault)
                items.Insert(0, new SelectListItem { Value = "", Text = "", Selected = true });

            return items;
        }
    }
}
