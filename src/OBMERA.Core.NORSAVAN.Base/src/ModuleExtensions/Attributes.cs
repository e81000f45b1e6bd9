			/////////////////////////////////////////////////////////
			///////////////    ModuleExplorerExtensions   //////////
			///////////////////////////////////////////////////////

using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;


namespace OBMERA.Core.NORSAVAN.Base.ModuleExtensions
{
	#region *WebsitePagesExplorer

	/// <summary>
	/// Under DataContract, only the DataMember properties are serialized, and both nullable ints
	/// here are included.
	/// </summary>
	[DataContract]
	public class AB_WebsitePagesExplorerAttributes : AB_ModuleExplorerBaseAttribues
	{

		#region DataMembers

		/// <summary>
		/// Backing field that starts as null until a value is assigned.
		/// </summary>
		private int? _SystemNumber;
		/// <summary>
		/// Because ResourceType is set, Name and Description are keys looked up in
		/// DescriptionResource, and Order 100 and 110 place these two properties in that sequence.
		/// </summary>
		[Display(Name = "WEBSITEPAGES_SYSTEMNUMBER", Description = "WEBSITEPAGES_SYSTEMNUMBER_DESCRIPTION"
		, Order = 100, ResourceType = typeof(OBMERA.Core.NORSAVAN.Base.Properties.DescriptionResource))]
		[DataMember]
		public int? SystemNumber
		{
			get { return _SystemNumber; }
			set
			{
				_SystemNumber = value;
				// Notify runs after every assignment, even when the value is unchanged, and it
				// passes the property's own name, so renaming the property means updating this
				// string.
				this.Notify("SystemNumber");
			}
		}

		private int? _ApplicationNumber;
		[Display(Name = "WEBSITEPAGES_APPLICATIONNUMBER", Description = "WEBSITEPAGES_APPLICATIONNUMBER_DESCRIPTION"
		, Order = 110, ResourceType = typeof(OBMERA.Core.NORSAVAN.Base.Properties.DescriptionResource))]
		[DataMember]
		public int? ApplicationNumber
		{
			get { return _ApplicationNumber; }
			set
			{
				_ApplicationNumber = value;
				this.Notify("ApplicationNumber");
			}
		}

        #endregion
    }

	#endregion


	#region *UsersExplorer

	/// <summary>
	/// Explorer attributes for users: a nullable group id and a free-form type string, both
	/// serialized as data members.
	/// </summary>
	[DataContract]
	public class AB_UsersExplorerAttributes : AB_ModuleExplorerBaseAttribues
	{
        #region DataMembers

        private int? _UserGroupId;
        /// <summary>
        /// No Order is set here, so DisplayAttribute.GetOrder returns null for both of these
        /// properties.
        /// </summary>
        [Display(Name = "USERGROUP", ResourceType = typeof(OBMERA.Core.NORSAVAN.Base.Properties.DescriptionResource))]
        [DataMember]
        public int? UserGroupId
        {
            get { return _UserGroupId; }
            set
            {
                _UserGroupId = value;
                // Each setter stores the value first and then calls Notify with the matching
                // property name.
                this.Notify("UserGroupId");
            }
        }

        /// <summary>
        /// Unlike the nullable int id above, this is a plain string that starts as null.
        /// </summary>
        private string _UserType;
        [Display(Name = "USERTYPE", ResourceType = typeof(OBMERA.Core.NORSAVAN.Base.Properties.DescriptionResource))]
        [DataMember]
        public string UserType
        {
            get { return _UserType; }
            set
            {
                _UserType = value;
                this.Notify("UserType");
            }
        }
        #endregion
	}

	#endregion
}
