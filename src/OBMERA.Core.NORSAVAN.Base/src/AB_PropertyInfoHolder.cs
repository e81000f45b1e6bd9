/*
 * Pairs a reflected property with a tag name and a rule for when its value is passed on.
 * am_GetParentKeys reads these from an entity's primary keys and broadcast data, and adds a
 * key/value entry whenever the rule is Never or equals the requested case.
 */
using System.Reflection;

namespace OBMERA.Core.NORSAVAN.Base
{
    public class AB_PropertyInfoHolder
    {
        public PropertyInfo ap_PropertyInfo
        {
            get;
            set;
        }


        /// <summary>
        /// Compared with names such as "ap_UniqueKey"; a match stops am_GetParentKeys from adding
        /// its own default entry for that name.
        /// </summary>
        public string ap_TagName
        {
            get;
            set;
        }

        public AB_DataShouldBePassed ap_WhenDataShouldBePassed
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes an Instance of the AB_PropertyInfoHolder class
        /// </summary>
        public AB_PropertyInfoHolder(PropertyInfo PropInfo, string TagName, AB_DataShouldBePassed WhenDataShouldBePassed)
        {
            this.ap_PropertyInfo = PropInfo;
            this.ap_TagName = TagName;
            this.ap_WhenDataShouldBePassed = WhenDataShouldBePassed;
        }

        /// <summary>
        /// Initializes an Instance of the AB_PropertyInfoHolder class
        /// </summary>
        public AB_PropertyInfoHolder()
        {

        }

        public AB_PropertyInfoHolder(string TagName, PropertyInfo pi, AB_DataShouldBePassed WhenDataShouldBePassed)
        {
            this.ap_PropertyInfo = pi;
            this.ap_TagName = TagName;
            this.ap_WhenDataShouldBePassed = WhenDataShouldBePassed;
        }

    }

}
