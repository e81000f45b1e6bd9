/*
 * Serves one business module's search grid and detail form for one entity type. It resolves the
 * module number (from the argument or the "modulenum" route value) and a view, builds that view's
 * display columns, runs a count select and then a paged select, and turns records into row
 * dictionaries or JSON strings. Fetch, insert, update and delete go through a lazily created view
 * model, with unique keys passed through am_FromBase64String on entry and am_ToBase64String on the
 * way back. The two POST actions hand a bound entity to the view model's visual state manager; the
 * command states and property-model changes it raises are gathered into two fields that are reset
 * just before the manager runs and read back when the JSON reply is built. Grid exports are
 * written to spreadsheet files that a GET action later serves by bare file name.
 */
#region Using References

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.LOB.Models;
using OBMERA.Core.MVC.Shared;
using OBMERA.Core.MVC.Shared.Controllers;
using OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Action;
using OBMERA.Core.MVC.Shared.Infrastructure.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Resources;

#endregion

namespace OBMERA.Core.MVC.LOB.Controllers
{
  /// <summary>
  ///   The Business Module Controller Class
  /// </summary>
  public abstract partial class AB_ModuleController<Tentity, TviewModel, TdataMaps> : AB_BaseController
    where Tentity : AB_BusinessObjectEntityBase, new()
    where TviewModel : AB_ViewModel<Tentity>, new()
    where TdataMaps : AB_DataMaps, new()
  {
    /// <summary>
    /// Backing field for ap_ViewModel; created on first access and then reused for the life of this
    /// controller instance.
    /// </summary>
    private TviewModel _viewModel;

    public AB_ModuleController()
    {
    }

    /// <summary>
    /// Exposes the typed view model through the non-generic AB_ViewModel type; every select,
    /// insert, update and delete in this class goes through this one instance.
    /// </summary>
    protected AB_ViewModel ap_ViewModel
    {
      get
      {
        if (_viewModel == null)
        {
          _viewModel = new TviewModel();
        }

        return _viewModel;
      }
    }

    /// <summary>
    /// Set either explicitly through the setter or, on first read, by casting the view model; the
    /// command-state handler is attached to whichever instance is held here.
    /// </summary>
    private AB_IVisualStateManager _StateManager;

    /// <summary>
    /// Command states collected from ae_RequestCommandStateChange during one property-change or
    /// selection-change call; stays null until one of those calls recreates it, and the handler
    /// ignores events while it is null.
    /// </summary>
    private ObservableCollection<AB_CommandState> _CommandStates;

    /// <summary>
    /// Keyed by the entity property name of the property model that raised PropertySet; each list
    /// holds the property-model members that were set and their latest values.
    /// </summary>
    private Dictionary<string, List<AB_ChangedPropertyModel>> _ChangedPropertyModelDictionary;

    /// <summary>
    /// The getter is private, so subclasses can swap the manager but only this class reads it;
    /// reading it is what wires the command-state handler.
    /// </summary>
    protected AB_IVisualStateManager ap_StateManager
    {
      private get
      {
        if (_StateManager == null)
        {
          _StateManager = ap_ViewModel as AB_IVisualStateManager;

          // Subscribing here means the first read of ap_StateManager is enough to start collecting
          // command states into _CommandStates.
          _StateManager.ae_RequestCommandStateChange += _StateController_ae_RequestCommandStateChange;
        }


        return _StateManager;
      }
      set
      {
        // Returning early on the same instance keeps the handler from being attached twice, which
        // would add each command state twice.
        if (_StateManager == value)
          return;

        if (_StateManager != null)
        {
          // Detaching from the old manager keeps its events from still feeding _CommandStates
          // after the swap.
          _StateManager.ae_RequestCommandStateChange -= _StateController_ae_RequestCommandStateChange;
        }

        _StateManager = value;

        _StateManager.ae_RequestCommandStateChange += _StateController_ae_RequestCommandStateChange;
      }
    }

    private TdataMaps _dataMaps;

    /// <summary>
    /// Lazily created field maps; only ap_FieldMaps is read here, when view columns are selected.
    /// </summary>
    protected TdataMaps ap_DataMaps
    {
      get
      {
        if (_dataMaps == null)
        {
          _dataMaps = new TdataMaps();
        }

        return _dataMaps;
      }
    }

    /// <summary>
    /// NonAction keeps MVC from routing requests to this public helper. With no module number
    /// given, the "modulenum" route value is used; Convert.ToInt32 turns a missing (null) value
    /// into 0, so an absent route value asks for module 0.
    /// </summary>
    [NonAction]
    public AB_ModuleExplorerViewEntity am_DefaultView(int? moduleNumber = null)
    {
      if (!moduleNumber.HasValue)
      {
        moduleNumber = Convert.ToInt32(Request.RequestContext.RouteData.Values["modulenum"]);
      }

      // The Convert.ToInt32 on a nullable int that is known to hold a value just unwraps it.
      return ap_FrameworkHelper.am_GetDefaultViewForModuleNumber(Convert.ToInt32(moduleNumber));
    }

    /// <summary>
    /// Same module-number fallback as am_DefaultView; returns null when the helper finds no view of
    /// that name.
    /// </summary>
    [NonAction]
    public AB_ModuleExplorerViewEntity am_GetView(string viewName, int? moduleNumber = null)
    {
      if (!moduleNumber.HasValue)
      {
        moduleNumber = Convert.ToInt32(Request.RequestContext.RouteData.Values["modulenum"]);
      }

      var viewOpt = ap_FrameworkHelper.am_GetView(viewName, Convert.ToInt32(moduleNumber));

      return viewOpt == null ? null : viewOpt.ap_ModuleExplorerViewEntity;
    }

    /// <summary>
    /// Yields the empty string, not null, when the module has no default view.
    /// </summary>
    [NonAction]
    public string am_DefaultViewName(int? moduleNumber = null)
    {
      AB_ModuleExplorerViewEntity view = am_DefaultView(moduleNumber);

      return view == null ? "" : view.ViewName;
    }

    /// <summary>
    /// Chooses a view by name and delegates to the view-entity overload. If currentViewName is
    /// blank or matches no view's DataContext, the view flagged IsSelected is used, then the first
    /// view, and with no views at all an empty list is returned.
    /// </summary>
    [NonAction]
    public List<AB_DataEntityColumn> am_DisplayColumns(
      string currentViewName,
      bool allowAutoSort = true,
      bool allowAutoArrange = false,
      int? moduleNumber = null,
      bool ShowExtendedColumns = false)
    {
      if (!moduleNumber.HasValue)
        moduleNumber = Convert.ToInt32(Request.RequestContext.RouteData.Values["modulenum"]);

      if (!moduleNumber.HasValue)
        return new List<AB_DataEntityColumn>();

      var views = ap_FrameworkHelper.am_GetViewsForModuleNumber(moduleNumber.Value);

      AB_ViewOption viewOption = null;

      // Views are matched on DataContext, not on ViewName, and Equals makes the match
      // case-sensitive.
      if (!string.IsNullOrWhiteSpace(currentViewName))
        viewOption = views.FirstOrDefault(vo => vo.DataContext.Equals(currentViewName));

      if (viewOption == null) viewOption = views.FirstOrDefault(vo => vo.IsSelected);

      if (viewOption == null) viewOption = views.FirstOrDefault();

      if (viewOption == null) return new List<AB_DataEntityColumn>();

      var view = viewOption.ap_ModuleExplorerViewEntity;

      return am_DisplayColumns(viewOption.ap_ModuleExplorerViewEntity,
                               allowAutoSort,
                               allowAutoArrange,
                               moduleNumber,
                               ShowExtendedColumns);
    }

    /// <summary>
    /// Builds the grid columns for one view: asks the framework view model for the view's column
    /// records, then keeps only those whose ViewField names a property in the entity's metadata
    /// dictionary, in DisplaySequence order.
    /// </summary>
    [NonAction]
    protected virtual List<AB_DataEntityColumn> am_DisplayColumns(
      AB_ModuleExplorerViewEntity currentView,
      bool allowAutoSort = true,
      bool allowAutoArrange = false,
      int? moduleNumber = null,
      bool ShowExtendedColumns = false)
    {
      if (!moduleNumber.HasValue)
        moduleNumber = Convert.ToInt32(Request.RequestContext.RouteData.Values["modulenum"]);

      if (!moduleNumber.HasValue)
        return new List<AB_DataEntityColumn>();

      var module = ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(moduleNumber.Value);

      AB_FrameworkViewModel views = new AB_FrameworkViewModel();

      // The two bool options travel as "Y"/"N" strings; ShowExtendedColumns is inverted into
      // ap_DoNotShowExtendedColumns.
      AB_SelectViewColumnsReturnArgs ret =
        views.am_SelectViewColumns(new AB_SelectViewColumnsInputArgs(module,
                                                                     currentView,
                                                                     allowAutoSort ? "Y" : "N",
                                                                     allowAutoArrange ? "Y" : "N",
                                                                     ap_DataMaps.ap_FieldMaps)
                                   {
                                     ap_DoNotShowExtendedColumns = !ShowExtendedColumns
                                   });

      //We need to Run the static ctor to create dictionaries for all known extentions
      ConstructorInfo staticConstructor =
        typeof(Tentity).GetConstructor(BindingFlags.NonPublic | BindingFlags.Static, null, new Type[0], null);

      staticConstructor.Invoke(null, null);


      // A throwaway instance, used only to reach the entity's metadata, validation and audit-stamp
      // tables.
      Tentity entity = new Tentity();

      var propertyDataModels = entity.ap_PropertyDataModels;

      var validationsForProperties = entity.ap_EntityInfo.ap_ValidationsForProperties;

      var propertyMetaDataDictionary = entity.ap_EntityInfo.ap_PropertyMetaDataDictionary;

      var viewColumns = new List<AB_DataEntityColumn>();

      List<string> propertyNamesWithMetadataAuditStamps;

      // Audit-stamp names come from the first returned column record's entity info when there is
      // one, otherwise from the new entity; they decide the last argument of each
      // AB_DataEntityColumn.
      if (ret.ap_RecordSet != null && ret.ap_RecordSet.Any())
        propertyNamesWithMetadataAuditStamps =
          ret.ap_RecordSet[0].ap_EntityInfo.ap_AuditStamps.ap_AllAuditStamps.Keys.ToList();

      else
        propertyNamesWithMetadataAuditStamps = entity.ap_EntityInfo.ap_AuditStamps.ap_AllAuditStamps.Keys.ToList();

      List<string> PropertyNamesWithStaticAuditStamps = entity.ap_EntityInfo.ap_AuditStamps.ap_AllAuditStamps.Keys.ToList();

      // A null record set yields an empty list, while an empty record set simply runs the loop
      // zero times.
      if (ret.ap_RecordSet == null) return viewColumns;

      foreach (var viewColumn in ret.ap_RecordSet.OrderBy(c => c.DisplaySequence))
      {
        AB_IPropertyMetadata metadata = null;

        // Columns whose ViewField has no metadata entry are dropped silently, so a view field
        // renamed in the entity disappears from the grid instead of failing.
        if (!propertyMetaDataDictionary.TryGetValue(viewColumn.ViewField, out metadata)) continue;

        // Overwrites the description on the returned column record itself with the entity
        // metadata's description.
        viewColumn.ColumnDescription = metadata.ap_Description;

        List<AB_ValidationAttribute> validationAttributes = null;

        if (validationsForProperties != null)
        {
          AB_ValidationsForProperty propertyValidationForProperty;

          if (validationsForProperties.TryGetValue(metadata.ap_PropertyName, out propertyValidationForProperty))
            validationAttributes = propertyValidationForProperty.ap_ValidationAttributes;
        }

        // validationAttributes stays null when the entity has no validation table or none for this
        // property; the flag is true when the property has an audit stamp.
        viewColumns.Add(new AB_DataEntityColumn(viewColumn,
                                                metadata,
                                                validationAttributes,
                                                propertyNamesWithMetadataAuditStamps.Contains(metadata.ap_PropertyName)));
      }

      return viewColumns;
    }

    /// <summary>
    /// Returns null when the module number is missing or the key is blank. The entity comes from
    /// the module's am_CreateDataEntity, not from Tentity, so it can be another entity type.
    /// </summary>
    [NonAction]
    protected virtual AB_BusinessObjectEntityBase am_CreateSearchEntity(int? moduleNumber, string uniqueKey)
    {
      if (!moduleNumber.HasValue || string.IsNullOrWhiteSpace(uniqueKey)) return null;

      var module = ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(moduleNumber.Value);

      var searchEntity = module.am_CreateDataEntity();

      if (searchEntity != null)
      {
        // The key must be assigned before am_ParseUniqueKeyIntoProperties, which reads
        // ap_UniqueKey to fill the key properties.
        searchEntity.ap_UniqueKey = uniqueKey;

        searchEntity.am_ParseUniqueKeyIntoProperties();
      }

      return searchEntity;
    }

    /// <summary>
    /// Single-record form: wraps the entity in a one-item list and calls the list overload with no
    /// filter, draw 0 and a total count of 1.
    /// </summary>
    [NonAction]
    protected virtual AB_ModuleSearchModel.AB_DataTableData am_CreateTableDataFromOutputUsingViewDisplayColumns(
      string viewName,
      int moduleNumber,
      AB_BusinessObjectEntityBase outputEntity,
      string returnCode,
      string messages)
    {
      List<AB_BusinessObjectEntityBase> outputRecords = new List<AB_BusinessObjectEntityBase>();

      outputRecords.Add(outputEntity);

      var tableData = am_CreateTableDataFromOutputUsingViewDisplayColumns(viewName,
                                                                          moduleNumber,
                                                                          outputRecords,
                                                                          null,
                                                                          0,
                                                                          1,
                                                                          returnCode,
                                                                          messages);

      return tableData;
    }

    /// <summary>
    /// Turns records into grid rows. The view falls back to the module default when viewName is
    /// blank; each row maps column property names to formatted values plus four OBMERA_ entries,
    /// and rows pass through am_FilterOutputData.
    /// </summary>
    [NonAction]
    protected virtual AB_ModuleSearchModel.AB_DataTableData am_CreateTableDataFromOutputUsingViewDisplayColumns(
      string viewName,
      int moduleNumber,
      IEnumerable<AB_BusinessObjectEntityBase> outputRecords,
      string filterResultsParams,
      int draw,
      int totalCount,
      string returnCode,
      string messages)
    {
      AB_ModuleExplorerViewEntity currentView;
      if (String.IsNullOrWhiteSpace(viewName))
      {
        currentView = am_DefaultView(moduleNumber);
      }
      else
      {
        currentView = am_GetView(viewName, moduleNumber);
      }

      List<AB_DataEntityColumn> viewColumns = am_DisplayColumns(currentView, true, false, moduleNumber);

      var outputData = new List<Dictionary<string, object>>();

      foreach (var rec in outputRecords)
      {
        // ToDictionary throws ArgumentException if two columns share a property name, and each Add
        // below throws if a column is itself named like one of the OBMERA_ keys.
        var columns = viewColumns.ToDictionary(col => col.Metadata.ap_PropertyName,
                                               col => am_GetPropertyValue(rec, col.Metadata.ap_PropertyName));

        // The unique key goes out through am_ToBase64String, the same form the detail and delete
        // methods pass through am_FromBase64String on the way back in.
        columns.Add("OBMERA_UniqueName", rec.ap_UniqueName);
        columns.Add("OBMERA_UniqueKey", rec.ap_UniqueKey.am_ToBase64String());
        // ap_Title is read twice under two title modes; the record is left in SubTitle mode
        // afterwards.
        rec.ap_TitleMode = AB_TitleMode.UpdateTitle;
        columns.Add("OBMERA_Title", rec.ap_Title);
        rec.ap_TitleMode = AB_TitleMode.SubTitle;
        columns.Add("OBMERA_SubTitle", rec.ap_Title);

        // The filter runs per row after its values are formatted, so it matches on what the user
        // sees, for example a date already in its display format.
        am_FilterOutputData(filterResultsParams, outputData, columns);
      }

      // With no filter, recordsFiltered equals the caller's totalCount; with a filter it is the
      // count of rows kept on this page only. Example: totalCount 250, 10 records, 3 matching "ab"
      // gives recordsTotal 250 and recordsFiltered 3.
      var tableData = new AB_ModuleSearchModel.AB_DataTableData()
                      {
                        Draw = draw,
                        recordsFiltered = String.IsNullOrWhiteSpace(filterResultsParams)
                                            ? totalCount
                                            : outputData.Count,
                        recordsTotal = totalCount,
                        Rows = outputData,
                        returnCode = returnCode,
                        messages = messages
                      };

      return tableData;
    }

    /// <summary>
    /// Builds the JSON for one entity: serializes it, adds five convenience properties when the
    /// serializer did not produce them, then rewrites most values through am_GetPropertyValue so
    /// formats from column attributes apply.
    /// </summary>
    [NonAction]
    protected virtual string am_SerializeEntitytoJsonString(
      AB_BusinessObjectEntityBase entityToSerialize,
      AB_TitleMode titleMode,
      string moduleName)
    {
      // Serialize the AB_Entity

      JObject json = JObject.FromObject(entityToSerialize);

      // Add some additional properties that are mostly for convenience, and don't exist in the entity

      IDictionary<string, JToken> keySets = json;

      // Each convenience property is added only if absent, so a property already written by the
      // serializer keeps its serialized value, except ap_Title and ap_MessageField, which are
      // rewritten below either way.
      if (!keySets.ContainsKey("ap_CompactUniqueKey"))
        json.Add("ap_CompactUniqueKey", entityToSerialize.ap_CompactUniqueKey);

      if (!keySets.ContainsKey("ap_UniqueKey"))
        json.Add("ap_UniqueKey", entityToSerialize.ap_UniqueKey.am_ToBase64String());

      if (!keySets.ContainsKey("ap_UniqueName"))
        json.Add("ap_UniqueName", entityToSerialize.ap_UniqueName);

      if (!keySets.ContainsKey("ap_Title"))
        json.Add("ap_Title", entityToSerialize.ap_Title);

      if (!keySets.ContainsKey("ap_MessageField"))
        json.Add("ap_MessageField", entityToSerialize.ap_MessageField);

      // Address the outbound transformations
      foreach (var prop in json)
      {
        // Only token values are replaced inside this loop, never properties added or removed,
        // which keeps the enumeration over json valid.
        var jsonProp = json.Property(prop.Key);

        if (jsonProp.Name == "ap_CompactUniqueKey"
            || jsonProp.Name == "ap_UniqueKey"
            || jsonProp.Name == "ap_UniqueName")
        {
          // These props are set via the entity
        }
        else if (jsonProp.Name == "ap_Title")
        {
          // The title is recomputed with the caller's titleMode and module name instead of
          // whatever title mode the entity currently holds.
          jsonProp.Value = entityToSerialize.am_GetTitle(titleMode, moduleName);
        }
        else if (jsonProp.Name == "ap_MessageField")
        {
          jsonProp.Value = entityToSerialize.am_GetMessage(moduleName);
        }
        else
        {
          // A JSON property with no public CLR property of the same name, or with a null value,
          // keeps its serialized token unchanged.
          object value = am_GetPropertyValue(entityToSerialize, jsonProp.Name);
          if (value != null)
          {
            // Every other non-null value becomes a JSON string, so numbers and booleans are
            // emitted as text, for example 5 as "5" and true as "True".
            jsonProp.Value = value.ToString();
          }
        }
      }

      // Subclass hook, run after all transformations, so anything it adds is not reformatted.
      json = am_AddAdditionalDataToJsonObject(entityToSerialize, json);

      string ret = json.ToString();

      return ret;
    }

    /// <summary>
    /// Base implementation adds nothing and returns the same object.
    /// </summary>
    [NonAction]
    protected virtual JObject am_AddAdditionalDataToJsonObject(AB_BusinessObjectEntityBase entityToSerialize,
                                                               JObject jsonObject)
    {
      return jsonObject;
    }

    /// <summary>
    /// Appends columns to outputData when the filter is blank, or when any non-null value's string
    /// contains the filter text, compared after ToUpper on both sides so the match ignores case.
    /// </summary>
    [NonAction]
    protected virtual void am_FilterOutputData(string filterResultsParams,
                                               List<Dictionary<string, object>> outputData,
                                               Dictionary<string, object> columns)
    {
      if (!String.IsNullOrWhiteSpace(filterResultsParams))
      {
        // Example: filter "smi" keeps a row whose Name column is "John Smith", because "JOHN
        // SMITH" contains "SMI".
        bool needToFilter =
          columns.Any(
            item =>
            item.Value != null && item.Value.ToString().ToUpper().Contains(filterResultsParams.ToUpper()));

        if (needToFilter)
        {
          outputData.Add(columns);
        }
      }
      else
      {
        outputData.Add(columns);
      }
    }

    /// <summary>
    /// Reads sort instructions from request parameters named order[i][column], order[i][dir] and
    /// columns[n][name], one AB_QueryOrderBy per order entry, in the order Request.Params
    /// enumerates them.
    /// </summary>
    [NonAction]
    protected virtual List<AB_QueryOrderBy> am_GetQueryOrderBysFromRequest()
    {
      // get the sorting keys from the request
      List<AB_QueryOrderBy> qryObs = new List<AB_QueryOrderBy>();

      foreach (object key in Request.Params)
      {
        if (key != null)
        {
          if (key.ToString().StartsWith("order[") && key.ToString().EndsWith("][column]"))
          {
            // int.Parse throws FormatException when the column index is not a number.
            int columnIndex = int.Parse(Request.Params[key.ToString()]);

            // Any direction other than exactly "asc", including a missing one, sorts descending.
            Sequence sequence = Request.Params[key.ToString().Replace("[column]", "[dir]")] == "asc"
                                  ? Sequence.Asc
                                  : Sequence.Desc;

            // Example: order[0][column]=2 and order[0][dir]=desc with columns[2][name]=Amount add
            // a descending sort on "Amount"; a column with no name parameter gives a null sort
            // column.
            string sortColumn = Request.Params["columns[" + columnIndex + "][name]"];

            qryObs.Add(new AB_QueryOrderBy(sortColumn, sequence));
          }
        }
      }

      return qryObs;
    }

    /// <summary>
    /// Reads a public property by exact, case-sensitive name; returns null when no such property
    /// exists or its value is null, and otherwise applies any format from
    /// AB_ApplyFormatBaseAttribute to DateTime, TimeSpan and decimal values.
    /// </summary>
    [NonAction]
    protected static object am_GetPropertyValue(object fromObject, string propertyName)
    {
      Type t = fromObject.GetType();

      // FirstOrDefault over GetProperties means only the first property with that name is used if
      // the type exposes more than one.
      PropertyInfo prop = t.GetProperties().FirstOrDefault(p => p.Name == propertyName);

      if (prop == null) return null;

      // Only AB_TemplateColumnAttribute and its subclasses declared directly on the property are
      // considered, since inherit is false.
      object[] attrs = prop.GetCustomAttributes(typeof (AB_TemplateColumnAttribute), false);

      object value = prop.GetValue(fromObject, null);

      if (value == null) return null;

      if (attrs.Length > 0)
      {
        foreach (AB_TemplateColumnAttribute att in attrs)
        {
          Type attType = att.GetType();

          if (attType == typeof(AB_RightAlign))
          {
          }

          // An AB_CenterAlign attribute is skipped before the format check.
          if (attType == typeof (AB_CenterAlign))
          {
            continue;
          }
          
          // Values are converted with ToString and parsed back under the current culture before
          // formatting, so the output follows the request thread's culture.
          if (att is AB_ApplyFormatBaseAttribute)
          {
            string format = ((AB_ApplyFormatBaseAttribute) att).ap_Format;

            // Properties of other types, such as int or string, are returned unformatted even when
            // a format attribute is present.
            if (prop.PropertyType == typeof (DateTime?) ||
                prop.PropertyType == typeof (DateTime))
            {
              value = DateTime.Parse(value.ToString()).ToString(format);
            }

            else if (prop.PropertyType == typeof (TimeSpan?) ||
                     prop.PropertyType == typeof (TimeSpan))
            {
              // A TimeSpan is formatted by adding it to today's midnight, so time-of-day format
              // strings apply; for example 13:05 with format "HH:mm" becomes "13:05".
              value =
                DateTime.Today.Add(TimeSpan.Parse(value.ToString()))
                        .ToString(format);
            }

            else if (prop.PropertyType == typeof(decimal?) || prop.PropertyType == typeof(decimal))
            {
              // Example: 12.345m with format "0.00" becomes the string "12.35".
              value = decimal.Parse(value.ToString()).ToString(format);
            }
          }
        }
      }

      return value;
    }

    /// <summary>
    /// Fills an explorer (search grid) model: a blank entity, broadcast keys, splitter count, the
    /// current view and its columns; a workarea component also records the module in the
    /// navigator's recent list.
    /// </summary>
    [NonAction]
    protected virtual void am_SetModuleExplorerModelProperties(AB_ModuleExplorerModel moduleExplorerModel)
    {
      // set the passed instance of the entity
      moduleExplorerModel.ap_Entity = (AB_BusinessObjectEntityBase)new Tentity();

      // Broadcast keys for the focused-row and preload events come from am_GetBroadCastKeys.
      moduleExplorerModel.ap_OnSearchBroadcastKeys =
        am_GetBroadCastKeys(AB_DataShouldBePassed.OnFocusedRowChangedInSearch);

      moduleExplorerModel.ap_OnPreloadBroadcastKeys =
        am_GetBroadCastKeys(AB_DataShouldBePassed.OnCoverFlowControlLoaded);
           
      // A popup gets 0 splitters, any other location 1.
      moduleExplorerModel.ap_MaxInitializeSplitterCount =
        moduleExplorerModel.ap_ComponentLocation == AB_ComponentLocation.Popup ? 0 : 1;

      if (moduleExplorerModel.ap_ComponentLocation == AB_ComponentLocation.Workarea)
      {
        AB_MvcApplication app = HttpContext.ApplicationInstance as AB_MvcApplication;

        if (app != null)
        {
          AB_NavigatorRecentReturnArgs retn = app.ap_FrameworkHelper.am_AddNavigatorRecent(moduleExplorerModel.ap_ApplicationNumber,
                                                                     moduleExplorerModel.ap_ModuleNumber);

          // A navigator error is only attached to the model as messages; the model is still filled
          // and the page still builds.
          if (retn.ap_ReturnCode != "OK")
          {
            moduleExplorerModel.am_AddReturnCodeAndMessages(retn.ap_ReturnCode, retn.ap_Messages);
          }
        }
      }

      AB_ModuleExplorerViewEntity currentView;

      // When no view name was posted the default view is used and its name is written back, so
      // later requests from this page name the view explicitly.
      if (string.IsNullOrWhiteSpace(moduleExplorerModel.ap_ViewName))
      {
        currentView = am_DefaultView(moduleExplorerModel.ap_ModuleNumber);

        moduleExplorerModel.ap_ViewName = currentView.ViewName;
      }

      else
      {
        currentView = am_GetView(moduleExplorerModel.ap_ViewName, moduleExplorerModel.ap_ModuleNumber);
      }

      // ap_MaxCount is taken from the view and later limits the paged select in am_Select.
      moduleExplorerModel.ap_MaxCount = currentView.MaxCount;

      moduleExplorerModel.ap_ViewColumns = am_DisplayColumns(currentView,
                                                             true,
                                                             false,
                                                             moduleExplorerModel.ap_ModuleNumber);
    }

    /// <summary>
    /// Prepares a detail model for a new record; differs from the update variant only in the title
    /// mode and record mode it sets.
    /// </summary>
    [NonAction]
    protected virtual void am_SetModuleDetailModelInsertProperties(AB_ModuleDetailModel moduleDetailModel, Tentity entity)
    {
      moduleDetailModel.ap_Entity = entity;
      moduleDetailModel.ap_TitleMode = AB_TitleMode.InsertTitle;
      moduleDetailModel.ap_RecordMode = AB_RecordMode.Insert;
      moduleDetailModel.ap_OnSearchBroadcastKeys = am_GetBroadCastKeys(AB_DataShouldBePassed.OnFocusedRowChangedInSearch);
      moduleDetailModel.ap_OnPreloadBroadcastKeys = am_GetBroadCastKeys(AB_DataShouldBePassed.OnCoverFlowControlLoaded);
      moduleDetailModel.am_SetEntityCommonProps();
      // Validation runs after the model's common properties are set, so ap_IsValid reflects this
      // entity's rule failures together with any errors already in ModelState, such as model
      // binding errors.
      am_ValidateAndSetModelState(entity);
      moduleDetailModel.ap_IsValid = ModelState.IsValid;
    }

    [NonAction]
    protected virtual void am_SetModuleDetailModelUpdateProperties(AB_ModuleDetailModel moduleDetailModel, Tentity entity)
    {
      moduleDetailModel.ap_Entity = entity;
      moduleDetailModel.ap_TitleMode = AB_TitleMode.UpdateTitle;
      moduleDetailModel.ap_RecordMode = AB_RecordMode.MarkedForUpdate;
      moduleDetailModel.ap_OnSearchBroadcastKeys = am_GetBroadCastKeys(AB_DataShouldBePassed.OnFocusedRowChangedInSearch);
      moduleDetailModel.ap_OnPreloadBroadcastKeys = am_GetBroadCastKeys(AB_DataShouldBePassed.OnCoverFlowControlLoaded);
      moduleDetailModel.am_SetEntityCommonProps();
      am_ValidateAndSetModelState(entity);
      moduleDetailModel.ap_IsValid = ModelState.IsValid;
    }

    /// <summary>
    /// Each failed validation message becomes a ModelState error keyed by its PropertyName, which
    /// lets the view show it beside the matching field.
    /// </summary>
    [NonAction]
    protected virtual void am_ValidateAndSetModelState(Tentity entity)
    {
      ObservableCollection<AB_Message> messages;
      if (!entity.am_ValidateEntity(out messages))
        foreach (var msg in messages)
          ModelState.AddModelError(msg.PropertyName, msg.Text);
    }

    /// <summary>
    /// Fetches the record named by the posted key. An empty key returns an "ER" result without
    /// fetching; otherwise the key is decoded in place, parsed into a new entity's key properties
    /// and passed to am_Fetch.
    /// </summary>
    [NonAction]
    protected virtual AB_FetchReturnArgs am_FetchWithUniqueKey(AB_ModuleDetailModel moduleModel)
    {
      if (String.IsNullOrEmpty(moduleModel.ap_UniqueKey))
      {
        return new AB_FetchReturnArgs("ER",
                                      new List<AB_Message>()
                                      {
                                        new AB_Message(DescriptionResource.UniqueKeyIsNullOrEmpty)
                                      });
      }

      // From here on the model holds the decoded key, not the encoded form the client sent.
      moduleModel.ap_UniqueKey = moduleModel.ap_UniqueKey.am_FromBase64String();

      var searchEntity = new Tentity()
                         {
                           ap_UniqueName = moduleModel.ap_UniqueName,

                           ap_UniqueKey = moduleModel.ap_UniqueKey
                         };

      // Must follow the key assignment, as the parse reads ap_UniqueKey.
      searchEntity.am_ParseUniqueKeyIntoProperties();

      return am_Fetch(moduleModel, searchEntity);
    }

    /// <summary>
    /// Decodes the model's key, records all properties of the posted entity as changed and sends it
    /// to the view model's update; on success ModelState is cleared and a success message with the
    /// record's title is added.
    /// </summary>
    [NonAction]
    protected virtual AB_UpdateReturnArgs am_Update(AB_ModuleDetailModel moduleModel, Tentity updateEntity)
    {
      // The model keeps this decoded key after the method returns.
      moduleModel.ap_UniqueKey = moduleModel.ap_UniqueKey.am_FromBase64String();
      moduleModel.ap_Entity = updateEntity;

      updateEntity.am_RecordAllChangedProperties();

      AB_UpdateReturnArgs ret = ap_ViewModel.am_Update(
                                                       new AB_UpdateInputArgs<Tentity>
                                                       {
                                                         EntityToUpdate = updateEntity
                                                       });

      // The service's own messages are attached first, whatever the outcome, so failures reach the
      // client too.
      moduleModel.am_AddReturnCodeAndMessages(ret.ap_ReturnCode, ret.ap_Messages);

      bool isSuccess = ret.ap_IsSuccess;

      // Clearing ModelState on success stops stale validation or binding errors from being shown
      // against the saved record.
      if (isSuccess)
      {
        ModelState.Clear();

        moduleModel.am_AddReturnCodeAndMessages(ret.ap_ReturnCode,
                                                string.Format(DescriptionResource.TheRecordWasUpdatedSuccessfully,
                                                              moduleModel.ap_Entity
                                                                         .am_GetTitle(AB_TitleMode.UpdateTitle,
                                                                                      moduleModel
                                                                                        .ap_ModuleName)));
      }

      return ret;
    }

    /// <summary>
    /// Mirrors am_Update for a new record, but on success the model switches to the returned output
    /// entity, opened for update.
    /// </summary>
    [NonAction]
    protected virtual AB_InsertReturnArgs am_Insert(AB_ModuleDetailModel moduleModel, Tentity insertEntity)
    {
      moduleModel.ap_UniqueKey = moduleModel.ap_UniqueKey.am_FromBase64String();
      moduleModel.ap_Entity = insertEntity;

      insertEntity.am_RecordAllChangedProperties();

      AB_InsertReturnArgs ret = ap_ViewModel.am_Insert(
                                                        new AB_InsertInputArgs<Tentity>
                                                        {
                                                          EntityToInsert = insertEntity
                                                        });

      moduleModel.am_AddReturnCodeAndMessages(ret.ap_ReturnCode, ret.ap_Messages);

      bool isSuccess = ret.ap_IsSuccess;

      if (isSuccess)
      {
        ModelState.Clear();

        // Recompute the unique key
        ret.ap_OutputEntity.am_BuildUniqueKey(AB_RecordMode.MarkedForUpdate);

        // After this the model shows the stored record, including any values the insert produced,
        // rather than the posted one.
        moduleModel.ap_Entity = ret.ap_OutputEntity;

        moduleModel.ap_Entity.ap_TitleMode = AB_TitleMode.UpdateTitle;

        // "OPEN" with an encoded key lets the client treat the just-inserted record as an opened
        // existing one.
        moduleModel.ap_CommandID = "OPEN";

        moduleModel.ap_UniqueName = ret.ap_OutputEntity.ap_UniqueName;

        // Encoded again because the model held the decoded key since the start of the method.
        moduleModel.ap_UniqueKey = ret.ap_OutputEntity.ap_UniqueKey.am_ToBase64String();

        moduleModel.am_AddReturnCodeAndMessages(ret.ap_ReturnCode,
                                                string.Format(DescriptionResource.TheRecordWasInsertedSuccessfully,
                                                              moduleModel.ap_Entity
                                                                         .am_GetTitle(AB_TitleMode.UpdateTitle,
                                                                                      moduleModel.ap_ModuleName)));
      }

      return ret;
    }

    /// <summary>
    /// Deletes the record named by the posted key; same empty-key check, decoding and key parsing
    /// as am_FetchWithUniqueKey, with the entity passed to am_Delete.
    /// </summary>
    [NonAction]
    protected virtual AB_PermDeleteReturnArgs am_DeleteWithUniqueKey(AB_ModuleDetailModel moduleModel)
    {
      if (String.IsNullOrEmpty(moduleModel.ap_UniqueKey))
      {
        return AB_PermDeleteReturnArgs.am_CreateErrorReturnArgs(DescriptionResource.UniqueKeyIsNullOrEmpty);
      }

      moduleModel.ap_UniqueKey = moduleModel.ap_UniqueKey.am_FromBase64String();

      var deleteEntity = new Tentity()
                         {
                           ap_UniqueName = moduleModel.ap_UniqueName,

                           ap_UniqueKey = moduleModel.ap_UniqueKey
                         };

      deleteEntity.am_ParseUniqueKeyIntoProperties();

      return am_Delete(moduleModel, deleteEntity);
    }

    /// <summary>
    /// Runs am_Fetch first and deletes only if it succeeds; a failed fetch returns an error result
    /// carrying the fetch messages, and nothing is deleted.
    /// </summary>
    [NonAction]
    protected virtual AB_PermDeleteReturnArgs am_Delete(AB_ModuleDetailModel moduleModel, Tentity deleteEntity)
    {
      // Fetch the entity to be sure its not stale and to get its current name, then delete it

      var fetchArgs = am_Fetch(moduleModel, deleteEntity);

      if (fetchArgs.ap_IsSuccess)
      {
        // The title is read from moduleModel.ap_Entity after the fetch and before the delete, so
        // the success message can still name the record.
        string title = moduleModel.ap_Entity.am_GetTitle(AB_TitleMode.UpdateTitle,
                                                         moduleModel.ap_ModuleName);

        // The delete is sent with the parsed key entity, not the fetched one, and three empty
        // strings as the other input arguments.
        var retValues = ap_ViewModel.am_Delete(
                                               new AB_PermDeleteInputArgs<Tentity>(deleteEntity, "", "", ""));

        moduleModel.am_AddReturnCodeAndMessages(retValues.ap_ReturnCode, retValues.ap_Messages);

        // On success the key is encoded again for the client; after a failed delete it is left
        // decoded.
        if (retValues.ap_IsSuccess)
        {
          // Re-encode the unique key
          moduleModel.ap_UniqueKey = moduleModel.ap_UniqueKey.am_ToBase64String();

          moduleModel.am_AddReturnCodeAndMessages(retValues.ap_ReturnCode,
                                                  string.Format(DescriptionResource.TheRecordWasDeletedSuccessfully,
                                                                title));
        }

        return retValues;
      }

      return AB_PermDeleteReturnArgs.am_CreateErrorReturnArgs(fetchArgs.ap_Messages);
    }

    /// <summary>
    /// Joins the parent keys that a new Tentity passes on the given event as "PropertyName:KeyName"
    /// pairs; for keys CustomerId/CUST_ID and RegionId/REGION the result is
    /// "CustomerId:CUST_ID,RegionId:REGION", and with no keys it is the empty string.
    /// </summary>
    [NonAction]
    protected static string am_GetBroadCastKeys(AB_DataShouldBePassed dataShouldBePassed)
    {
      var pks = new AB_ParentKeyGetter();

      var parentkeys = pks.am_GetParentKeys(new Tentity(), dataShouldBePassed);

      return string.Join(",", parentkeys.Select(k => k.ap_PropertyName + ":" + k.ap_KeyName));
    }

    /// <summary>
    /// Runs a search in two passes over one query object: a count select that sets ap_TotalCount,
    /// then, unless only the count was asked for, a paged select with the request's sort order
    /// whose records land in ap_OutputRecords.
    /// </summary>
    [NonAction]
    protected virtual AB_SelectReturnArgs am_Select(
      AB_ModuleSearchModel moduleSearchModel,
      Tentity searchEntity)
    {
      // Decoded first because am_SetPagingEntity below takes the raw key.
      moduleSearchModel.ap_UniqueKey = moduleSearchModel.ap_UniqueKey.am_FromBase64String();

      if (string.IsNullOrWhiteSpace(moduleSearchModel.ap_ViewName))
      {
        var currentView = am_DefaultView(moduleSearchModel.ap_ModuleNumber);

        moduleSearchModel.ap_ViewName = currentView.ViewName;
      }

      // The paging entity is passed only to the second select, which fetches the page.
      Tentity pageEntity = am_SetPagingEntity(moduleSearchModel.ap_UniqueKey);

      moduleSearchModel.ap_OnSearchBroadcastKeys =
        am_GetBroadCastKeys(AB_DataShouldBePassed.OnFocusedRowChangedInSearch);

      moduleSearchModel.ap_OnPreloadBroadcastKeys =
        am_GetBroadCastKeys(AB_DataShouldBePassed.OnCoverFlowControlLoaded);

      // The query carries parent keys and the view name, so both passes filter identically.
      var queryToBeUsed = am_BuildSearchQuery(moduleSearchModel.ap_ParentKeys, moduleSearchModel.ap_ViewName, searchEntity);

      queryToBeUsed.ap_Count = true;

      // With ap_Count set, only ap_RecordCount of this result is read, and its code and messages
      // are added to the model.
      var countRet = ap_ViewModel.am_Select(new AB_SelectInputArgs<Tentity>
                                            {
                                              ap_Query = queryToBeUsed
                                            });

      moduleSearchModel.am_AddReturnCodeAndMessages(countRet.ap_ReturnCode, countRet.ap_Messages);

      // Reset right after the count pass because the same query object is reused for the page
      // select.
      queryToBeUsed.ap_Count = false;

      moduleSearchModel.ap_TotalCount = countRet.ap_RecordCount;

      // The count-only request returns the count result itself, before any sort order is read from
      // the request.
      if (moduleSearchModel.ap_ReturnSearchCountOnly)
      {
        return countRet;
      }

      // An Excel request also gets the view columns the export needs, then continues with the
      // normal page select.
      if (moduleSearchModel.ap_ReturnExcelUrlOnly)
      {
        moduleSearchModel.ap_ViewColumns = am_DisplayColumns(moduleSearchModel.ap_ViewName,
                                                             true,
                                                             false,
                                                             moduleSearchModel.ap_ModuleNumber);
      }

      // Sort order applies only to the page select, not to the count.
      queryToBeUsed.ap_OrderBys = am_GetQueryOrderBysFromRequest();

      var searchRet = ap_ViewModel.am_Select(new AB_SelectInputArgs<Tentity>(pageEntity)
                                             {
                                               ap_Query = queryToBeUsed,
                                               ap_MaxCount = moduleSearchModel.ap_MaxCount,
                                               ap_Method = moduleSearchModel.ap_SearchMethod
                                             });

      // The as-cast yields null when the records object does not implement IEnumerable of
      // AB_BusinessObjectEntityBase.
      moduleSearchModel.ap_OutputRecords = searchRet.ap_OutputRecords as IEnumerable<AB_BusinessObjectEntityBase>;

      return searchRet;
    }

    /// <summary>
    /// Parent keys go into the entity before am_BuildDefaultQuery, so the default query includes
    /// them; the entity the populate call returns is the one that builds the query.
    /// </summary>
    [NonAction]
    protected virtual AB_Query am_BuildSearchQuery(string parentKeys, string viewName, Tentity searchEntity)
    {
      searchEntity = am_PopulateEntitywithParentKeys(parentKeys, searchEntity);

      AB_Query queryToBeUsed = searchEntity.am_BuildDefaultQuery();

      queryToBeUsed.ap_View = viewName;

      return queryToBeUsed;
    }

    /// <summary>
    /// POST endpoint run when a detail field changes: feeds the change through the state manager
    /// and answers with the return code, messages, changed values, property-model changes and
    /// command states.
    /// </summary>
    [HttpPost]
    public JsonResult am_PropertyChanged(AB_ModuleDetailModel moduleDetailModel, string propertyName, Tentity entity)
    {
      am_CallViewModelPropertyChanged(moduleDetailModel, propertyName, entity);

      return this.AB_JsonResult(moduleDetailModel.ap_ReturnCode,
                                moduleDetailModel.ap_MessageString,
                                am_CreatePropertyChangedReturn(moduleDetailModel));
    }

    /// <summary>
    /// Sets up stateless visual-model arguments from the module's "DETAIL" command bars, hooks
    /// PropertySet on every property model of the entity, resets the two collection fields and asks
    /// the state manager to process the change, then copies the command states and entity onto the
    /// model.
    /// </summary>
    [NonAction]
    protected virtual void am_CallViewModelPropertyChanged(AB_ModuleDetailModel moduleDetailModel,
                                                           string propertyName,
                                                           Tentity entity)
    {
      AB_MvcApplication app = HttpContext.ApplicationInstance as AB_MvcApplication;

      // Without an AB_MvcApplication the method stops before creating the collections, so the
      // reply carries null command states.
      if (app == null) return;

      var commandBars = app.ap_FrameworkHelper.am_GetCommandBars(moduleDetailModel.ap_ModuleNumber,
                                                                 "DETAIL");

      moduleDetailModel.ap_VisualModelInitArgs = new AB_VisualModelInitArgs(AB_ComponentRole.Module,
                                                                            moduleDetailModel.ap_ComponentLocation,
                                                                            moduleDetailModel.ap_RecordMode,
                                                                            commandBars);
      
      // Marked stateless because each request rebuilds the visual model from what the client
      // posted.
      moduleDetailModel.ap_VisualModelInitArgs.ap_IsStateless = true;

      if (ap_StateManager == null) return;

      if (entity != null)
      {
        // Asking for each property's model object is what fills ap_PropertyDataModels, so every
        // property can be hooked below.
        if (entity.ap_PropertyDataModels == null)
        {
          //Read all up front..
          foreach (var property in entity.ap_EntityInfo.ap_AllProperties.Values)
          {
            entity.am_GetPropertyModelObject(property.Name);
          }
        }


        if (entity.ap_PropertyDataModels != null)
        {
          foreach (var kvp in entity.ap_PropertyDataModels)
          {
            // Hooked before the state manager runs, so sets it makes on property models reach
            // Value_PropertySet.
            kvp.Value.PropertySet += Value_PropertySet;
          }
        }

        // Because the dictionary is recreated only after this call, any PropertySet raised here is
        // either dropped (while it is null) or recorded in a collection that is then replaced.
        entity.am_AcceptChanges();
      }

      // Fresh collections for this call; the handlers fill them while
      // am_CallCurrentEntityPropertyChanged runs.
      _CommandStates = new ObservableCollection<AB_CommandState>();

      _ChangedPropertyModelDictionary =
        new Dictionary<string, List<AB_ChangedPropertyModel>>();

      ap_StateManager.am_CallCurrentEntityPropertyChanged(moduleDetailModel.ap_VisualModelInitArgs,
                                                          propertyName,
                                                          entity);

      moduleDetailModel.ap_CommandStates = _CommandStates;

      moduleDetailModel.ap_Entity = entity;
    }

    /// <summary>
    /// Records one property-model member set: sender is the property model and e.PropertyName names
    /// the member of that model that changed, whose current value is read by reflection. Example:
    /// the Amount model setting IsReadOnly to true stores {IsReadOnly: true} under "Amount", and a
    /// later set of the same member overwrites it.
    /// </summary>
    private void Value_PropertySet(object sender, PropertyChangedEventArgs e)
    {
      var property = sender as AB_PropertyModel;

      if (property == null) return;

      if (_ChangedPropertyModelDictionary == null) return;

      var changedPropName = e.PropertyName;

      // The value is read back from the property model itself, so the stored value is the one in
      // effect after the set.
      var value = property.GetType().GetProperty(changedPropName).GetValue(property, null);


      // Linear scan over the keys; when the property is found its list is updated and the method
      // returns, otherwise a new key is added below.
      foreach (var definedDependeantPropertyNames in _ChangedPropertyModelDictionary)
      {
        if (definedDependeantPropertyNames.Key != property.ap_PropertyName) continue;

        AB_ChangedPropertyModel changedProperty =
          definedDependeantPropertyNames.Value.FirstOrDefault(s => s.ap_PropertyName == changedPropName);

        if (changedProperty != null)
        {
          changedProperty.ap_PropertyValue = value;
        }

        else
        {
          definedDependeantPropertyNames.Value.Add(
                                                   new AB_ChangedPropertyModel()
                                                   {
                                                     ap_PropertyName = changedPropName,

                                                     ap_PropertyValue = value
                                                   });
        }

        return;
      }

      // First change for this property creates its list with a single entry.
      _ChangedPropertyModelDictionary.Add(property.ap_PropertyName,
                                          new List<AB_ChangedPropertyModel>()
                                          {
                                            new AB_ChangedPropertyModel()
                                            {
                                              ap_PropertyName = changedPropName,

                                              ap_PropertyValue = value
                                            }
                                          });
    }

    /// <summary>
    /// Builds the JSON payload: each entry in the entity's ap_ChangedProperties paired with its
    /// current, formatted value, plus the two collections gathered during the state-manager call.
    /// </summary>
    [NonAction]
    protected virtual AB_PropertyChangedReturnModel am_CreatePropertyChangedReturn(AB_ModuleModelBase moduleModel)
    {
      // Values go through am_GetPropertyValue, so dates and decimals with format attributes come
      // back as formatted strings.
      var changedData =
        moduleModel.ap_Entity.ap_ChangedProperties.ToDictionary(rec => rec.Key,
          rec => am_GetPropertyValue(moduleModel.ap_Entity, rec.Key));

      return new AB_PropertyChangedReturnModel()
             {
               ap_ChangedData = changedData,

               ap_ChangedPropertyModelDictionary = _ChangedPropertyModelDictionary,

               ap_CommandStates = _CommandStates
             };
    }


    /// <summary>
    /// Keeps at most one state per command ID: an earlier state for the same command is removed and
    /// the new one appended, so the list holds the latest state of each command in order of their
    /// last change.
    /// </summary>
    private void _StateController_ae_RequestCommandStateChange(object sender,
                                                               AB_ChangeCommandStateRequestEventArgs e)
    {
      AB_CommandState commandState = e.ap_CommandState;

      if (_CommandStates == null)
        return;

      // The break is needed because removing while still enumerating the Where over the same
      // collection would make the next step throw InvalidOperationException.
      foreach (var item in _CommandStates.Where(item => item.ap_CommandID == commandState.ap_CommandID))
      {
        _CommandStates.Remove(item);

        break;
      }

      _CommandStates.Add(commandState);
    }

    /// <summary>
    /// POST endpoint for a change of grid selection; wraps the single focused item in a list and
    /// replies in the same shape as am_PropertyChanged.
    /// </summary>
    [HttpPost]
    public JsonResult am_SelectionChanged(AB_ModuleExplorerModel moduleExplorerModel,
                                          string selectionState,
                                          Tentity focusedItem)
    {
      var selectedItems = new List<Tentity> {focusedItem};

      am_CallViewModelSelectionChanged(moduleExplorerModel, selectionState, selectedItems, focusedItem);

      JsonResult result = this.AB_JsonResult(moduleExplorerModel.ap_ReturnCode,
                                             moduleExplorerModel.ap_MessageString,
                                             am_CreatePropertyChangedReturn(moduleExplorerModel));
      return result;
    }

    /// <summary>
    /// Selection counterpart of am_CallViewModelPropertyChanged: command bars come from "MODULE" or
    /// "SUB-MODULE" by component role, the record mode is Search, and the state manager is asked to
    /// set up the visual model for the selection.
    /// </summary>
    [NonAction]
    protected virtual void am_CallViewModelSelectionChanged(AB_ModuleExplorerModel moduleExplorerModel,
                                                            string selectionState,
                                                            IList selectedItems,
                                                            Tentity focusedItem)
    {
      AB_MvcApplication app = HttpContext.ApplicationInstance as AB_MvcApplication;

      if (app == null) return;

      string viewColumnActionType = "MODULE";

      if (moduleExplorerModel.ap_ComponentRole == AB_ComponentRole.SubModule)
      {
        viewColumnActionType = "SUB-MODULE";
      }

      var commandBars = app.ap_FrameworkHelper.am_GetCommandBars(moduleExplorerModel.ap_ModuleNumber,
                                                                 viewColumnActionType);

      // Enum.Parse is case-sensitive here and throws ArgumentException when selectionState names
      // no AB_SelectionState member.
      AB_SelectionState selState =
        (AB_SelectionState) Enum.Parse(typeof (AB_SelectionState), selectionState);

      moduleExplorerModel.ap_VisualModelInitArgs = new AB_VisualModelInitArgs(AB_ComponentRole.Module,
                                                                              moduleExplorerModel.ap_ComponentLocation,
                                                                              AB_RecordMode.Search,
                                                                              commandBars,
                                                                              selState);

      moduleExplorerModel.ap_VisualModelInitArgs.ap_IsStateless = true;

      if (ap_StateManager == null) return;

      if (focusedItem != null)
      {
        if (focusedItem.ap_PropertyDataModels == null)
        {
          //Read all up front..
          foreach (var property in focusedItem.ap_EntityInfo.ap_AllProperties.Values)
          {
            focusedItem.am_GetPropertyModelObject(property.Name);
          }
        }

        if (focusedItem.ap_PropertyDataModels != null)
        {
          foreach (var kvp in focusedItem.ap_PropertyDataModels)
          {
            kvp.Value.PropertySet += Value_PropertySet;
          }
        }

        focusedItem.am_AcceptChanges();
      }

      // Reset just before the state manager runs, as in the property-change path, so only this
      // call's command states are returned.
      _CommandStates = new ObservableCollection<AB_CommandState>();

      _ChangedPropertyModelDictionary =
        new Dictionary<string, List<AB_ChangedPropertyModel>>();

      ap_StateManager.am_CallSetUpVisualModelForSelection(moduleExplorerModel.ap_VisualModelInitArgs,
                                                          selectedItems,
                                                          focusedItem);

      moduleExplorerModel.ap_CommandStates = _CommandStates;

      moduleExplorerModel.ap_Entity = focusedItem;
    }

    /// <summary>
    /// Writes the visible columns of srcData to a new spreadsheet file and returns the URL of
    /// am_GetExcelFile for it. Column headers are metadata descriptions mapped to property names.
    /// </summary>
    [NonAction]
    protected virtual string am_ExportToExcel(List<AB_DataEntityColumn> columns,
                                              int? moduleNumber,
                                              IList srcData,
                                              string fileName = null)
    {
      if (String.IsNullOrWhiteSpace(fileName))
      {
        if (moduleNumber != null)
        {
          AB_ModuleEntity module = ap_FrameworkHelper.am_GetModuleByModuleNumber(moduleNumber.Value);

          string sourceURLString = module.ModuleName.Replace(" ", "");

          // Example: module "Sales Orders" gives "SalesOrders_ExcelExport_OBMERATemp_" followed by
          // a new GUID; the marker is what am_GetExcelFile looks for to rename the download.
          fileName = sourceURLString + "_ExcelExport_OBMERATemp_" + Guid.NewGuid();
        }
      }

      AB_SpreadsheetExporter exportSpreadSheet = new AB_SpreadsheetExporter();

      Dictionary<string, string> mapper = new Dictionary<string, string>();

      // Mapper keys are descriptions, so two visible columns with the same description make Add
      // throw ArgumentException.
      foreach (var col in columns)
      {
        if (col.Entity.Visible)
        {
          mapper.Add(col.Metadata.ap_Description, col.Metadata.ap_PropertyName);
        }
      }

      var exportData = new AB_ExcelData(mapper, srcData);

      string path = AB_SpreadsheetExporter.am_GetFullPath(fileName);

      // CreateNew throws IOException if the file already exists; the GUID in generated names keeps
      // that from happening between exports.
      using (var fileStream = new FileStream(path, FileMode.CreateNew))
      {
        exportSpreadSheet.am_WriteGridToExcel(exportData, fileStream);
        fileStream.Close();
        var app = HttpContext.ApplicationInstance as AB_MvcApplication;

        if (app != null)
        {
          // The file is only queued for removal at session end when the application is an
          // AB_MvcApplication.
          app.am_DeleteTempFileWhenSessionEnds(path);
        }
      }

      // Only the bare file name goes into the URL, which is the form am_GetExcelFile accepts.
      return Url.Action("am_GetExcelFile", new {fileName = Path.GetFileName(path)});
    }

    /// <summary>
    /// Serves an exported file by name. Names that are not bare file names, or that have no file,
    /// get 404; the download name drops the temporary suffix.
    /// </summary>
    [HttpGet]
    [AB_RequestThrottle]
    public ActionResult am_GetExcelFile(string fileName)
    {
      // Checked before am_GetFullPath is called, so names carrying directory parts or "." / ".."
      // never reach the path build.
      if (!am_IsPlainFileName(fileName))
      {
        return new HttpNotFoundResult();
      }

      string serverpath = AB_SpreadsheetExporter.am_GetFullPath(fileName);

      if (!System.IO.File.Exists(serverpath))
      {
        return new HttpNotFoundResult();
      }

      var fileResult = new FilePathResult(AB_SpreadsheetExporter.am_GetFullPath(fileName), "application/vnd.ms-excel");

      // Example: "SalesOrders_ExcelExport_OBMERATemp_" plus a GUID becomes
      // "SalesOrders_ExcelExport_" plus the current time in yyyy-MM-dd-HHmmss form plus ".xls";
      // names without the marker are sent unchanged.
      if (fileName.Contains("_OBMERATemp_"))
      {
        fileName = fileName.Remove(fileName.IndexOf("OBMERATemp_")) + DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".xls";
      }


      // Set the content disposition to inline. This prevents the browser from prompting for download.
      // Instead it will attempt to open the file.
      Response.Headers["Content-Disposition"] = "inline; filename=\"" + fileName + "\"";

      return fileResult;
    }

    /// <summary>
    /// Accepts only a non-blank name that is not "." or "..", has no character
    /// Path.GetInvalidFileNameChars reports, and has no directory part.
    /// </summary>
    private static bool am_IsPlainFileName(string fileName)
    {
      if (String.IsNullOrWhiteSpace(fileName) || fileName == "." || fileName == "..")
        return false;

      // On Windows the invalid set includes '\\', '/' and ':', so "a/b.xls" is rejected here.
      if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
        return false;

      // A final check that Path.GetFileName leaves the name unchanged, so "report.xls" passes
      // while any name with a directory part fails.
      return Path.GetFileName(fileName) == fileName;
    }
  }
}
