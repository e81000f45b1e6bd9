/*
 * Wraps a module explorer entity for data-contract serialization and adds IsChecked and IsDefault
 * flags, a Type string and a collection of view entities. Name and Description only pass through
 * the base ModuleExplorerName and ModuleExplorerDescription. Setters that raise change
 * notifications do so only when the stored value actually differs. The views collection is an
 * auto-property with no notification, and it stays null until something assigns it.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.NORSAVAN.DataController.Properties;
	using OBMERA.Core.NORSAVAN.FrameworkEntity.Properties;
	using System.Collections.ObjectModel;
	using System.Runtime.Serialization;

	/// <summary>
	/// Class defined for Object definition for the entity AB_GenerationModuleExplorer
	/// </summary>

	[DataContract()]
	public class AB_GenerationModuleExplorerEntity : AB_ModuleExplorerEntity
	{

		/// <summary>
		/// Static, so every instance returns the same entity info that the static constructor fills
		/// in once for the type.
		/// </summary>
		private static AB_EntityInfo _EntityInfo;
		/// <summary>Class of Property Information for AB_EntityInfo</summary>
		public override AB_EntityInfo ap_EntityInfo
		{
			get
			{
				return _EntityInfo;
			}
		}

		static AB_GenerationModuleExplorerEntity()
		{
			// Runs once before the type is first used, building property metadata from this type
			// and the four resource types into _EntityInfo.
			AB_BusinessObjectEntityBase.am_GetPropertyInfo(
				typeof(AB_GenerationModuleExplorerEntity),
				typeof(MessageResource),
				typeof(AcceleratorMessageFile),
				typeof(AcceleratorDescriptions),
				typeof(DescriptionResource),
				out _EntityInfo);
		}


		#region Property-Constants

		/// <summary>Property constant for the property GenerationModuleExplorerViews</summary>
		public const string GenerationModuleExplorerViewsProperty = "GenerationModuleExplorerViews";

		#endregion


		#region Member variables

		private bool _IsChecked = false;

		private bool _IsDefault = false;

		#endregion





		#region Properties

		/// <summary>Property for IsChecked</summary>
		[DataMember()]
		public bool IsChecked
		{
			get
			{
				return _IsChecked;
			}
			set
			{
				// Comparing before assigning means setting the current value again raises no
				// notification.
				if (_IsChecked != value)
				{
					_IsChecked = value;
					am_FirePropertyChanged("IsChecked");
				}
			}
		}

		/// <summary>Property for IsDefault</summary>
		[DataMember()]
		public bool IsDefault
		{
			get
			{
				return _IsDefault;
			}
			set
			{
				if (_IsDefault != value)
				{
					_IsDefault = value;
					am_FirePropertyChanged("IsDefault");
				}
			}
		}

		/// <summary>Property for Name</summary>
		public string Name
		{
			get
			{
			   // A read-only alias without DataMember, so it is not serialized apart from the base
			   // property.
			   return ModuleExplorerName;
			}
		}

		/// <summary>Property for Description</summary>
		public string Description
		{
			get
			{
			   return ModuleExplorerDescription;
			}
		}

		/// <summary>Property for Type</summary>
		[DataMember()]
		public string Type
		{
			get
			{
				// Returns "Explorer Bar" until a different value is set.
				return _Type;
			}
			set
			{
				if (_Type != value)
				{
					_Type = value;
					am_FirePropertyChanged("Type");
				}
			}
		} private string _Type = "Explorer Bar";

		/// <summary>Property for GenerationModuleExplorerViews</summary>
		[DataMember()]
		public ObservableCollection<AB_GenerationModuleExplorerViewEntity> GenerationModuleExplorerViews
		{  get; set; }

		#endregion



	}


}
