/*
 * Small WPF helpers: two DataGrid column subclasses expose their protected PrepareCellForEdit
 * through a public method, a FrameworkElement carries one object-typed dependency property, a
 * converter maps bool to Visibility (inverted by the "NOT" parameter), and an EventArgs type
 * bundles a generated cell element with its cell and item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
  internal class AB_HelperDataGridTextCol : DataGridTextColumn
  {
    /// <summary>
    /// Public wrapper so code outside the class hierarchy can call the protected method; the call
    /// dispatches to the override below, which returns the base result unchanged.
    /// </summary>
    public object am_PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
    { return PrepareCellForEdit(editingElement, editingEventArgs); }

    protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
    {
      object _obj = base.PrepareCellForEdit(editingElement, editingEventArgs);

      return _obj;
    }
  }

  internal class AB_HelperDataGridCheckBoxCol : DataGridCheckBoxColumn
  {
    /// <summary>
    /// Same public bridge as the text column, for checkbox columns.
    /// </summary>
    public object am_PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
    { return PrepareCellForEdit(editingElement, editingEventArgs); }

    protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
    {
      object _obj = base.PrepareCellForEdit(editingElement, editingEventArgs);

      return _obj;
    }
  }

  internal class AB_ValueRetrievalHelper : FrameworkElement
  {
    internal static readonly DependencyProperty dummyPropForGettingInitialValueProperty =
      DependencyProperty.Register("dummyPropForGettingInitialValue", typeof(object), typeof(AB_ValueRetrievalHelper),
        new PropertyMetadata(null, new PropertyChangedCallback(_DummyChanged))); // dummy registration - DO NOT CHANGE IT !!!

    /// <summary>
    /// Reads and writes go through the dependency property system, so a value set on this property,
    /// including by a binding, is read back by GetValue, with null as the default.
    /// </summary>
    internal object dummyPropForGettingInitialValue
    { get { return GetValue(dummyPropForGettingInitialValueProperty); } set { SetValue(dummyPropForGettingInitialValueProperty, value); } }

    private static void _DummyChanged(object sender, DependencyPropertyChangedEventArgs e)
    { }
  }

  public class AB_BooleanToVisibilityConverter : System.Windows.Data.IValueConverter
  {
    public object Convert(object value, System.Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
    {
      // Any non-bool value, including null, becomes null and takes the else branch; for example,
      // null with parameter "NOT" yields Visible.
      bool? _bVal = value as bool?;
      if (_bVal == true)
      {
        return (parameter as string != "NOT" ? Visibility.Visible : Visibility.Collapsed);
      }
      else
      {
        return (parameter as string != "NOT" ? Visibility.Collapsed : Visibility.Visible);
      }
    }
    public object ConvertBack(object value, System.Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
    {
      // Hidden, Collapsed and non-Visibility values all give false.
      bool _bVal = value is Visibility && (Visibility)value == Visibility.Visible;
      if (parameter != null)
      {
        // A boolean true parameter inverts here; a string "NOT" inverts at the return instead, and
        // one parameter object cannot do both.
        if (parameter is bool && (bool)parameter)
        {
          _bVal = !_bVal;
        }
      }
      return (parameter as string != "NOT" ? _bVal : !_bVal);
    }
  }

  public class AB_DataGridElementGeneratedEventArgs : EventArgs
  {
    public FrameworkElement ap_Control { get; set; }
    public DataGridCell ap_Cell { get; set; }
    public object ap_Item { get; set; }
    public bool ap_IsEditingElement { get; set; }
  }

}
