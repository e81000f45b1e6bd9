/*
 * Tells the shared data-map base how the columns of table "FWCX" line up with the properties of
 * CommandExtensionEntity. The relationship loader returns an empty map, so this type contributes
 * no relationships. The field loader first sets ap_PrimaryTable and then builds 24 property
 * references. Each reference gets that table name and the caller's Qualifier, and each is stored
 * under its own ap_DbName. Nothing here runs a query; the base class or its callers consume the
 * returned dictionaries.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.CommandExtensionDataMaps
{
  /// <summary>
  /// A concrete AB_DataMaps that overrides only the two loader methods; all other mapping behaviour
  /// comes from the base class.
  /// </summary>
  public class CommandExtensionMaps : AB_DataMaps
  {
    /// <summary>
    /// Leaves any Qualifier handling to the base's parameterless constructor.
    /// </summary>
    public CommandExtensionMaps() { }

    /// <summary>
    /// Passes Qualifier to the base. am_LoadFieldMaps takes its own Qualifier argument, which is
    /// the one handed to every field reference.
    /// </summary>
    public CommandExtensionMaps(string Qualifier) : base(Qualifier) { }

    /// <summary>
    /// Supplies the relationship maps for this entity, keyed by string.
    /// </summary>
    public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
    {
      // A fresh empty dictionary is returned on each call, so callers that look up a relationship
      // here will find none.
      return new Dictionary<string, AB_RelationshipMap>();
    }

    /// <summary>
    /// Builds one AB_DataSourcePropertyReference per FWCX column, in a fixed order, and returns
    /// them keyed by ap_DbName. Calling it also overwrites ap_PrimaryTable on this instance as a
    /// side effect.
    /// </summary>
    public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
    {
      // Because entries go in through Add, a duplicate ap_DbName makes the call throw
      // ArgumentException instead of replacing the earlier entry; any column added later needs a
      // name not already used below.
      var result = new Dictionary<string, AB_DataSourcePropertyReference>();

      // Set the Primary Table

      ap_PrimaryTable = "FWCX";

      {
        // Each block follows the same shape: the column name, the matching static property
        // descriptor on CommandExtensionEntity, a one-item list holding "*ALL", then the table and
        // the Qualifier. The braces keep each `item` in its own scope, so a block can be copied
        // without renaming the variable.
        var item = new AB_DataSourcePropertyReference(
          "FWCXCMID",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.CommandIDProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        // The key comes from the reference's ap_DbName rather than from the literal passed in.
        // Lookups therefore depend on what the reference reports as its name.
        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXMDNO",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.ModuleNumberProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        // The same pattern continues for the path and command columns. It then covers the system
        // flag, which is the last of the five leading business fields before the audit columns
        // start.
        var item = new AB_DataSourcePropertyReference(
          "FWCXPATH",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.PathProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXCMD",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.CommandProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXSYFL",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.SystemFlagProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        // The next six entries map the creation stamp: date, time, user, system user, job and job
        // number.
        var item = new AB_DataSourcePropertyReference(
          "FWCXCRDT",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.CreateDateProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXCRTM",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.CreateTimeProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXCRUS",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.CreateUserProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXCRSU",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.CreateSystemUserProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXCRJB",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.CreateJobProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXCRJN",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.CreateJobNumberProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        // These six mirror the creation group for the last change. The column infix changes from
        // CR to LC, and the entity property names change in the same way.
        var item = new AB_DataSourcePropertyReference(
          "FWCXLCDT",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.LastChangeDateProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXLCTM",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.LastChangeTimeProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXLCUS",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.LastChangeUserProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXLCSU",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.LastChangeSystemUserProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXLCJB",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.LastChangeJobProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXLCJN",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.LastChangeJobNumberProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        // The active flag starts the last group, which follows the same six-part stamp pattern:
        // date, time, user, system user, job and job number, all recording the active change.
        var item = new AB_DataSourcePropertyReference(
          "FWCXACFL",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.ActiveFlagProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXACDT",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.ActiveChangeDateProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXACTM",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.ActiveChangeTimeProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXACUS",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.ActiveChangeUserProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXACSU",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.ActiveChangeSystemUserProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        var item = new AB_DataSourcePropertyReference(
          "FWCXACJB",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.ActiveChangeJobProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      {
        // This is the 24th and final reference; after it the dictionary holds one entry per mapped
        // FWCX column.
        var item = new AB_DataSourcePropertyReference(
          "FWCXACJN",
          NORSAVAN.CommandExtensionDataEntity.CommandExtensionEntity.ActiveChangeJobNumberProperty,
          new List<string>()
            {
              "*ALL"
            },
            ap_PrimaryTable,
            Qualifier
          );

        result.Add(item.ap_DbName, item);
      }

      // The caller receives a new dictionary on each call. Changes made to it do not affect later
      // calls, although ap_PrimaryTable stays set to "FWCX".
      return result;
    }
  }
}
