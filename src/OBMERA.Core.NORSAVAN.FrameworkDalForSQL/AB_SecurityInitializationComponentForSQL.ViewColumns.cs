/*
 * Loads two kinds of framework metadata through data-access objects and stamps each returned row
 * with the database's current time. The interface lookup selects active interface records by
 * reference ID and extension, cleans their names and sets their name and description for the
 * caller's culture. The view-column lookup walks a view's inheritance chain upward, layers each
 * descendant's columns over its ancestors' and puts a user's own overrides on top. It then merges
 * the columns by field name and orders them by display sequence. When a user key is given, the
 * whole-table reads behind that lookup are kept in a shared short-expiration cache under that key.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.Initialization;
using OBMERA.Core.NORSAVAN.Caching;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Runtime.Caching;
using NORSAVAN.AcceleratorShared;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForSQL
{
    public partial class AB_SecurityInitializationComponentForSQL : AB_SecurityInitializationComponentBase
    {
        #region SB_INTERFACE

        /// <summary>
        /// Select a list of SB_Interface.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_SelectSbInterfaceReturnArgs am_SelectSbInterface(AB_SelectSbInterfaceInputArgs InputArgs)
        {
            AB_StandardBaseInterfaceEntity entity;
            DateTime thisDbRequestBirthTimestamp;

            // The filter entity limits the select to active rows ("A") that match the caller's
            // reference ID and extension.
            entity = new AB_StandardBaseInterfaceEntity
            {
                ReferenceID = InputArgs.ap_ReferenceID,
                ReferenceExtension = InputArgs.ap_ReferenceExtension,
                ActiveFlag = "A"
            };

            // Database time is read once, before the select, so every row in this result carries
            // the same birth timestamp from the server clock rather than the local one.
            thisDbRequestBirthTimestamp = this.ap_SBInterfaceDal.am_GetCurrentDbDateAndTime();
            // Searches with AB_SearchMethods.StartsWith against the filter entity and its default
            // query; the untyped result is cast back to the typed select result to reach its
            // record set.
            AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity> selectReturnArgs = this.ap_SBInterfaceDal.am_Select(new AB_SelectInputArgs<AB_StandardBaseInterfaceEntity>("FWSBVSY", AB_SearchMethods.StartsWith, entity, entity.am_BuildDefaultQuery(), int.MaxValue, true)) as AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity>;

            // A null record set skips the per-row work, and the select's messages and code are
            // returned as they are.
            if (null != selectReturnArgs.ap_RecordSet)
            {
                foreach (AB_StandardBaseInterfaceEntity sbIFE in selectReturnArgs.ap_RecordSet)
                {
                    // Every ampersand in the name is replaced with an underscore before the name
                    // is used further.
                    sbIFE.Name = sbIFE.Name.Replace("&", "_");
                    sbIFE.BornOnTimeStamp = thisDbRequestBirthTimestamp;
                    // Passes the description and name property descriptors with the "SBINTERFACE"
                    // category, the row's unique key and the caller's culture, so the row's name
                    // and description are set for that culture.
                    this.am_SetMultilingualNameAndDesc(sbIFE.ap_EntityInfo.ap_AllProperties[AB_StandardBaseInterfaceEntity.DescriptionProperty.ap_PropertyName], sbIFE.ap_EntityInfo.ap_AllProperties[AB_StandardBaseInterfaceEntity.NameProperty.ap_PropertyName], sbIFE, "SBINTERFACE", sbIFE.ap_UniqueKey, InputArgs.ap_CultureInfoName);
                }
            }
             
            // The select's messages and return code pass through unchanged, so a failed select
            // reaches the caller with its own code.
            return new AB_SelectSbInterfaceReturnArgs(selectReturnArgs.ap_Messages, selectReturnArgs.ap_ReturnCode, selectReturnArgs.ap_RecordSet);

        }
        #endregion

        #region Framework SP

            #region Views

                #region Caches & Method Implementation

                /// <summary>
                /// View Column Cache
                /// </summary>
                protected AB_Cache ap_ViewColumnCache
                {
                    // Reads the "ViewColumnCache" entry from a static collection of
                    // short-expiration caches, so every instance of this component uses the same
                    // cache.
                    get { return AB_SecurityInitializationComponentForSQL.ap_ShortExpirationCaches["ViewColumnCache"]; }
                }

                /// <summary>
                /// Select View Columns.
                /// </summary>
                /// <param name="InputArgs"></param>
                /// <returns></returns>
                public override AB_SelectViewColumnsReturnArgs am_SelectViewColumns(AB_SelectViewColumnsInputArgs InputArgs)
                {
                    // Holds one column list per view level, ancestors first and the user's
                    // overrides last; the merge below relies on this order, because a later list
                    // overwrites an earlier list's column with the same field.
                    List<ObservableCollection<AB_ViewColumnEntity>> returnLists = new List<ObservableCollection<AB_ViewColumnEntity>>();
                    // Keyed by ViewField, so each field appears once in the result and keeps the
                    // column merged last.
                    Dictionary<string, AB_ViewColumnEntity> ret = new Dictionary<string, AB_ViewColumnEntity>();
                    string userName = InputArgs.ap_UserName;
                    bool goToParent = false;
                    // Starts as the requested view and moves up to each parent as the inheritance
                    // loop runs.
                    string parentViewName = InputArgs.ap_ViewName;

                    //Get current time from DB.
                    DateTime thisDbRequestBirthTimestamp = this.ap_ViewsDal.am_GetCurrentDbDateAndTime();
                    #region Get the data based on what is cached.

                    ObservableCollection<AB_ModuleExplorerViewEntity> modExpViewEntities = null;
                    ObservableCollection<AB_ViewColumnEntity> viewColumnEntities = null;
                    ObservableCollection<AB_ViewColumnEntity> userOverrideviewColumnEntities = null;

                    // Caches per user ID and falls back to the user name only when the ID is null;
                    // an empty ID is kept, counts as blank below and so bypasses caching.
                    string cachingKey = InputArgs.ap_UserID ?? InputArgs.ap_UserName;

                    // Without a usable key or cache, all three collections stay null and each
                    // level below is read straight from the database with its own per-view query.
                    if (!string.IsNullOrWhiteSpace(cachingKey) && ap_ViewColumnCache != null)
                    {
                        // The three collections are looked up separately, so any one of them can
                        // be missing and reloaded on its own.
                        modExpViewEntities = ap_ViewColumnCache.Get("AllModuleExplorerViews", cachingKey) as ObservableCollection<AB_ModuleExplorerViewEntity>;
                        viewColumnEntities = ap_ViewColumnCache.Get("AllSharedViewColumns", cachingKey) as ObservableCollection<AB_ViewColumnEntity>;
                        userOverrideviewColumnEntities = ap_ViewColumnCache.Get("AllUserOverrideViewColumns", cachingKey) as ObservableCollection<AB_ViewColumnEntity>;

                        if (null == modExpViewEntities)
                        {
                            // Loads all active module explorer views in one query so that the
                            // chain walk can resolve parents in memory.
                            var modViewSelectArgs = new AB_SelectInputArgs<AB_ModuleExplorerViewEntity>(new AB_ModuleExplorerViewEntity() { ActiveFlag = "A" }, null, null, null) { ap_MaxCount = Int32.MaxValue - 1 };
                            var selectModExview = ap_ViewsDal.am_Select(modViewSelectArgs);
                            // A failed select leaves the collection null and caches nothing, so
                            // the next call goes to the database again.
                            modExpViewEntities = selectModExview.ap_IsSuccess ? selectModExview.ap_OutputRecords as ObservableCollection<AB_ModuleExplorerViewEntity> : null;
                            if (null != modExpViewEntities) ap_ViewColumnCache.Set("AllModuleExplorerViews", modExpViewEntities, ap_ViewColumnCache.am_GetPolicy(), cachingKey);
                        }

                        if (null == viewColumnEntities)
                        {
                            //Get the shared view columns.
                            var viewColsselectArgs = new AB_SelectInputArgs<AB_ViewColumnEntity>(new AB_ViewColumnEntity() { ActiveFlag = "A", User = "" }, null, null, null) { ap_View = "FWSV", ap_MaxCount = Int32.MaxValue - 1, ap_Filter = false };
                            // Shared columns are the rows with an empty User; the active ones for
                            // all views are read in one query.
                            var selectViewCols = ap_ViewColumnsDal.am_Select(viewColsselectArgs);
                            viewColumnEntities = selectViewCols.ap_IsSuccess ? selectViewCols.ap_OutputRecords as ObservableCollection<AB_ViewColumnEntity> : null;
                            if (null != viewColumnEntities) ap_ViewColumnCache.Set("AllSharedViewColumns", viewColumnEntities, ap_ViewColumnCache.am_GetPolicy(), cachingKey);
                        }

                        // User overrides are loaded only when a user name is present, and they are
                        // cached under the same key even though they are selected by user name.
                        if (!string.IsNullOrWhiteSpace(userName) && null == userOverrideviewColumnEntities)
                        {
                            var userViewColsselectArgs = new AB_SelectInputArgs<AB_ViewColumnEntity>(new AB_ViewColumnEntity() { ActiveFlag = "A", User = userName }, null, null, null) { ap_View = "FWSV", ap_MaxCount = Int32.MaxValue - 1, ap_Filter = false };
                            var selectUserViewCols = ap_ViewColumnsDal.am_Select(userViewColsselectArgs);
                            userOverrideviewColumnEntities = selectUserViewCols.ap_IsSuccess ? selectUserViewCols.ap_OutputRecords as ObservableCollection<AB_ViewColumnEntity> : null;
                            if (null != userOverrideviewColumnEntities) ap_ViewColumnCache.Set("AllUserOverrideViewColumns", userOverrideviewColumnEntities, ap_ViewColumnCache.am_GetPolicy(), cachingKey);

                        }
                    }

                    #endregion

                    #region Get the parent columns and parent sorts and parent privileges, and keep going up the chain until atop view

                    // Runs once for the requested view, then again for each parent while the
                    // current view asks to inherit columns.
                    do
                    {

                        AB_ModuleExplorerViewEntity viewEntity = null;

                        if (null != modExpViewEntities)
                        {
                            // Matches by view name in memory; if no view matches, viewEntity stays
                            // null and the walk ends.
                            viewEntity = modExpViewEntities.FirstOrDefault(mev => mev.ViewName == parentViewName);
                        }
                        else
                        {
                            // Without the cached list, each level fetches its one active view
                            // record by name.
                            var dbRet = ap_ViewsDal.am_Fetch(new AB_FetchInputArgs<AB_ModuleExplorerViewEntity>(new AB_ModuleExplorerViewEntity() { ActiveFlag = "A", ViewName = parentViewName }));

                            if (dbRet.ap_IsSuccess)
                            {
                                viewEntity = dbRet.ap_OutputEntity as AB_ModuleExplorerViewEntity;
                            }
                        }


                        if (null != viewEntity)
                        {
                            ObservableCollection<AB_ViewColumnEntity> viewCols = null;
                            if (null != viewColumnEntities)
                            {
                                // Narrows the cached shared columns to the view at the current
                                // level.
                                viewCols = viewColumnEntities.Where(vc => vc.ViewName == viewEntity.ViewName).am_ToObservable();
                            }
                            else
                            {
                                var selectArgs = new AB_SelectInputArgs<AB_ViewColumnEntity>(new AB_ViewColumnEntity() { ActiveFlag = "A", User = "", ViewName = viewEntity.ViewName }, null, null, null) { ap_View = "FWSV", ap_MaxCount = Int32.MaxValue - 1, ap_Filter = false };
                                var selectViewCols = ap_ViewColumnsDal.am_Select(selectArgs);
                                if (selectViewCols.ap_IsSuccess)
                                {
                                    viewCols = selectViewCols.ap_OutputRecords as ObservableCollection<AB_ViewColumnEntity>;
                                }
                            }
                            // A failed or empty read becomes an empty list, so the checks below
                            // need no null handling.
                            viewCols = viewCols ?? new ObservableCollection<AB_ViewColumnEntity>();
                            ObservableCollection<AB_ViewColumnEntity> visibleViewCols = viewCols;
                            // Hides extended columns, meaning those whose ViewField starts with an
                            // uppercase "X".
                            if (InputArgs.ap_DoNotShowExtendedColumns) visibleViewCols = viewCols.Where(vc => !vc.ViewField.StartsWith("X")).am_ToObservable();
                            #region Set up the Views

                            #region No Overrides

                            // Each level is inserted at the front, so a parent's list ends up
                            // before its child's. Example: Child inherits Parent; Child's list
                            // goes in first, then Parent's goes in at index 0 ahead of it.
                            if (visibleViewCols.Any())
                            {
                                ObservableCollection<AB_ViewColumnEntity> viewColCopy = new ObservableCollection<AB_ViewColumnEntity>();
                                visibleViewCols.ForEach(vc => viewColCopy.Add(vc));
                                returnLists.Insert(0, viewColCopy);
                            }
                            #endregion
                            #region Only Extended Columns
                            else if (InputArgs.ap_DoNotShowExtendedColumns && viewCols.Any())
                            {

                                // When hiding extended columns would leave this level with
                                // nothing, the level's full list is used instead, extended columns
                                // included.
                                ObservableCollection<AB_ViewColumnEntity> viewColCopy = new ObservableCollection<AB_ViewColumnEntity>();
                                viewCols.ForEach(vc => viewColCopy.Add(vc));
                                returnLists.Insert(0, viewColCopy);
                            }
                            #endregion
                            #endregion

                            // A view that names itself as its parent ends the walk instead of
                            // reading the same view again.
                            if (viewEntity.InheritViewName == viewEntity.ViewName) goToParent = false;
                            else
                            {
                                // The walk goes on only if InheritColumnFlag is set; a view that
                                // names a different parent without that flag stops here.
                                goToParent = viewEntity.InheritColumnFlag;
                                parentViewName = viewEntity.InheritViewName;
                            }

                        }
                        else goToParent = false;
                    }
                    while (goToParent);
                    #endregion

                    #region Overrides
                    //Do overrides.
                    if (!string.IsNullOrWhiteSpace(userName))
                    {
                        ObservableCollection<AB_ViewColumnEntity> viewCols = null;
                        if (null != userOverrideviewColumnEntities)
                        {
                            // Overrides are taken only for the requested view, never for its
                            // ancestors.
                            viewCols = userOverrideviewColumnEntities.Where(vc => vc.ViewName == InputArgs.ap_ViewName).am_ToObservable();
                        }
                        else
                        {
                            // Without cached overrides, reads this user's active columns for the
                            // requested view directly.
                            var selectArgs = new AB_SelectInputArgs<AB_ViewColumnEntity>(new AB_ViewColumnEntity() { ActiveFlag = "A", User = userName, ViewName = InputArgs.ap_ViewName }, null, null, null) { ap_View = "FWSV", ap_MaxCount = Int32.MaxValue - 1, ap_Filter = false };
                            var selectUserViewCols = ap_ViewColumnsDal.am_Select(selectArgs);
                            if (selectUserViewCols.ap_IsSuccess)
                            {
                                viewCols = selectUserViewCols.ap_OutputRecords as ObservableCollection<AB_ViewColumnEntity>;
                            }
                        }

                        viewCols = viewCols ?? new ObservableCollection<AB_ViewColumnEntity>();
                        ObservableCollection<AB_ViewColumnEntity> visibleViewCols = viewCols;
                        // Applies the same extended-column rule as the inheritance walk.
                        if (InputArgs.ap_DoNotShowExtendedColumns) visibleViewCols = viewCols.Where(vc => !vc.ViewField.StartsWith("X")).am_ToObservable();

                        if (visibleViewCols.Any())
                        {

                            ObservableCollection<AB_ViewColumnEntity> viewColCopy = new ObservableCollection<AB_ViewColumnEntity>();
                            visibleViewCols.ForEach(vc => viewColCopy.Add(vc));
                            // Appended last, so a user's override replaces the inherited or shared
                            // column with the same ViewField during the merge.
                            returnLists.Add(viewColCopy);
                        }
                        else if (InputArgs.ap_DoNotShowExtendedColumns && viewCols.Any())
                        {

                            // As in the walk, an override set made only of extended columns is
                            // kept whole rather than dropped.
                            ObservableCollection<AB_ViewColumnEntity> viewColCopy = new ObservableCollection<AB_ViewColumnEntity>();
                            viewCols.ForEach(vc => viewColCopy.Add(vc));
                            returnLists.Add(viewColCopy);
                        }
                    }

                    #endregion

                    try
                    {
                        foreach (ObservableCollection<AB_ViewColumnEntity> vc in returnLists)
                        {
                            foreach (AB_ViewColumnEntity v in vc)
                            {
                                // Stamps each merged column with the single database time read at
                                // the start.
                                v.BornOnTimeStamp = thisDbRequestBirthTimestamp;
                                // Later lists win by field. Example: Parent has A (sequence 1) and
                                // B (2), Child has B (5) and C (3), and the user overrides C with
                                // sequence 0; the result holds A from Parent, B from Child and C
                                // from the user.
                                ret[v.ViewField] = v;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception during the merge is written to the console and returned as
                        // an "ER" result with its message and an empty list, instead of being
                        // thrown.
                        Console.WriteLine(ex);
                        return new AB_SelectViewColumnsReturnArgs(new List<AB_Message>() { new AB_Message(ex.Message) }, "ER", new ObservableCollection<AB_ViewColumnEntity>());
                    }
                    // Orders by DisplaySequence; for the example above this gives C (0), A (1), B
                    // (5).
                    var returnValue = ret.Values.OrderBy(c => c.DisplaySequence);
                    // Success returns an empty message list with "OK"; a view that is not found at
                    // all also returns "OK", with an empty collection.
                    return new AB_SelectViewColumnsReturnArgs(new List<AB_Message>(), "OK", new ObservableCollection<AB_ViewColumnEntity>(returnValue));
                }
                #endregion

            #endregion

        #endregion

    }
}
