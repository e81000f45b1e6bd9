/*
 * Maps the columns of the FWRL table onto AB_UserRecordLockEntity properties by overriding the two
 * AB_DataMaps loaders. The relationship loader returns an empty map. The field loader sets the
 * inherited ap_PrimaryTable, then builds property references for the user, job, sign-on, file
 * object and lock columns, keying each by its ap_DbName. Every reference carries the same "*ALL"
 * list, the primary table and the caller's Qualifier, and each call returns a new dictionary.
 */
using System.Collections.Generic;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DaltavoServiceAgents;

namespace NORSAVAN.UserRecordLockDataMaps
{
    public class UserRecordLockMaps : AB_DataMaps 
    {
        public UserRecordLockMaps()
            :base()
        { }
        /// <summary>
        /// The qualifier given here goes to the base class; the field references instead use the
        /// Qualifier passed to am_LoadFieldMaps.
        /// </summary>
        public UserRecordLockMaps(string Qualifier)
            : base(Qualifier)
        { }
        /// <summary>
        /// UserRecordLock am_LoadRelationshipMaps  method.
        /// This method returns the relationship maps; there are none.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Returns a fresh empty map on every call, never null.
            Dictionary<string, AB_RelationshipMap> map = new Dictionary<string, AB_RelationshipMap>();
            return map;
        }

        /// <summary>
        /// UserRecordLock am_LoadFieldMaps  method.
        /// This method maps the table's fields to the properties of the entity.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> map = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Set before the first reference because each constructor call reads ap_PrimaryTable;
            // the value remains on the instance afterwards.
            ap_PrimaryTable = "FWRL";

            // The user ID column is the only identifier here and is mapped as Int32Field.
            AB_DataSourcePropertyReference tempPropertyRef = new AB_DataSourcePropertyReference("FWRLUSID",
                AB_UserRecordLockEntity.UserIDProperty, 
                AB_EntityFieldType.Int32Field, 
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            // Dictionary.Add throws ArgumentException on a repeated ap_DbName, which would end the
            // load, so column names must not repeat.
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // The job number and job name are both stored as text.
            tempPropertyRef = new AB_DataSourcePropertyReference("FWRLJBNO",
                AB_UserRecordLockEntity.JobNumberProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWRLJBNM",
                AB_UserRecordLockEntity.JobNameProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // The sign-on date and time are separate Int32Field columns, not one date-time value.
            tempPropertyRef = new AB_DataSourcePropertyReference("FWRLONDT",
                AB_UserRecordLockEntity.SignOnDateProperty, 
                AB_EntityFieldType.Int32Field,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWRLONTM",
                AB_UserRecordLockEntity.SignOnTimeProperty, 
                AB_EntityFieldType.Int32Field,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // The file object name and key are strings, matching the same pair of columns in the
            // hot list mapping.
            tempPropertyRef = new AB_DataSourcePropertyReference("FWRLFLNM",
                AB_UserRecordLockEntity.FileObjectNameProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWRLFLKY",
                AB_UserRecordLockEntity.FileObjectKeyProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // The lock date and time follow the same two-integer pattern as the sign-on columns.
            tempPropertyRef = new AB_DataSourcePropertyReference("FWRLLKDT",
                AB_UserRecordLockEntity.LockDateProperty, 
                AB_EntityFieldType.Int32Field,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWRLLKTM",
                AB_UserRecordLockEntity.LockTimeProperty, 
                AB_EntityFieldType.Int32Field,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // The UserNameProperty reference uses column FWRLUSUSJ, and lookups in the returned
            // map must use the ap_DbName built from it.
            tempPropertyRef = new AB_DataSourcePropertyReference("FWRLUSUSJ",
                AB_UserRecordLockEntity.UserNameProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // Nothing is cached; each call rebuilds every reference with the given Qualifier.
            return map;
        }
    }

}
