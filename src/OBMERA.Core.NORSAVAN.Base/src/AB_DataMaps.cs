using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.ServiceModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    public class AB_DataMaps : AB_IDataMapContainer
    {
        private static readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();

        /// <summary>
        /// Constructor for Data Maps
        /// </summary>
        public AB_DataMaps(string EntityQualifier)
        {
            ap_FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            ap_RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            ap_EntityQualifier = EntityQualifier;

            try
            {
                ap_FieldMaps = am_LoadFieldMaps(EntityQualifier);
            }
            catch (Exception ex)
            {
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.Norsavan.Base.AB_DataMaps.AB_DataMaps()", $"Error Loading Data Maps Message: {ex.Message} Stack Trace: {ex.StackTrace}");
                throw;
            }

            ap_RelationshipMaps = am_LoadRelationshipMaps();
            am_SetParentProperties();
        }

        public AB_DataMaps() : this("")
        {

        }

        /// <summary>
        /// Sets the ap_ParentEntityName and ap_ParentField properties for all objects in the collection. The ap_ForeignKeys collection should be populated before
        /// calling this method.
        /// </summary>
        protected virtual void am_SetParentProperties()
        {

        }

        /// <summary>
        /// Loads the field maps
        /// </summary>
        /// <returns></returns>
        public virtual Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string EntityQualifier)
        {
            return null;
        }

        /// <summary>
        /// Loads the relationship field maps
        /// </summary>
        /// <returns></returns>
        public virtual Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            return null;
        }
        
        /// <summary>
        /// Loads the targeted FKs
        /// </summary>
        public virtual Dictionary<string, AB_SqlChildRelationshipInfo> am_LoadChildRelationships()
        {
            return null;
        }
        
        private List<AB_SqlChildRelationshipInfo> _ChildRelationships;

        public string ap_PrimaryTable { get; set; }

        /// <summary>
        /// String name of the entity connected with this data map object
        /// </summary>
        public string ap_Entity { get; set; }

        /// <summary>
        /// Provides provides a table alias for an associated entity table name
        /// </summary>
        public string ap_AliasedTable { get; set; }

        public string ap_EntityQualifier { get; set; }

        public bool ap_TableSupportsNullValues { get; set; }
        
        /// <summary>
        /// Converts a child property (edit) property into a reference to its DataSourceProperty (name, metadata, table)
        /// </summary>
        public Dictionary<string, AB_DataSourcePropertyReference> ap_FieldMaps { get; set; }

        public Dictionary<string, AB_RelationshipMap> ap_RelationshipMaps { get; set; }

        /// <summary>
        /// Tells us which entities are the child to the parent represented by this DataMaps object
        /// </summary>
        public List<AB_SqlChildRelationshipInfo> ap_ChildRelationships
        {
            get
            {
                if (_ChildRelationships == null)
                {
                    _ChildRelationships = new List<AB_SqlChildRelationshipInfo>();
                }
                return _ChildRelationships;
            }
            set
            {
                _ChildRelationships = value;
            }
        }

        /// <summary>
        /// The collection of Data Maps that are added to this object when Merged Mapping is specified
        /// </summary>
        public List<AB_DataMaps> ap_MergedDataMaps { get; set; }
    }
}
