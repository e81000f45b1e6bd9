using System;
using System.Reflection;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Each property in a business object entity that is decorated with the 
    /// AB_ViewPropertyAttribute will be represented by a component instance that
    /// implements this interface.
    /// </summary>
    public interface AB_IPropertyMetadata
    {
        /// <summary>
        /// Gets the PropertyInfo defining the external property that this instance represents
        /// </summary>
        PropertyInfo ap_PropertyInfo { get; }

        /// <summary>
        /// Gets the internal tag (name) of the original property within the
        /// business object.  (IE: the PropertyInfo.Name)
        /// </summary>
        String ap_PropertyName { get; set; }

        /// <summary>
        /// Gets the property's business object description value
        /// </summary>
		String ap_Description { get; set; }

        /// <summary>
        /// Gets the property's business object value's type
        /// </summary>
        Type ap_PropertyType { get; set; }

        /// <summary>
        /// Gets the string describing the format to use to when displaying the property's business object value.
        /// </summary>
        String ap_Format { get; set; }

        /// <summary>
        /// Gets the value "type" of data for the purposes of saving this value to a database
        /// </summary>
        AB_TypeOfDbData ap_TypeOfDbData { get; set; }

        /// <summary>
        /// Gets the property's default business object value as an object.
        /// </summary>
        /// <remarks>
        /// This value is extracted from the business object class instance.  Therefore,
        /// to get the default value from a property while it's within the metadata collection,
        /// you use this property which will locate the class instance for you.
        /// </remarks>
        /// <remarks>
        /// Throws an exception of it is unable to locate the matching internal type.  The default 
        /// value is only accessible via an instance of the business object which owns the property.
        /// </remarks>
        object ap_DefaultValueAsObject { get; }

        Object[] ap_AttributesForProperty { get; }
    }

    /// <summary>
    /// Internal operations on the property metadata that are not externally visible
    /// </summary>
    interface AB_IPropertyMetadataInternalOperations
    {
        PropertyInfo _PropertyInfo { get; set; }
        Object[] _AttributesForProperty { get; set; }
    }
}
