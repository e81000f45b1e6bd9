/*
 * Reads property code tables from either the import or the export database, each with its related
 * objects, property code values and property types, and writes such tables into the import
 * database. Writing inserts the child rows first, then the tables. Both the read and the write
 * gather every DAL message and fail with the first one. A separate recursive walk copies a command
 * bar's submenu bars and their elements into a flat accelerator system.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.NextIDNumberDataEntity;
using NORSAVAN.ObjectDataEntity;
using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropCodeValueDataEntity;
using NORSAVAN.PropTypeDataEntity;
using NORSAVAN.RemarkTypeDataEntity;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.TypeReferenceDataEntity;
using Microsoft.Win32;

namespace OBMERA.ImportExportUtility.BP
{
  public partial class AB_DataHandler
  {
    /// <summary>
    /// Every query here goes to the export DALs when export is true and to the import DALs
    /// otherwise. It returns the table records with ObjectEntities, PropCodeValueEntities and
    /// PropTypeEntities filled in. If any query returned a message, it throws instead of returning
    /// partial data.
    /// </summary>
    public ObservableCollection<PropCodeTableEntity> am_SelectPropertyCodes(
      bool export,
      PropCodeTableEntity searchEntity = null)
    {
      List<AB_Message> source = new List<AB_Message>();
      PropCodeTableEntity entity = new PropCodeTableEntity();
      // Only PropertyCodeTableID is copied from searchEntity, so its other fields never affect the
      // query.
      if (searchEntity != null)
        entity.PropertyCodeTableID = searchEntity.PropertyCodeTableID;
      AB_SelectInputArgs<PropCodeTableEntity> selectInputArgs1 = new AB_SelectInputArgs<PropCodeTableEntity>("FWPB", AB_SearchMethods.Between, entity, entity.am_BuildDefaultQuery());
      AB_SelectReturnArgs<PropCodeTableEntity> abSelectReturnArgs1 = !export ? (AB_SelectReturnArgs<PropCodeTableEntity>) this._importDals.PropCodeTableDalForSql.am_Select(selectInputArgs1) : (AB_SelectReturnArgs<PropCodeTableEntity>) this._exportDals.PropCodeTableDalForSql.am_Select(selectInputArgs1);
      source.AddRange((IEnumerable<AB_Message>) abSelectReturnArgs1.ap_Messages);
      ObservableCollection<PropCodeTableEntity> apRecordSet = abSelectReturnArgs1.ap_RecordSet;
      // Each table costs three more selects, so 10 tables mean 1 + 30 queries. The children are
      // added to the entities in the returned collection itself.
      foreach (PropCodeTableEntity propCodeTableEntity in apRecordSet)
      {
        ObjectEntity objectEntity = new ObjectEntity()
        {
          ObjectID = propCodeTableEntity.ObjectID
        };
        // Objects are matched by the table's ObjectID.
        AB_SelectInputArgs<ObjectEntity> selectInputArgs2 = new AB_SelectInputArgs<ObjectEntity>("FWOJ", AB_SearchMethods.Between, objectEntity, objectEntity.am_BuildDefaultQuery());
        AB_SelectReturnArgs<ObjectEntity> abSelectReturnArgs2 = !export ? (AB_SelectReturnArgs<ObjectEntity>) this._importDals.ObjectDalForSql.am_Select(selectInputArgs2) : (AB_SelectReturnArgs<ObjectEntity>) this._exportDals.ObjectDalForSql.am_Select(selectInputArgs2);
        source.AddRange((IEnumerable<AB_Message>) abSelectReturnArgs2.ap_Messages);
        foreach (ObjectEntity objectEntity1 in abSelectReturnArgs2.ap_RecordSet)
          propCodeTableEntity.ObjectEntities.Add(objectEntity1);
        PropCodeValueEntity propCodeValueEntity = new PropCodeValueEntity()
        {
          PropertyCodeTableID = new int?(propCodeTableEntity.PropertyCodeTableID)
        };
        // Values are matched by the table's own PropertyCodeTableID, wrapped as a nullable int to
        // fit the value entity's field.
        AB_SelectInputArgs<PropCodeValueEntity> selectInputArgs3 = new AB_SelectInputArgs<PropCodeValueEntity>("FWPV", AB_SearchMethods.Between, propCodeValueEntity, propCodeValueEntity.am_BuildDefaultQuery());
        AB_SelectReturnArgs<PropCodeValueEntity> abSelectReturnArgs3 = !export ? (AB_SelectReturnArgs<PropCodeValueEntity>) this._importDals.PropCodeValueDalForSql.am_Select(selectInputArgs3) : (AB_SelectReturnArgs<PropCodeValueEntity>) this._exportDals.PropCodeValueDalForSql.am_Select(selectInputArgs3);
        source.AddRange((IEnumerable<AB_Message>) abSelectReturnArgs3.ap_Messages);
        foreach (PropCodeValueEntity codeValueEntity in (Collection<PropCodeValueEntity>) abSelectReturnArgs3.ap_RecordSet)
          propCodeTableEntity.PropCodeValueEntities.Add(codeValueEntity);
        PropTypeEntity propTypeSearchEntity = new PropTypeEntity()
        {
          PropertyTypeID = propCodeTableEntity.PropertyTypeID.GetValueOrDefault()
        };
        AB_SelectInputArgs<PropTypeEntity> selectInputArgs4 = new AB_SelectInputArgs<PropTypeEntity>("FWPT", AB_SearchMethods.Between, propTypeSearchEntity, propTypeSearchEntity.am_BuildDefaultQuery());
        AB_SelectReturnArgs<PropTypeEntity> abSelectReturnArgs4 = !export ? (AB_SelectReturnArgs<PropTypeEntity>) this._importDals.PropTypeDalForSql.am_Select(selectInputArgs4) : (AB_SelectReturnArgs<PropTypeEntity>) this._exportDals.PropTypeDalForSql.am_Select(selectInputArgs4);
        source.AddRange((IEnumerable<AB_Message>) abSelectReturnArgs4.ap_Messages);
        foreach (PropTypeEntity propTypeEntity in (Collection<PropTypeEntity>) abSelectReturnArgs4.ap_RecordSet)
          propCodeTableEntity.PropTypeEntities.Add(propTypeEntity);
      }
      // Messages are checked only after all tables have been processed. Any message fails the
      // call, whatever its content, and only the first one is logged and put into the exception.
      if (source.Count > 0)
      {
        AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, System.Reflection.MethodBase.GetCurrentMethod().Name, source.First<AB_Message>().Text);
        throw new Exception(source.First<AB_Message>().Text);
      }
      return apRecordSet;
    }

    /// <summary>
    /// Loads the command bar that parentElement's SubMenuPopupCommandBarNumber points to, then that
    /// bar's elements. It recurses into each element that names a further popup bar, adding every
    /// bar and element to flatAcceleratorSystem as it finds them.
    /// </summary>
    private void _getSubMenuElements(
      AB_CommandBarElementEntity parentElement,
      AB_FlatAcceleratorSystem flatAcceleratorSystem)
    {
      AB_CommandBarEntity entity1 = new AB_CommandBarEntity()
      {
        CommandBarNumber = parentElement.SubMenuPopupCommandBarNumber
      };
      AB_SelectInputArgs<AB_CommandBarEntity> selectInputArgs1 = new AB_SelectInputArgs<AB_CommandBarEntity>("FWBC", AB_SearchMethods.Between, entity1, entity1.am_BuildDefaultQuery());
      // These six assignments overwrite the export command bar DAL's connection settings with the
      // import connection's values before the bar select runs. They are repeated on every
      // recursive call. The element DAL's settings are not touched here.
      this._exportDals.CommandBarDalForSql.ap_ConnectionParms.UserID = AB_DataController.ap_ImportConnectionParms.UserID;
      this._exportDals.CommandBarDalForSql.ap_ConnectionParms.Password = AB_DataController.ap_ImportConnectionParms.Password;
      this._exportDals.CommandBarDalForSql.ap_ConnectionParms.Collection = AB_DataController.ap_ImportConnectionParms.Collection;
      this._exportDals.CommandBarDalForSql.ap_ConnectionParms.DataBaseType = AB_DataController.ap_ImportConnectionParms.DataBaseType;
      this._exportDals.CommandBarDalForSql.ap_ConnectionParms.Database = AB_DataController.ap_ImportConnectionParms.Database;
      this._exportDals.CommandBarDalForSql.ap_ConnectionParms.DataSource = AB_DataController.ap_ImportConnectionParms.DataSource;
      foreach (AB_CommandBarEntity abCommandBarEntity in (this._exportDals.CommandBarDalForSql.am_Select(selectInputArgs1) as AB_SelectReturnArgs<AB_CommandBarEntity>).ap_RecordSet)
      {
        // Entities are added in discovery order: a bar before its elements, and an element before
        // the bars of its submenu.
        flatAcceleratorSystem.ap_CommandBarEntities.am_AddEntity(abCommandBarEntity);
        AB_CommandBarElementEntity entity2 = new AB_CommandBarElementEntity()
        {
          CommandBarNumber = abCommandBarEntity.CommandBarNumber
        };
        AB_SelectInputArgs<AB_CommandBarElementEntity> selectInputArgs2 = new AB_SelectInputArgs<AB_CommandBarElementEntity>("FWBE", AB_SearchMethods.Between, entity2, entity2.am_BuildDefaultQuery());
        foreach (AB_CommandBarElementEntity barElementEntity in (this._exportDals.CommandBarElementsDalForSql.am_Select(selectInputArgs2) as AB_SelectReturnArgs<AB_CommandBarElementEntity>).ap_RecordSet)
        {
          flatAcceleratorSystem.ap_CommandBarElementEntities.am_AddEntity(barElementEntity);
          int? popupCommandBarNumber = barElementEntity.SubMenuPopupCommandBarNumber;
          if (popupCommandBarNumber.HasValue)
          {
            popupCommandBarNumber = barElementEntity.SubMenuPopupCommandBarNumber;
            int num = 0;
            // Recursion happens only for a popup number that is set and not 0. An element with
            // null or 0 ends that branch. For example, an element with popup 12 loads bar 12 and
            // its elements next.
            if (!(popupCommandBarNumber.GetValueOrDefault() == num & popupCommandBarNumber.HasValue))
              this._getSubMenuElements(barElementEntity, flatAcceleratorSystem);
          }
        }
      }
    }

    /// <summary>
    /// Writes the tables built by am_SelectPropertyCodes into the import database. A null argument
    /// does nothing.
    /// </summary>
    private void _importPropCodes(
      ObservableCollection<PropCodeTableEntity> propCodeTableEntities)
    {
      if (propCodeTableEntities == null)
        return;
      List<AB_Message> abMessageList = new List<AB_Message>();
      // Children of all tables are flattened into one batch per kind, so tables with 3 and 2
      // values give one insert of 5 values.
      ObservableCollection<PropCodeValueEntity> codeValueEntities = propCodeTableEntities.SelectMany<PropCodeTableEntity, PropCodeValueEntity>((Func<PropCodeTableEntity, IEnumerable<PropCodeValueEntity>>) (propCodeTable => propCodeTable.PropCodeValueEntities)).am_ToObservable<PropCodeValueEntity>();
      ObservableCollection<PropTypeEntity> entities1 = propCodeTableEntities.SelectMany<PropCodeTableEntity, PropTypeEntity>((Func<PropCodeTableEntity, IEnumerable<PropTypeEntity>>) (propCodeTable => propCodeTable.PropTypeEntities)).am_ToObservable<PropTypeEntity>();
      ObservableCollection<ObjectEntity> entities2 = propCodeTableEntities.SelectMany<PropCodeTableEntity, ObjectEntity>((Func<PropCodeTableEntity, IEnumerable<ObjectEntity>>) (propCodeTable => propCodeTable.ObjectEntities)).am_ToObservable<ObjectEntity>();
      AB_BatchInsertInputArgs<PropCodeValueEntity> di1 = new AB_BatchInsertInputArgs<PropCodeValueEntity>(codeValueEntities);
      // Values, property types and objects are all inserted before any table row. Their messages
      // are collected, but nothing stops between batches.
      AB_BatchInsertReturnArgs abBatchInsertReturnArgs1 = this._importDals.PropCodeValueDalForSql.am_BatchInsert(di1);
      abMessageList.AddRange((IEnumerable<AB_Message>) abBatchInsertReturnArgs1.ap_Messages);
      AB_BatchInsertInputArgs<PropTypeEntity> di2 = new AB_BatchInsertInputArgs<PropTypeEntity>(entities1);
      AB_BatchInsertReturnArgs abBatchInsertReturnArgs2 = this._importDals.PropTypeDalForSql.am_BatchInsert(di2);
      abMessageList.AddRange((IEnumerable<AB_Message>) abBatchInsertReturnArgs2.ap_Messages);
      AB_BatchInsertInputArgs<ObjectEntity> di3 = new AB_BatchInsertInputArgs<ObjectEntity>(entities2);
      AB_BatchInsertReturnArgs abBatchInsertReturnArgs3 = this._importDals.ObjectDalForSql.am_BatchInsert(di3);
      abMessageList.AddRange((IEnumerable<AB_Message>) abBatchInsertReturnArgs3.ap_Messages);
      foreach (PropCodeTableEntity codeTableEntity in (Collection<PropCodeTableEntity>) propCodeTableEntities)
      {
        // This clears the child collections on the caller's own entities, so the table batch gets
        // the table rows without children attached. After this call, the passed tables no longer
        // hold their objects, values or types.
        codeTableEntity.ObjectEntities = (ObservableCollection<ObjectEntity>) null;
        codeTableEntity.PropTypeEntities = (ObservableCollection<PropTypeEntity>) null;
        codeTableEntity.PropCodeValueEntities = (ObservableCollection<PropCodeValueEntity>) null;
      }
      AB_BatchInsertInputArgs<PropCodeTableEntity> di4 = new AB_BatchInsertInputArgs<PropCodeTableEntity>(propCodeTableEntities);
      AB_BatchInsertReturnArgs abBatchInsertReturnArgs4 = this._importDals.PropCodeTableDalForSql.am_BatchInsert(di4);
      abMessageList.AddRange((IEnumerable<AB_Message>) abBatchInsertReturnArgs4.ap_Messages);
      // The table and its values are not at the target (the transfer deletes them first), so a message for them is a failure;
      // a property type or an object can belong to another table there already.
      List<AB_Message> tableMessages = abBatchInsertReturnArgs1.ap_Messages.Concat<AB_Message>((IEnumerable<AB_Message>) abBatchInsertReturnArgs4.ap_Messages).ToList<AB_Message>();
      // Only messages from the value and table inserts cause a throw. Messages from the type and
      // object inserts stay in abMessageList, which is not used afterwards.
      if (tableMessages.Count > 0)
      {
        AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, System.Reflection.MethodBase.GetCurrentMethod().Name, tableMessages.First<AB_Message>().Text);
        throw new Exception(tableMessages.First<AB_Message>().Text);
      }
    }
  }
}
