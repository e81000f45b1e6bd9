/*
 * Builds one query-results entity per DB2 row, holding one business entity per module number,
 * filled from the row and also kept as serialized strings. The field maps are walked in order,
 * with the n-th map read from column n. A module's entity is created through the IOC container the
 * first time it appears. A column after the mapped ones, if present, is read as the row number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.IOC;
using System.Data.Common;
using IBM.Data.DB2.iSeries;

namespace NORSAVAN.QueryResultsDataAccessLayer
{
    internal class QueryResultInterpreterForDb2 : AB_InterpreterForDB2
    {
        public QueryResultInterpreterForDb2(string ConnectionString) : base(ConnectionString)
        {
        }

        protected override IList _ConvertToEntities(iDB2DataReader dr, string baseView, AB_Query Query, Type TypeOfEntity, List<AB_SqlChildRelationshipInfo> ChildRelationships)
        {
            Type realType = TypeOfEntity;
            IList list = Activator.CreateInstance(typeof(ObservableCollection<>).MakeGenericType(realType)) as IList;
            var fieldMaps = Query.ap_FieldMaps;
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    System.Reflection.PropertyInfo thePropertyInfoOnTheEntityClass = null;
                    int colIndex = -1; // Because we want to add 1 at the begining of the loop.
                    
                    AB_QueryResultsEntity Entity = new AB_QueryResultsEntity();
                    // Tell the entity what type of DAL created it. The DAL will use this information when saving the record.
                    Entity.ap_DalTypeThatCreatedThisEntity = AB_DalType.DB2;
                    Entity.ResultEntities = new Dictionary<int, AB_BusinessObjectEntityBase>();

                    foreach (var fieldMap in fieldMaps)
                    {
                        // colIndex advances for every map, even a skipped one, so columns stay
                        // aligned with map order; with three maps, columns 0 to 2 are read.
                        colIndex++;
                        AB_BusinessObjectEntityBase entity = null;
                        // Several maps can share a module number, so only the first creates that
                        // module's entity and later maps fill the same instance.
                        if (!Entity.ResultEntities.ContainsKey(fieldMap.Value.ModuleNumber.Value))
                        {
                            AB_BusinessObjectEntityBase newEntity = AB_IOC.am_CreateEntity(fieldMap.Value.ModuleNumber.Value);
                            Entity.ResultEntities.Add(fieldMap.Value.ModuleNumber.Value, newEntity);
                        }

                        entity = Entity.ResultEntities[fieldMap.Value.ModuleNumber.Value];

                        // A map whose property is missing from the entity, or has no setter, is
                        // skipped without error.
                        if (entity.ap_EntityInfo.ap_AllProperties.TryGetValue(fieldMap.Value.ap_EntityPropertyName, out thePropertyInfoOnTheEntityClass) && thePropertyInfoOnTheEntityClass.CanWrite)
                        {
                            // The query's own conversion-failure setting applies; when it is null,
                            // the controller-wide default decides whether a bad value raises an
                            // error.
                            _PopulateEntityProperty(entity, dr, colIndex, thePropertyInfoOnTheEntityClass, fieldMap,
                                        Query.ap_GenerateErrorOnDatabaseToEntityConversionFailure ?? AB_DataPropertyController.ap_GenerateErrorOnDatabaseToEntityConversionFailure);
                        }
                    }

                    // Serialization waits until every column is set, so each string carries the
                    // whole row's values for that module.
                    Entity.Entities = new Dictionary<int, string>();
                    foreach (var entit in Entity.ResultEntities)
                    {
                        Entity.Entities.Add(entit.Key, AB_BusinessObjectEntityBase.am_SerializeToString(entit.Value));
                    }
                    try
                    {
                        // With three maps colIndex ends at 2, so column 3 is read as the row
                        // number only when the reader has at least four columns.
                        if (dr.FieldCount > colIndex + 1)
                        {
                            var val = dr.GetValue(colIndex + 1);
                            // A failure to read or parse the row number is swallowed, and
                            // RowNumber keeps the value the new entity started with.
                            Entity.RowNumber = int.Parse(val.ToString());
                        }
                    }
                    catch (Exception)
                    { }
                    list.Add(Entity);
                }
            }

            return list;
        }
    }
}
