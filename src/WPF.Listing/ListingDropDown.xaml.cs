/*
 * A drop-down picker for Listing records, keyed by a nullable Guid. The framework calls
 * am_SetParentProperties to configure the base drop-down: it loads the XAML, creates a fresh view
 * model, names the detail form and view, sets the entity type and display path, caps the list at
 * 25 items and registers ListingIdProperty as the only key property. SetValue(Guid?) raises
 * ap_KeysPopulating before it writes ListingId, so the flag is already set when the
 * property-changed callback fires.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Windows.Markup;
using System.Windows.Media.Media3D;


using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Interface;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkDataMap;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.DataMap;
using OBMERA.Core.NORSAVAN.Communication;
using OBMERA.Core.NORSAVAN.Exception;
using OBMERA.Core.NORSAVAN.BusinessRule;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Reporting;
using OBMERA.Core.NORSAVAN.Reporting.Excel;

using NORSAVAN.ListingViewModel;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.ListingBusinessProcess;
using NORSAVAN.ComponentDataEntity;
using NORSAVAN.ComponentBusinessProcess;
using NORSAVAN.MExtBusinessProcess;
using NORSAVAN.ViewsBusinessProcess;
using NORSAVAN.ViewColumnsBusinessProcess;
using NORSAVAN.AcceleratorShared;
using NORSAVAN.ListingBusinessRule;
using NORSAVAN.ListingDataMaps;
namespace WPF.Listing
{
	/// <summary>
	/// Initial loading System UI for the Listing component.
	/// </summary>
	public partial class ListingDropDown : AB_DropDownBase
	{

		#region Public Attached DependencyProperties

		/// <summary>
		/// The default is null, so no record is selected. BindsTwoWayByDefault lets a binding that
		/// gives no Mode write the selection back to its source. WPF calls IdChanged only when the
		/// stored value actually changes.
		/// </summary>
		public static readonly DependencyProperty ListingIdProperty = DependencyProperty.Register("ListingId",
            typeof(Guid?),
            typeof(ListingDropDown),
            new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                new PropertyChangedCallback(IdChanged)));
			
		
		/// <summary>
		/// This wrapper exists for code. Bindings and XAML call GetValue and SetValue directly and
		/// skip it, so any logic added here would not run for them.
		/// </summary>
		public Guid? ListingId
		{
			
			get 
			{
				return (Guid?)GetValue(ListingIdProperty); 
			}
			set 
			{ 
                SetValue(ListingIdProperty, value); 
			}
		}

	

		protected override void am_SetParentProperties()
		{
			InitializeComponent();

			ap_SbInterfaceReferenceID = "ListingDropDown";
			ap_ViewModel = new ListingVM();
			ap_DetailType = typeof(ListingDetail);
			ap_CurrentView = "Listing";
			// The combo text shows the ListingId key itself, because the display path is that
			// property's name.
			ap_ComboBoxDisplayMemberPath = ListingEntity.ListingIdProperty.ap_PropertyName;
			ap_EntityType = typeof(ListingEntity);
			ap_MaxCount = 25;
			// The array size must match the number of key properties if more keys are added.
			ap_KeyDependencyProperties = new System.Windows.DependencyProperty[1] { ListingIdProperty };
        }

        #endregion
        /// <summary>
        /// Zero argument constructor required by the Styling of Maintenance UI.
        /// </summary>
        public ListingDropDown() : base()
        {
		}

        #region Public Methods
        /// <summary>
        /// This is an overload of DependencyObject.SetValue, distinguished by its Guid? parameter.
        /// </summary>
        public void SetValue(Guid? ListingId)
        {
            // The flag must be set before the assignment below. The change callback runs
            // synchronously during that assignment.
            this.ap_KeysPopulating = true;
            this.ListingId = ListingId; 
        }
        #endregion Public Methods

        #region Event Handlers
        #endregion
    }

}
