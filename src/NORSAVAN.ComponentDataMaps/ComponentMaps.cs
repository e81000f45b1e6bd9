/*
 * Maps the FWCP table's columns to ComponentEntity properties for the AB_DataMaps base. It
 * declares no joins to other tables. Each mapping is built by hand as an
 * AB_DataSourcePropertyReference and stored under its ap_DbName. am_LoadFieldMaps also sets
 * ap_PrimaryTable as a side effect, so the table name is only in place once that method has run.
 * The result is 23 entries: the key, three descriptive columns, and three audit groups of six
 * columns each, plus a delete flag.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ComponentDataEntity;
using System.Collections.Generic;

namespace NORSAVAN.ComponentDataMaps
{
    public class ComponentMaps : AB_DataMaps
    {
        /// <summary>
        /// The parameterless constructor uses the base's default. The other constructor hands its
        /// qualifier to the base.
        /// </summary>
        public ComponentMaps() : base() { }
        public ComponentMaps(string Qualifier) : base(Qualifier) { }

        /// <summary>
        /// A new empty dictionary is returned on every call. FWCP therefore has no joins, and a
        /// caller that adds to the result does not affect later calls.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            return new Dictionary<string, AB_RelationshipMap>();
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Dictionary.Add throws ArgumentException on a duplicate key. A second mapping that
            // reuses a column name makes the whole load fail instead of replacing the first
            // mapping.
            Dictionary<string, AB_DataSourcePropertyReference> TempMap = new Dictionary<string, AB_DataSourcePropertyReference>();

            // The table name is assigned here and not in a constructor. Each reference below reads
            // ap_PrimaryTable when it is built, so this line must stay before them.
            ap_PrimaryTable = "FWCP";
            // FWCPID is the only column marked Key. Every other column is Data, Date or Time. The
            // same single-entry list holding "*ALL" is passed to every reference.
            AB_DataSourcePropertyReference TempPropertyRef = new AB_DataSourcePropertyReference("FWCPID",
                ComponentEntity.ComponentIDProperty, AB_EntityFieldType.Key, new List<string>() { "*ALL" },
                 ap_PrimaryTable, Qualifier);
            // Entries are keyed by the reference's own ap_DbName, not by a separate literal, so
            // the key always matches the column name given to the constructor.
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            // TempPropertyRef is reused for each column. Each new reference must be added before
            // the variable is reassigned, or the previous mapping is lost.
            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPRFNM", ComponentEntity.ComponentReferenceNameProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPNM", ComponentEntity.ComponentNameProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPDS", ComponentEntity.DescriptionProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            // The create, last-change and delete groups each map six columns in the same order:
            // user, date, time, job, job number and system user. They match the entity's Create*,
            // LastChange* and Delete* properties.
            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPCRUS", ComponentEntity.CreateUserProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            // Date and time are held in separate columns. One is typed Date and the other Time, so
            // a single moment is spread over two properties.
            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPCRDT", ComponentEntity.CreateDateProperty, AB_EntityFieldType.Date,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPCRTM", ComponentEntity.CreateTimeProperty, AB_EntityFieldType.Time,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPCRJB", ComponentEntity.CreateJobProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPCRJN", ComponentEntity.CreateJobNumberProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPCRSU", ComponentEntity.CreateSystemUserProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPLCUS", ComponentEntity.LastChangeUserProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPLCDT", ComponentEntity.LastChangeDateProperty, AB_EntityFieldType.Date,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPLCTM", ComponentEntity.LastChangeTimeProperty, AB_EntityFieldType.Time,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPLCJB", ComponentEntity.LastChangeJobProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPLCJN", ComponentEntity.LastChangeJobNumberProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPLCSU", ComponentEntity.LastChangeSystemUserProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            // The delete flag is mapped as ordinary Data, with no special field type, and sits
            // just ahead of the six delete audit columns.
            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPDLFL", ComponentEntity.DeleteFlagProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPDLUS", ComponentEntity.DeleteUserProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPDLDT", ComponentEntity.DeleteDateProperty, AB_EntityFieldType.Date,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPDLTM", ComponentEntity.DeleteTimeProperty, AB_EntityFieldType.Time,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPDLJB", ComponentEntity.DeleteJobProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPDLJN", ComponentEntity.DeleteJobNumberProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);

            TempPropertyRef = new AB_DataSourcePropertyReference("FWCPDLSU", ComponentEntity.DeleteSystemUserProperty, AB_EntityFieldType.Data,
                new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            TempMap.Add(TempPropertyRef.ap_DbName, TempPropertyRef);
            // The map holds 23 entries: the key, 3 descriptive columns, 18 audit columns and the
            // delete flag.
            return TempMap;
        }
    }
}
