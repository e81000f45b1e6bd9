using OBMERA.Core.NORSAVAN.Base;
using System.Reflection;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base {
    /// <summary>
    /// Class used to store user state in where needed.
    /// </summary>
    internal class AB_UserStateHelper {
        #region Public Properties
        
        /// <summary>
        /// Gets or sets the operation ID.
        /// </summary>
        /// <value>The operation ID.</value>
        public int OperationID { get; set; }
        /// <summary>
        /// Gets or sets the entity reference.
        /// </summary>
        /// <value>The entity reference.</value>
        public AB_BusinessObjectEntityBase EntityReference { get; set; }
        /// <summary>
        /// Gets or sets the property to get.
        /// </summary>
        /// <value>The property to get.</value>
        public PropertyInfo PropertyToGet { get; set; }
        /// <summary>
        /// Gets or sets the property to set.
        /// </summary>
        /// <value>The property to set.</value>
        public PropertyInfo PropertyToSet { get; set; }
        /// <summary>
        /// Gets or sets the property to copy.
        /// </summary>
        /// <value>The copied property.</value>
        public PropertyInfo CopiedProperty { get; set; }
        /// <summary>
        /// Gets or sets the column.
        /// </summary>
        /// <value>The column.</value>
        public DataGridColumn Column { get; set; }
        #endregion
    }


}
