/*
 * Describes how a named collection of entities maps to its data source and, for a child
 * collection, how it links to a parent entity. Each map keeps the field-to-property references
 * passed in. Relation maps are added afterwards through the add methods, which resolve both
 * property names against fresh instances of the parent and child entity types.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace OBMERA.Core.NORSAVAN.DALBaseForWams
{
	using OBMERA.Core.NORSAVAN.Base;

	public class AB_CollectionMap
	{
		/// <summary>
		/// Used for a collection with no parent, so the parent type and both parent names stay
		/// null.
		/// </summary>
		public AB_CollectionMap
			(
			string CollectionName,
			Type EntityType,
			Type TypeOfEntityCollection,
			Dictionary<string, AB_DataSourcePropertyReference> DataMaps
			)
		{
			ap_CollectionName = CollectionName;
			ap_ChildEntityType = EntityType;
			ap_TypeOfEntityCollection = TypeOfEntityCollection;
			ap_DataMaps = DataMaps;
			// Starts empty so the add methods can append at once; DataMaps is stored by reference,
			// so later edits to the caller's dictionary show here.
			ap_RelationshipMaps = new List<AB_PropertyRelationMap>();
		}


		/// <summary>
		/// Chains to the first constructor, then records the parent collection and the name this
		/// child collection has inside its parent entity.
		/// </summary>
		public AB_CollectionMap
			(
			string CollectionName,
			Type ChildEntityType,
			Type TypeOfEntityCollection,
			Dictionary<string, AB_DataSourcePropertyReference> DataMaps,
			string ParentCollectionName,
			string ChildCollectionNameInParentEntity,
			Type ParentEntityType
			) : this(CollectionName, ChildEntityType, TypeOfEntityCollection, DataMaps)
		{
			ap_ChildCollectionNameInParentEntity = ChildCollectionNameInParentEntity;
			ap_ParentCollectionName = ParentCollectionName;
			ap_ParentEntityType = ParentEntityType;
		}

		public string ap_CollectionName { get; private set; }
		public Type ap_ParentEntityType { get; private set; }
		public Type ap_ChildEntityType { get; private set; }
		public Type ap_TypeOfEntityCollection { get; private set; }
		public Dictionary<string, AB_DataSourcePropertyReference> ap_DataMaps { get; private set; }
		public string ap_ParentCollectionName { get; private set; }
		public List<AB_PropertyRelationMap> ap_RelationshipMaps { get; private set; }
		public string ap_ChildCollectionNameInParentEntity { get; private set; }

		/// <summary>
		/// Both overloads need ap_ParentEntityType to be set, because the relation map creates an
		/// instance of it, so they suit maps built with the second constructor.
		/// </summary>
		public void am_AddPropertyMapBetweenParentAndChildCollections(AB_IPropertyMetadata ParentProperty, AB_IPropertyMetadata ChildProperty)
		{
			this.ap_RelationshipMaps.Add(new AB_PropertyRelationMap(ParentProperty, ChildProperty, this.ap_ChildEntityType, this.ap_ParentEntityType));
		}

		public void am_AddPropertyMapBetweenParentAndChildCollections(string ParentProperty, string ChildProperty)
		{
			this.ap_RelationshipMaps.Add(new AB_PropertyRelationMap(ParentProperty, ChildProperty, this.ap_ChildEntityType, this.ap_ParentEntityType));
		}
	}

	public class AB_PropertyRelationMap
	{
		/// <summary>
		/// Resolves the PropertyInfo pair through the name-based constructor, then also keeps the
		/// metadata objects.
		/// </summary>
		internal AB_PropertyRelationMap
					(
					AB_IPropertyMetadata ParentProperty,
					AB_IPropertyMetadata ChildProperty,
					Type ChildEntityType,
					Type ParentEntityType
					) : this(ParentProperty.ap_PropertyName, ChildProperty.ap_PropertyName, ChildEntityType, ParentEntityType)
		{
			ap_ParentProperty = ParentProperty;
			ap_ChildProperty = ChildProperty;
		}

		/// <summary>
		/// Each type needs a parameterless constructor and must derive from
		/// AB_BusinessObjectEntityBase, or the as-cast gives null and the next line fails; each
		/// name must be a key of ap_AllProperties.
		/// </summary>
		internal AB_PropertyRelationMap
					(
					string ParentPropertyName,
					string ChildPropertyName,
					Type ChildEntityType,
					Type ParentEntityType
					)
		{
			var entity = Activator.CreateInstance(ParentEntityType) as AB_BusinessObjectEntityBase;
			ap_ParentPropInfo = entity.ap_EntityInfo.ap_AllProperties[ParentPropertyName];
			entity = Activator.CreateInstance(ChildEntityType) as AB_BusinessObjectEntityBase;
			ap_ChildPropInfo = entity.ap_EntityInfo.ap_AllProperties[ChildPropertyName];
		}

		public AB_IPropertyMetadata ap_ParentProperty { get; set; }
		public AB_IPropertyMetadata ap_ChildProperty { get; set; }
		internal PropertyInfo ap_ParentPropInfo { get; set; }
		internal PropertyInfo ap_ChildPropInfo { get; set; }
	}
}
