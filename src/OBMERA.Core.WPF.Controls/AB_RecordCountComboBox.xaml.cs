/*
 * A labelled picker for a maximum record count that exposes its list, its selected count, its
 * label text and its label width as dependency properties for its XAML to bind. The constructor
 * fills the list with fixed counts from 25 to 1000 and the string "All". Because the list holds
 * both ints and a string, "All" cannot be stored in the int-typed ap_RecordCount directly.
 * RecordCountConverter in this library maps "All" to -1 and back.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Controls
{
  public partial class AB_RecordCountComboBox : UserControl 
  {
    public static readonly DependencyProperty ap_ItemsSourceProperty =
      DependencyProperty.Register("ap_ItemsSource", typeof(ObservableCollection<object>), typeof(AB_RecordCountComboBox), new UIPropertyMetadata(null));

    public ObservableCollection<object> ap_ItemsSource
    {
      get { return (ObservableCollection<object>)GetValue(ap_ItemsSourceProperty); }
      set { SetValue(ap_ItemsSourceProperty, value); }
    }

    /// <summary>
    /// Nullable, so the property can hold no count at all, and null is its default.
    /// </summary>
    public static readonly DependencyProperty ap_RecordCountProperty =
      DependencyProperty.Register("ap_RecordCount", typeof(Nullable<int>), typeof(AB_RecordCountComboBox), new UIPropertyMetadata(null));

    public Nullable<int> ap_RecordCount
    {
      get { return (Nullable<int>)GetValue(ap_RecordCountProperty); }
      set { SetValue(ap_RecordCountProperty, value); }
    }

    /// <summary>
    /// Double.NaN is the value WPF width properties treat as automatic sizing.
    /// </summary>
    public static readonly DependencyProperty ap_LabelWidthProperty =
      DependencyProperty.Register("ap_LabelWidth", typeof(double), typeof(AB_RecordCountComboBox), new UIPropertyMetadata(Double.NaN));

    public double ap_LabelWidth
    {
      get { return (double)GetValue(ap_LabelWidthProperty); }
      set { SetValue(ap_LabelWidthProperty, value); }
    }

    public static readonly DependencyProperty ap_LabelProperty =
      DependencyProperty.Register("ap_Label", typeof(string), typeof(AB_RecordCountComboBox), new UIPropertyMetadata("Default Max Count"));

    public string ap_Label
    {
      get { return (string)GetValue(ap_LabelProperty); }
      set { SetValue(ap_LabelProperty, value); }
    }

    public AB_RecordCountComboBox()
    {
      InitializeComponent();
      // Runs after InitializeComponent, so this list replaces any ap_ItemsSource set earlier in
      // the constructor. A value assigned in markup or by the caller after construction replaces
      // this list in turn.
      CreateItems();
    }

    private void CreateItems()
    {
      // Each call makes a new collection rather than clearing the old one. Its element type is
      // object so that boxed ints and a string can share the same list.
      ap_ItemsSource = new ObservableCollection<object>();
      ap_ItemsSource.Add(25);
      ap_ItemsSource.Add(50);
      ap_ItemsSource.Add(100);
      ap_ItemsSource.Add(150);
      ap_ItemsSource.Add(250);
      ap_ItemsSource.Add(500);
      ap_ItemsSource.Add(1000);
      // "All" is the only non-numeric item and stays last.
      ap_ItemsSource.Add("All");
    }
  }
}
