/*
 * Maps a single database table, "FWAW", onto the properties of ApplicationWinExtEntity for the
 * AB_DataMaps base layer. am_LoadFieldMaps first records the table name in ap_PrimaryTable. It
 * then builds one AB_DataSourcePropertyReference per column and stores them in a dictionary keyed
 * by each reference's ap_DbName. am_LoadRelationshipMaps reports that the entity has no child
 * relationships, so only scalar column-to-property pairs exist. Both methods build fresh
 * dictionaries on every call, and the only instance state they touch is ap_PrimaryTable.
 */
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ApplicationWinExtDataEntity;

namespace NORSAVAN.ApplicationWinExtDataMaps
{
    /// <summary>
    /// Inherits from AB_DataMaps and overrides its two loader methods; anything else this map does,
    /// such as using the returned dictionaries, comes from the base class.
    /// </summary>
    public class ApplicationWinExtMaps : AB_DataMaps
    {
        /// <summary>
        /// Parameterless constructor that adds nothing to the base constructor, so this class keeps
        /// no state of its own beyond what AB_DataMaps holds.
        /// </summary>
        public ApplicationWinExtMaps() : base()
        {
        }

        /// <summary>
        /// Hands the qualifier straight to the base constructor; am_LoadFieldMaps takes its own
        /// Qualifier argument and uses that, not this one, when building references.
        /// </summary>
        public ApplicationWinExtMaps(string Qualifier)
            : base(Qualifier)
        {
        }

        /// <summary>
        /// Returns a new, empty dictionary on every call, so a caller that walks relationships from
        /// this map finds none and loads no related records through it.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A new instance is created rather than returning null, so callers can enumerate or
            // look up keys without a null check.
            Dictionary<string, AB_RelationshipMap> _RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            return _RelationshipMaps; // No child records at this level.
        } // am_LoadRelationshipMaps

        /// <summary>
        /// Builds the full column map on each call, with 28 entries in total: 7 use
        /// AB_EntityFieldType.Decimal (the application number and the six date and time columns)
        /// and 21 use String. Every entry receives the same single-item list { "*ALL" }, the table
        /// held in ap_PrimaryTable and the Qualifier passed to this method.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keyed by ap_DbName, so lookups by column name go through this dictionary; it is
            // local, so each call returns an independent map.
            Dictionary<string, AB_DataSourcePropertyReference> _FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Must be assigned before any reference is constructed, because every constructor call
            // below reads ap_PrimaryTable; moving this line later would hand them whatever value
            // the field held before. It also changes the instance field as a side effect of
            // loading field maps.
            ap_PrimaryTable = "FWAW";
            // One variable is reused for every column; each Add stores the current object before
            // the next constructor replaces the variable, so earlier entries are not changed.
            AB_DataSourcePropertyReference _PropertyReference;

            #region "Scalar Attributes"

            // Application Definition Properties:
            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWAPNO",
                ApplicationWinExtEntity.ApplicationNumberProperty,
                AB_EntityFieldType.Decimal,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            // Dictionary.Add throws ArgumentException if a key already exists, so any new column
            // added here must report a distinct ap_DbName or the whole load fails.
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            // WinApplicationDefinition Image Properties:
            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWTCIC",
                ApplicationWinExtEntity.ClosedImageProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            // The closed and open image columns are both mapped as strings, each to its own entity
            // property.
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWTOIC",
                ApplicationWinExtEntity.OpenImageProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            // The small bitmap, its resize counterpart, the large bitmap and its resize
            // counterpart form four separate String entries, one per column.
            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWSMBM",
                ApplicationWinExtEntity.SmallBitmapProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWRSBM",
                ApplicationWinExtEntity.ResizeSmallBitmapProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWLGBM",
                ApplicationWinExtEntity.LargeBitmapProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWRLBM",
                ApplicationWinExtEntity.ResizeLargeBitmapProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            // The security component and system flag are plain String fields with the same list,
            // table and qualifier as the image columns above.
            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWSCTY",
                ApplicationWinExtEntity.SecurityComponentProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWSYFL",
                ApplicationWinExtEntity.SystemFlagProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            // Create Tracking Properties:
            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWCRDT",
                ApplicationWinExtEntity.CreateDateProperty,
                AB_EntityFieldType.Decimal,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            // Creation date and time are stored as two Decimal columns rather than one date type,
            // so any conversion to a real date happens outside this map.
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWCRTM",
                ApplicationWinExtEntity.CreateTimeProperty,
                AB_EntityFieldType.Decimal,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            // The remaining four creation columns, for user, system user, job and job number, are
            // all mapped as strings.
            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWCRUS",
                ApplicationWinExtEntity.CreateUserProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWCRSU",
                ApplicationWinExtEntity.CreateSystemUserProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWCRJB",
                ApplicationWinExtEntity.CreateJobProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWCRJN",
                ApplicationWinExtEntity.CreateJobNumberProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            // Last Change Tracking Properties:
            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWLCDT",
                ApplicationWinExtEntity.LastChangeDateProperty,
                AB_EntityFieldType.Decimal,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            // Last-change tracking repeats the creation pattern exactly: Decimal date and time
            // columns followed by four String columns for user, system user, job and job number.
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWLCTM",
                ApplicationWinExtEntity.LastChangeTimeProperty,
                AB_EntityFieldType.Decimal,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWLCUS",
                ApplicationWinExtEntity.LastChangeUserProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWLCSU",
                ApplicationWinExtEntity.LastChangeSystemUserProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWLCJB",
                ApplicationWinExtEntity.LastChangeJobProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWLCJN",
                ApplicationWinExtEntity.LastChangeJobNumberProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            // Active Change Tracking Properties:
            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWACFL",
                ApplicationWinExtEntity.ActiveFlagProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            // The active flag is the one column in this group with no creation or last-change
            // counterpart; it is a String, and the six columns after it repeat the date, time,
            // user, system user, job and job number pattern.
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWACDT",
                ApplicationWinExtEntity.ActiveChangeDateProperty,
                AB_EntityFieldType.Decimal,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWACTM",
                ApplicationWinExtEntity.ActiveChangeTimeProperty,
                AB_EntityFieldType.Decimal,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWACUS",
                ApplicationWinExtEntity.ActiveChangeUserProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWACSU",
                ApplicationWinExtEntity.ActiveChangeSystemUserProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWACJB",
                ApplicationWinExtEntity.ActiveChangeJobProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            _PropertyReference = new AB_DataSourcePropertyReference(
                "FWAWACJN",
                ApplicationWinExtEntity.ActiveChangeJobNumberProperty,
                AB_EntityFieldType.String,
                new List<string> { "*ALL" },
                ap_PrimaryTable,
                Qualifier);
            // Last entry added; after this the dictionary holds all 28 mappings and none are
            // removed before returning.
            _FieldMaps.Add(_PropertyReference.ap_DbName, _PropertyReference);

            #endregion

            // The caller receives the dictionary itself; the method keeps no reference to it,
            // although ap_PrimaryTable stays set to "FWAW".
            return _FieldMaps;
        } // am_LoadFieldMaps
    } // ApplicationWinExtMaps
} // NORSAVAN.ApplicationWinExtDataMaps
