/*
 * Declares PropertyTypeID, the nullable key that the picker binds to and that
 * am_SetParentProperties names as its key property.
 */
using System.Windows.Controls;

#pragma warning disable 1591

namespace WPF.PropType
{
	/// <summary>
	/// Interaction logic for PropTypeDropDown.xaml
	/// </summary>
	public partial class PropTypeDropDown : OBMERA.Core.WPF.Base.AB_DropDownBase
	{
	    /// <summary>
	    /// The property defaults to null, binds two-way without being asked, and calls the base
	    /// IdChanged whenever its value changes.
	    /// </summary>
	    public static readonly System.Windows.DependencyProperty PropertyTypeIDProperty = 
		        System.Windows.DependencyProperty.Register("PropertyTypeID", typeof(int?), 
		        typeof(PropTypeDropDown), new System.Windows.FrameworkPropertyMetadata(null, System.Windows.FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
		            OBMERA.Core.WPF.Base.AB_DropDownBase.IdChanged));
	
		public int? PropertyTypeID
		{
			// The accessors only wrap GetValue and SetValue, so bindings that skip them still get
			// the same behaviour.
			get { return (int?)this.GetValue(PropertyTypeIDProperty); }
			set { this.SetValue(PropertyTypeIDProperty, value); }
		}
    }
}
#pragma warning restore 1591
