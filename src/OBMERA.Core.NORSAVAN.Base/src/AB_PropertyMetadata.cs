using System;
using System.ComponentModel;
using System.Reflection;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Stores the property information
    /// </summary>
    public class AB_PropertyMetadata<T> : AB_IPropertyMetadata, AB_IPropertyMetadataInternalOperations
    {
        internal static AB_IPropertyMetadata am_CreatePropertyMetaDataObject(string Name, Type TypeOfProperty)
        {
            var genericType = typeof(AB_PropertyMetadata<>).MakeGenericType(new Type[] { TypeOfProperty });
            return Activator.CreateInstance(genericType, new Object[] { Name, Name }) as AB_IPropertyMetadata;
        }

        /// <summary>
        /// Gets the property info associated with the entity type property
        /// </summary>
        /// <value>The property info.</value>
        public PropertyInfo ap_PropertyInfo { get { return ((AB_IPropertyMetadataInternalOperations)this)._PropertyInfo; } }

        /// <summary>
        /// Gets which type of property is associated with the entity property
        /// </summary>
        /// <value>The type of the property.</value>
        public Type ap_PropertyType { get; set; }

        /// <summary>
        /// Gets the name of the property
        /// </summary>
        /// <value>The name of the property.</value>
        public string ap_PropertyName { get; set; }

        /// <summary>
        /// Gets the default value for the property
        /// </summary>
        /// <value>The default value.</value>
        public T ap_DefaultValue { get; set; }

        /// <summary>
        /// Gets the description of the property
        /// </summary>
        /// <value>The description.</value>
        public string ap_Description { get; set; }

        /// <summary>
        /// Gets the format of the property s in the database
        /// </summary>
        /// <value>The format.</value>
        public string ap_Format { get; set; }

        /// <summary>
        /// Holds the Property info associated with the property being described
        /// </summary>
        PropertyInfo AB_IPropertyMetadataInternalOperations._PropertyInfo { get; set; }

        /// <summary>
        /// Holds the list of Attributes found on the property being described
        /// </summary>
        object[] AB_IPropertyMetadataInternalOperations._AttributesForProperty { get; set; }

        /// <summary>
        /// Gets all the attributes for the property being defined
        /// </summary>
        public object[] ap_AttributesForProperty
        {
            get { return ((AB_IPropertyMetadataInternalOperations)this)._AttributesForProperty; }
        }

        Object AB_IPropertyMetadata.ap_DefaultValueAsObject
        {
            get { return this.ap_DefaultValue; }
        }

        /// <summary>
        /// Type of tables to search.
        /// </summary>
        /// <value>What entity tables to search</value>
        [DefaultValue(AB_TypeOfDbData.SameAsPropertyType)]

        public AB_TypeOfDbData ap_TypeOfDbData { get; set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="AB_PropertyMetadata{T}" /> class with only required fields
        /// </summary>
        /// <param name="PropertyName">The property name.</param>
        /// <param name="Description">The description.</param>
        public AB_PropertyMetadata(string PropertyName, string Description)
        {
            this.ap_PropertyType = typeof(T);
            this.ap_PropertyName = PropertyName;
            this.ap_Description = Description;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_PropertyMetadata{T}" /> class with all required and optional fields
        /// </summary>
        /// <param name="PropertyName">The property name.</param>
        /// <param name="Description">The description.</param>
        /// <param name="DefaultValue">The default value.</param>
        internal AB_PropertyMetadata(string PropertyName, string Description, T DefaultValue) : this(PropertyName, Description) { this.ap_DefaultValue = DefaultValue; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_PropertyMetadata{T}" /> class.
        /// </summary>
        /// <param name="PropertyName">The property name.</param>
        /// <param name="Description">The description.</param>
        /// <param name="DefaultValue">The default value.</param>
        /// <param name="Format">The format.</param>
        internal AB_PropertyMetadata(string PropertyName, string Description, T DefaultValue, string Format) : this(PropertyName, Description, DefaultValue) { this.ap_Format = Format; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_PropertyMetadata{T}"/> class.
        /// </summary>
        /// <param name="PropertyName">The property name.</param>
        /// <param name="Description">The description.</param>
        /// <param name="DefaultValue">The default value.</param>
        /// <param name="TypeOfDbData">Type of table to search.</param>
        /// <param name="Format">The format.</param>
        internal AB_PropertyMetadata(string PropertyName, string Description, T DefaultValue, AB_TypeOfDbData TypeOfDbData, string Format) : this(PropertyName, Description, DefaultValue)
        {
            this.ap_Format = Format;
            this.ap_TypeOfDbData = TypeOfDbData;
        }
    }
}
