/*
 * Maps columns of the FWRL table onto AB_UserRecordLockEntity properties and declares a left outer
 * join from FWRL to FWUS on FWRLUSID = FWUSID, which brings in the user name and description
 * columns. am_LoadFieldMaps builds one AB_DataSourcePropertyReference per column and keys each one
 * by its ap_DbName. am_LoadRelationshipMaps builds the join using ap_PrimaryTable, and within this
 * class that property is assigned only in am_LoadFieldMaps. Both constructors leave the work to
 * the base class, and the second one passes a Qualifier through.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;

namespace NORSAVAN.UserRecordLockDataMaps
{
    // Entity Name: AB_UserRecordLockEntity
    // Table Name: FWRL
    // Table QName: FWRL

public class UserRecordLockMaps : AB_DataMaps
    {
        /// <summary>
        /// Builds the relationship maps.
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Keyed by the joined table name. The FWUSUS and FWUSDS field maps below name the same
            // "FWUS" string as their table, which ties those fields to this join.
            var temp = new Dictionary<string, AB_RelationshipMap>();

            AB_RelationshipMap tempRelationShipOFWUS;
            // A left outer join keeps FWRL lock rows that have no matching FWUS row. For those
            // rows the user columns come back null instead of the lock being dropped.
            tempRelationShipOFWUS = new AB_RelationshipMap(this.ap_PrimaryTable,
                                     "FWUS",
                                     JoinType.LeftOuter,true);
            // Matches the lock's user id column FWRLUSID on the primary table against FWUSID on
            // FWUS. The left side relies on ap_PrimaryTable already holding "FWRL".
            tempRelationShipOFWUS.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(this.ap_PrimaryTable, "FWRLUSID"), "=", new AB_QueryField("FWUS", "FWUSID")));
            // This key must equal the table string used in the FWUS field maps; if the two strings
            // differ, those fields no longer refer to a declared relationship.
            temp.Add("FWUS", tempRelationShipOFWUS);
            return temp;
        }

        public UserRecordLockMaps()
            : base()
        { 
        }

        /// <summary>
        /// Passes Qualifier to the base constructor. am_LoadFieldMaps receives a Qualifier of its
        /// own and hands it to every field reference it builds.
        /// </summary>
        public UserRecordLockMaps(string Qualifier)
            : base(Qualifier)
        { 
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Dictionary.Add throws on a duplicate key. Each reference added below must therefore
            // carry a distinct ap_DbName, or the whole map fails to load.
            var tempDataPropertyMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            AB_DataSourcePropertyReference tempDSPropertyReference;
            // Assigned before any reference is built, because nine of the references read
            // ap_PrimaryTable as their table name. am_LoadRelationshipMaps also reads this value
            // for the join.
            this.ap_PrimaryTable = "FWRL";

            // Each reference takes, in order, the column name, the entity property it fills, the
            // field type, the list { "*ALL" }, the owning table and the qualifier. Only the
            // column, property, field type and table differ from one entry to the next.
            tempDSPropertyReference = new AB_DataSourcePropertyReference("FWRLUSID", 

                                                      AB_UserRecordLockEntity.UserIDProperty, 
                                                      AB_EntityFieldType.ShortString, 
                                                      new List<string> { "*ALL" }, 
                                                      this.ap_PrimaryTable, 
                                                      Qualifier);
            tempDataPropertyMaps.Add(tempDSPropertyReference.ap_DbName, tempDSPropertyReference);

            tempDSPropertyReference = new AB_DataSourcePropertyReference("FWRLJBNO", 

                                                      AB_UserRecordLockEntity.JobNumberProperty, 
                                                      AB_EntityFieldType.Identifier, 
                                                      new List<string> { "*ALL" }, 
                                                      this.ap_PrimaryTable, 
                                                      Qualifier);
            tempDataPropertyMaps.Add(tempDSPropertyReference.ap_DbName, tempDSPropertyReference);

            tempDSPropertyReference = new AB_DataSourcePropertyReference("FWRLJBNM", 

                                                      AB_UserRecordLockEntity.JobNameProperty, 
                                                      AB_EntityFieldType.Identifier, 
                                                      new List<string> { "*ALL" }, 
                                                      this.ap_PrimaryTable, 
                                                      Qualifier);
            tempDataPropertyMaps.Add(tempDSPropertyReference.ap_DbName, tempDSPropertyReference);

            // The sign-on date and time sit in two separate ShortString columns, FWRLONDT and
            // FWRLONTM, and each maps to its own entity property.
            tempDSPropertyReference = new AB_DataSourcePropertyReference("FWRLONDT", 

                                                      AB_UserRecordLockEntity.SignOnDateProperty, 
                                                      AB_EntityFieldType.ShortString, 
                                                      new List<string> { "*ALL" }, 
                                                      this.ap_PrimaryTable, 
                                                      Qualifier);
            tempDataPropertyMaps.Add(tempDSPropertyReference.ap_DbName, tempDSPropertyReference);

            tempDSPropertyReference = new AB_DataSourcePropertyReference("FWRLONTM", 

                                                      AB_UserRecordLockEntity.SignOnTimeProperty, 
                                                      AB_EntityFieldType.ShortString, 
                                                      new List<string> { "*ALL" }, 
                                                      this.ap_PrimaryTable, 
                                                      Qualifier);
            tempDataPropertyMaps.Add(tempDSPropertyReference.ap_DbName, tempDSPropertyReference);

            tempDSPropertyReference = new AB_DataSourcePropertyReference("FWRLFLNM", 

                                                      AB_UserRecordLockEntity.FileObjectNameProperty, 
                                                      AB_EntityFieldType.Identifier, 
                                                      new List<string> { "*ALL" }, 
                                                      this.ap_PrimaryTable, 
                                                      Qualifier);
            tempDataPropertyMaps.Add(tempDSPropertyReference.ap_DbName, tempDSPropertyReference);

            tempDSPropertyReference = new AB_DataSourcePropertyReference("FWRLFLKY", 

                                                      AB_UserRecordLockEntity.FileObjectKeyProperty, 
                                                      AB_EntityFieldType.Identifier, 
                                                      new List<string> { "*ALL" }, 
                                                      this.ap_PrimaryTable, 
                                                      Qualifier);
            tempDataPropertyMaps.Add(tempDSPropertyReference.ap_DbName, tempDSPropertyReference);

            // The lock date and time follow the same pattern as sign-on, with FWRLLKDT and
            // FWRLLKTM each mapped as a ShortString.
            tempDSPropertyReference = new AB_DataSourcePropertyReference("FWRLLKDT", 

                                                      AB_UserRecordLockEntity.LockDateProperty, 
                                                      AB_EntityFieldType.ShortString, 
                                                      new List<string> { "*ALL" }, 
                                                      this.ap_PrimaryTable, 
                                                      Qualifier);
            tempDataPropertyMaps.Add(tempDSPropertyReference.ap_DbName, tempDSPropertyReference);

            tempDSPropertyReference = new AB_DataSourcePropertyReference("FWRLLKTM", 

                                                      AB_UserRecordLockEntity.LockTimeProperty, 
                                                      AB_EntityFieldType.ShortString, 
                                                      new List<string> { "*ALL" }, 
                                                      this.ap_PrimaryTable, 
                                                      Qualifier);
            tempDataPropertyMaps.Add(tempDSPropertyReference.ap_DbName, tempDSPropertyReference);

            // Unlike every other entry, this one passes null as its table instead of
            // ap_PrimaryTable or "FWUS", so it is not tied to either table.
            tempDSPropertyReference = new AB_DataSourcePropertyReference("FWRLLKDTV", 

                                                      AB_UserRecordLockEntity.LockDate2Property, 
                                                      AB_EntityFieldType.ShortString, 
                                                      new List<string> { "*ALL" }, 
                                                      null, 
                                                      Qualifier);
            tempDataPropertyMaps.Add(tempDSPropertyReference.ap_DbName, tempDSPropertyReference);

            // Owned by "FWUS", so its value comes through the relationship declared in
            // am_LoadRelationshipMaps. For a lock row with no matching user, the left join leaves
            // it null.
            tempDSPropertyReference = new AB_DataSourcePropertyReference("FWUSUS",

                                                      AB_UserRecordLockEntity.UserNameProperty,
                                                      AB_EntityFieldType.Identifier,
                                                      new List<string> { "*ALL" },
                                                      "FWUS",
                                                      Qualifier);
            tempDataPropertyMaps.Add(tempDSPropertyReference.ap_DbName, tempDSPropertyReference);

            // The user description is mapped the same way as the user name, as an Identifier
            // column read from the joined FWUS table.
            tempDSPropertyReference = new AB_DataSourcePropertyReference("FWUSDS",

                                                      AB_UserRecordLockEntity.UserDescriptionProperty,
                                                      AB_EntityFieldType.Identifier,
                                                      new List<string> { "*ALL" },
                                                      "FWUS",
                                                      Qualifier);
            tempDataPropertyMaps.Add(tempDSPropertyReference.ap_DbName, tempDSPropertyReference);
            // Holds twelve entries: nine FWRL columns, one with no table, and two FWUS columns.
            return tempDataPropertyMaps;
        }

    }
}
