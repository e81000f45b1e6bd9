/*
 * Registers three attached boolean properties, each defaulting to false, that mark a WPF element
 * as a default container of one kind. Each property has a static Get/Set pair that reads or writes
 * the flag on the given DependencyObject. The filter and search-and-select pairs treat a null
 * element as unmarked.
 */
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// A class containing attached properties for specifying default element containers for resolving ElementTargetConditionals
	/// </summary>
	public class AB_ContentWindow : DependencyObject {

		/// <summary>
		/// The Getap_/Setap_ method names follow the WPF attached-property naming pattern for the
		/// registered name, which XAML relies on to resolve the property, so renaming one side
		/// breaks markup use.
		/// </summary>
		public static readonly DependencyProperty ap_IsDefaultContainerProperty =
					DependencyProperty.RegisterAttached("ap_IsDefaultContainer", typeof(bool), typeof(AB_ContentWindow),
					new FrameworkPropertyMetadata(false));

		public static bool Getap_IsDefaultContainer(DependencyObject dataContainer) {
			// The cast is sound because the property is registered as bool with a false default,
			// so an element never set returns false.
			return (bool)dataContainer.GetValue(ap_IsDefaultContainerProperty);
		}

		public static void Setap_IsDefaultContainer(DependencyObject dataContainer, bool value) {
			dataContainer.SetValue(ap_IsDefaultContainerProperty, value);
		}

		public static readonly DependencyProperty ap_IsDefaultFilterContainerProperty =
					DependencyProperty.RegisterAttached("ap_IsDefaultFilterContainer", typeof(bool), typeof(AB_ContentWindow),
					new FrameworkPropertyMetadata(false));

		public static bool Getap_IsDefaultFilterContainer(DependencyObject dataContainer) {
			// A null element counts as not marked, so false comes back instead of an exception.
			if (dataContainer == null) return false;
			return (bool)dataContainer.GetValue(ap_IsDefaultFilterContainerProperty);
		}

		public static void Setap_IsDefaultFilterContainer(DependencyObject dataContainer, bool value) {
			// Setting on a null element is silently ignored.
			if (dataContainer == null) return;
			dataContainer.SetValue(ap_IsDefaultFilterContainerProperty, value);
		}

		public static readonly DependencyProperty ap_IsDefaultSearchAndSelectContainerProperty =
					DependencyProperty.RegisterAttached("ap_IsDefaultSearchAndSelectContainer", typeof(bool), typeof(AB_ContentWindow),
					new FrameworkPropertyMetadata(false));

		public static bool Getap_IsDefaultSearchAndSelectContainer(DependencyObject dataContainer) {
			if (dataContainer == null) return false;
			return (bool)dataContainer.GetValue(ap_IsDefaultSearchAndSelectContainerProperty);
		}

		public static void Setap_IsDefaultSearchAndSelectContainer(DependencyObject dataContainer, bool value) {
			if (dataContainer == null) return;
			dataContainer.SetValue(ap_IsDefaultSearchAndSelectContainerProperty, value);
		}
	}

}
