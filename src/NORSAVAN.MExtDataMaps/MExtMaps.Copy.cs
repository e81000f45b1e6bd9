/*
 * Maps each MExtEntity property to a data-source property reference for the table named by
 * AC_MultilingualExtTableName. The constructors only forward to AB_DataMaps, while
 * am_LoadFieldMaps sets the primary table, registers thirteen mappings keyed by property name and
 * returns them as a dictionary.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.MExtDataEntity;


namespace NORSAVAN.MExtDataMaps
{
    public class MExtMaps : AB_DataMaps
    {

        public MExtMaps() : base()
        {
        }

        /// <summary>
        /// The qualifier is passed unchanged to the base class.
        /// </summary>
        public MExtMaps(string qualifier) : base(qualifier)
        {
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // This must be set before the map is created, because the map is built from this table
            // name.
            ap_PrimaryTable = AC_MultilingualExtTableName;

            var MyMap = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);


            // Keys come from nameof, so renaming an entity property changes its key too.
            MyMap.am_AddDataMap(nameof(MExtEntity.MultilingualExtId), MExtEntity.MultilingualExtIdProperty);
            MyMap.am_AddDataMap(nameof(MExtEntity.ReferenceType), MExtEntity.ReferenceTypeProperty);
            MyMap.am_AddDataMap(nameof(MExtEntity.ReferenceKey), MExtEntity.ReferenceKeyProperty);
            MyMap.am_AddDataMap(nameof(MExtEntity.Culture), MExtEntity.CultureProperty);
            MyMap.am_AddDataMap(nameof(MExtEntity.Name), MExtEntity.NameProperty);
            MyMap.am_AddDataMap(nameof(MExtEntity.Description), MExtEntity.DescriptionProperty);
            MyMap.am_AddDataMap(nameof(MExtEntity.CreateDateTime), MExtEntity.CreateDateTimeProperty);
            MyMap.am_AddDataMap(nameof(MExtEntity.CreateUser), MExtEntity.CreateUserProperty);
            MyMap.am_AddDataMap(nameof(MExtEntity.LastChangeDateTime), MExtEntity.LastChangeDateTimeProperty);
            MyMap.am_AddDataMap(nameof(MExtEntity.LastChangeUser), MExtEntity.LastChangeUserProperty);
            MyMap.am_AddDataMap(nameof(MExtEntity.IsDeleted), MExtEntity.IsDeletedProperty);
            MyMap.am_AddDataMap(nameof(MExtEntity.DeletedDateTime), MExtEntity.DeletedDateTimeProperty);
            MyMap.am_AddDataMap(nameof(MExtEntity.DeletedUser), MExtEntity.DeletedUserProperty);


            // Each call builds a fresh dictionary from the mappings added above.
            return MyMap.am_ToDictionary();
        }
    }
}
