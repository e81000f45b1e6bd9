/*
 * Maps the Class entity's properties onto the columns of the FWCL table for the AB_DataMaps base.
 * am_LoadFieldMaps first sets the inherited primary table name. It then builds one
 * AB_DataSourcePropertyReference per column, tying a column name to a ClassEntity property
 * descriptor, a field type, an "*ALL" list and the caller's qualifier. The references are returned
 * keyed by each one's ap_DbName. am_LoadRelationshipMaps returns an empty dictionary, so this
 * class supplies no relationship maps.
 */
#region Using Directives
using System;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;
#endregion

namespace NORSAVAN.ClassDataMaps
{
    public class ClassMaps : AB_DataMaps
    {
        /// <summary>
        /// Builds the maps without a qualifier and leaves qualifier handling to the base's
        /// parameterless constructor.
        /// </summary>
        public ClassMaps()
        {
        }

        /// <summary>
        /// Forwards the qualifier to the base constructor unchanged. am_LoadFieldMaps still takes
        /// its own Qualifier argument, and that argument is what each field reference receives.
        /// </summary>
        public ClassMaps(String Qualifier) :
            base(Qualifier)
        { }

        /// <summary>
        /// Creates a fresh, empty dictionary on every call, so ClassEntity gets no relationships to
        /// other entities from this map, and each caller gets its own instance.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<String, AB_RelationshipMap> TempDictionary = new Dictionary<String, AB_RelationshipMap>();
         
            return TempDictionary;
        }

        /// <summary>
        /// Returns 23 field references for the FWCL table, and the Qualifier argument is passed
        /// unchanged into every one of them.
        /// </summary>
        public override Dictionary<String, AB_DataSourcePropertyReference> am_LoadFieldMaps(String Qualifier)
        {
            Dictionary<String, AB_DataSourcePropertyReference> TempDictionary = new Dictionary<String, AB_DataSourcePropertyReference>();
			// This must be set before any reference is built, because each constructor call below
			// reads ap_PrimaryTable as its table argument. Loading the field maps therefore also
			// changes this inherited property as a side effect.
			ap_PrimaryTable = "FWCL";
			// One variable is reused for every column, but each step assigns a new instance, so
			// the dictionary ends up holding separate reference objects.
			AB_DataSourcePropertyReference TempMap = default(AB_DataSourcePropertyReference);
			
						
			 //OO Property Name: ClassID
			 //DB Field/Property: FWCLID
			 TempMap = new AB_DataSourcePropertyReference("FWCLID", NORSAVAN.ClassDataEntity.ClassEntity.ClassIDProperty, AB_EntityFieldType.ap_coString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 // Entries are keyed by ap_DbName. Dictionary.Add throws ArgumentException on a
			 // repeated key, so a second mapping for the same column name would stop the whole
			 // load rather than replace the first.
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: Name
			 //DB Field/Property: FWCLNM
			 TempMap = new AB_DataSourcePropertyReference("FWCLNM", NORSAVAN.ClassDataEntity.ClassEntity.NameProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 // Descriptive and audit text columns use ap_coNullableString, while the key FWCLID
			 // above uses ap_coString, so only the identifier is mapped as a non-nullable string.
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: Description
			 //DB Field/Property: FWCLDS
			 TempMap = new AB_DataSourcePropertyReference("FWCLDS", NORSAVAN.ClassDataEntity.ClassEntity.DescriptionProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: ActiveFlag
			 //DB Field/Property: FWCLACFL
			 TempMap = new AB_DataSourcePropertyReference("FWCLACFL", NORSAVAN.ClassDataEntity.ClassEntity.ActiveFlagProperty, AB_EntityFieldType.ap_coBool, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 // ActiveFlag is the only ap_coBool field in this map. These two strings give the
			 // column values that stand for true and false, so a stored "Y" matches true and "N"
			 // matches false.
			 TempMap.ap_DbTrueEquivalent = "Y";
			 TempMap.ap_DbFalseEquivalent = "N";
			 // Both equivalents are assigned before the reference is added, so the entry is
			 // complete when it enters the dictionary.
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: CreateDate
			 //DB Field/Property: FWCLCRDT
			 TempMap = new AB_DataSourcePropertyReference("FWCLCRDT", NORSAVAN.ClassDataEntity.ClassEntity.CreateDateProperty, AB_EntityFieldType.ap_coDate, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 // Each audit stamp is split in two: the date goes to a column mapped as ap_coDate,
			 // and the matching time (FWCLCRTM here) goes to a separate column mapped as
			 // ap_coTime.
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: CreateJob
			 //DB Field/Property: FWCLCRJB
			 TempMap = new AB_DataSourcePropertyReference("FWCLCRJB", NORSAVAN.ClassDataEntity.ClassEntity.CreateJobProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: CreateJobNumber
			 //DB Field/Property: FWCLCRJN
			 TempMap = new AB_DataSourcePropertyReference("FWCLCRJN", NORSAVAN.ClassDataEntity.ClassEntity.CreateJobNumberProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: CreateSystemUser
			 //DB Field/Property: FWCLCRSU
			 TempMap = new AB_DataSourcePropertyReference("FWCLCRSU", NORSAVAN.ClassDataEntity.ClassEntity.CreateSystemUserProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: CreateTime
			 //DB Field/Property: FWCLCRTM
			 TempMap = new AB_DataSourcePropertyReference("FWCLCRTM", NORSAVAN.ClassDataEntity.ClassEntity.CreateTimeProperty, AB_EntityFieldType.ap_coTime, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: CreateUser
			 //DB Field/Property: FWCLCRUS
			 TempMap = new AB_DataSourcePropertyReference("FWCLCRUS", NORSAVAN.ClassDataEntity.ClassEntity.CreateUserProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: LastChangedDate
			 //DB Field/Property: FWCLLCDT
			 TempMap = new AB_DataSourcePropertyReference("FWCLLCDT", NORSAVAN.ClassDataEntity.ClassEntity.LastChangedDateProperty, AB_EntityFieldType.ap_coDate, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: LastChangedJob
			 //DB Field/Property: FWCLLCJB
			 TempMap = new AB_DataSourcePropertyReference("FWCLLCJB", NORSAVAN.ClassDataEntity.ClassEntity.LastChangedJobProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: LastChangedJobNumber
			 //DB Field/Property: FWCLLCJN
			 TempMap = new AB_DataSourcePropertyReference("FWCLLCJN", NORSAVAN.ClassDataEntity.ClassEntity.LastChnagedJobNumberProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: LastChangedSystemUser
			 //DB Field/Property: FWCLLCSU
			 TempMap = new AB_DataSourcePropertyReference("FWCLLCSU", NORSAVAN.ClassDataEntity.ClassEntity.LastChangedSystemUserProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: LastChangedTime
			 //DB Field/Property: FWCLLCTM
			 TempMap = new AB_DataSourcePropertyReference("FWCLLCTM", NORSAVAN.ClassDataEntity.ClassEntity.LastChangedTimeProperty, AB_EntityFieldType.ap_coTime, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: LastChangedUser
			 //DB Field/Property: FWCLLCUS
			 TempMap = new AB_DataSourcePropertyReference("FWCLLCUS", NORSAVAN.ClassDataEntity.ClassEntity.LastChangedUserProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: DeleteDate
			 //DB Field/Property: FWCLDLDT
			 TempMap = new AB_DataSourcePropertyReference("FWCLDLDT", NORSAVAN.ClassDataEntity.ClassEntity.DeleteDateProperty, AB_EntityFieldType.ap_coDate, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: DeletedFlag
			 //DB Field/Property: FWCLDLFL
			 TempMap = new AB_DataSourcePropertyReference("FWCLDLFL", NORSAVAN.ClassDataEntity.ClassEntity.DeletedFlagProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 // DeletedFlag is mapped as ap_coNullableString rather than ap_coBool, so no true or
			 // false equivalents are set for FWCLDLFL.
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: DeletedJob
			 //DB Field/Property: FWCLDLJB
			 TempMap = new AB_DataSourcePropertyReference("FWCLDLJB", NORSAVAN.ClassDataEntity.ClassEntity.DeletedJobProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: DeletedJobNumber
			 //DB Field/Property: FWCLDLJN
			 TempMap = new AB_DataSourcePropertyReference("FWCLDLJN", NORSAVAN.ClassDataEntity.ClassEntity.DeletedJobNumberProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: DeletedSystemUser
			 //DB Field/Property: FWCLDLSU
			 TempMap = new AB_DataSourcePropertyReference("FWCLDLSU", NORSAVAN.ClassDataEntity.ClassEntity.DeletedSystemUserProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: DeletedTime
			 //DB Field/Property: FWCLDLTM
			 TempMap = new AB_DataSourcePropertyReference("FWCLDLTM", NORSAVAN.ClassDataEntity.ClassEntity.DeletedTimeProperty, AB_EntityFieldType.ap_coTime, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
						
			 //OO Property Name: DeletedUser
			 //DB Field/Property: FWCLDLUS
			 TempMap = new AB_DataSourcePropertyReference("FWCLDLUS", NORSAVAN.ClassDataEntity.ClassEntity.DeletedUserProperty, AB_EntityFieldType.ap_coNullableString, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
			 TempDictionary.Add(TempMap.ap_DbName, TempMap);
			
            // Every entry carries the same {"*ALL"} list and the same primary table. Callers
            // should look entries up by column name through the key, not by position.
            return TempDictionary;
        }

    }
}
