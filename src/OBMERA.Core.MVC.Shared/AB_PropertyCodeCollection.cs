using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using System.Web.Mvc;
//using OBMERA.Core.MVC.Widget; (declared nowhere, nothing used from it)
using NORSAVAN.PropCodeValueDataEntity;

namespace OBMERA.Core.MVC.Shared
{
    /// <summary>
    /// Public VM class to hold a dictionary of a certain type
    /// </summary>
    public class AB_PropertyCodeCollection : IEnumerable<KeyValuePair<string, string>>
    {
        ObservableCollection<PropCodeValueEntity> PropertyCodes { get; set; }

        protected bool ap_IsDebug { get; set; }

        /// <summary>
        /// Indexer to find a description from a certain dictionary
        /// </summary>
        /// <param name="value">A code value you want to find. (ex: MD for Maryland in a state code dictionary)</param>
        /// <returns>Description for the code (ex. Maryland for MD in a state code dictionary)</returns>
        public string this[string value]
        {
            get
            {
                var propertyCode = PropertyCodes.FirstOrDefault(pc => pc.Value == value);
                if (ap_IsDebug)
                    return (object)propertyCode == null ? "[" + value + "]" : propertyCode.Description;
                return (object)propertyCode == null ? null : propertyCode.Description;
            }
        }

        /// <summary>
        /// Constructor. Gets the dictionary through the framework helper.
        /// </summary>
        /// <param name="propertyCodeTableName">A dictionary name. (ex: StateCode for a state code dictionary)</param>
        /// <param name="code">Certain code filter if it is needed to narrow down the list of the dictionary.</param>
        public AB_PropertyCodeCollection(string propertyCodeTableName, string code)
        {
            var entity = new PropCodeValueEntity { PropertyCodeTable = propertyCodeTableName, Code = code };
            PropertyCodes = HttpContext.Current.ApplicationInstance.ap_FrameworkHelper().am_PropertyCodeValues(entity);            
        }


        /// <summary>
        /// IEnumerable implementation for this object
        /// </summary>
        /// <returns>Code-Description list</returns>
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            foreach (var entity in PropertyCodes)
            {
                yield return new KeyValuePair<string, string>(entity.Value, entity.Description);   
            }
        }

        /// <summary>
        /// IEnumerable implementation for this object
        /// </summary>
        /// <returns>Code-Description list</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

    }
    
}
