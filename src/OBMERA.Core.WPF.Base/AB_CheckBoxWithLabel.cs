/*
 * A labelled checkbox control that wraps a WPF CheckBox. The CheckBox's IsChecked is two-way bound
 * to the nullable ap_Value dependency property, and its style, three-state flag, background and
 * foreground come from this control's own properties. Every change to ap_Value goes through
 * _OnValueChanged to am_SignalValueChanged. In NullableCheckBox mode, that method turns null into
 * false. If this property was then the only recorded change on a business-object data context, it
 * calls am_AcceptChanges on that context. The base class's style hooks switch the checkbox style
 * by resource key, and a click on the label panel found in the template toggles the checkbox.
 */
namespace OBMERA.Core.WPF.Base
{
  using System;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Controls.Primitives;
  using System.Windows.Data;
  using System.Windows.Input;
  using System.Windows.Media;


  public class AB_CheckBoxWithLabel : AB_InputControlWithLabel
  {

    public Nullable<bool> ap_Value
    {

      get
      {
        return (Nullable<bool>)GetValue(ap_ValueProperty);
      }
      set
      {

        SetValue(ap_ValueProperty, value);
      }

    }


    /// <summary>
    /// The default is false, and every change, whether from a binding or from the UI, runs
    /// _OnValueChanged.
    /// </summary>
    public static readonly DependencyProperty ap_ValueProperty =
        DependencyProperty.Register("ap_Value", typeof(Nullable<bool>),
          typeof(AB_CheckBoxWithLabel),
          new PropertyMetadata(false, _OnValueChanged));

    private static void _OnValueChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // The static callback forwards to the instance, so that overrides of am_SignalValueChanged
      // run for each value change.
      if (sender is AB_InputControlWithLabel)
        ((AB_CheckBoxWithLabel)sender).am_SignalValueChanged();
    }

    protected override void am_SignalValueChanged()
    {
      base.am_SignalValueChanged();

      // A null value is replaced by false. Setting ap_Value re-enters this method through the
      // callback, but HasValue is then true, so the branch runs only once per null.
      if (ap_Value.HasValue == false && OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_CheckBoxMode == OBMERA.Core.NORSAVAN.DataController.AB_CheckBoxMode.NullableCheckBox)
      {
        ap_Value = false;
        var myDataContext = DataContext as OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase;
        if (myDataContext != null && myDataContext.ap_ChangedProperties != null)
        {
          // For example, if ap_ChangedProperties holds only this property's name, the changes are
          // accepted. With a second entry present, nothing is accepted.
          if ((myDataContext.ap_ChangedProperties.ContainsKey(ap_PropertyMetaData.ap_PropertyName)) && myDataContext.ap_ChangedProperties.Count == 1)
          {
            myDataContext.am_AcceptChanges();
          }
        }
        
        
      }
    }

    /// <summary>
    /// Gibt an, ob der Auswahlstatus aktiviert werden kann.
    /// </summary>
    /// <value><c>true</c> wenn der Auswahlstatus aktiv ist, sonst <c>false</c>.</value>
    public bool ap_IsThreeState
    {
      get { return (bool)GetValue(ap_IsThreeStateProperty); }
      set { SetValue(ap_IsThreeStateProperty, value); }
    }

    public static readonly DependencyProperty ap_IsThreeStateProperty =
        DependencyProperty.Register("ap_IsThreeState", typeof(bool),
        typeof(AB_CheckBoxWithLabel), new PropertyMetadata(false));



    /// <summary>
    /// Set only by the constructor.
    /// </summary>
    public bool ap_IsHostedInDataGrid { get; private set; }
    public CheckBox ap_CheckBox { get; set; }


    public AB_CheckBoxWithLabel(bool isHostedInDataGrid)
    {

      ap_IsHostedInDataGrid = isHostedInDataGrid;

      // OnApplyTemplate relies on Right being the starting position when it reapplies the label
      // position.
      ap_LabelPosition = AB_LabelPosition.Right;

      ap_CheckBox = new CheckBox();
      Content = ap_CheckBox;

      // Only a checkbox that is not hosted in a data grid gets a right margin of 4.
      if (ap_IsHostedInDataGrid == false) ap_CheckBox.Margin = new Thickness(0, 0, 4, 0);


      ap_CheckBox.LostFocus += ap_CheckBox_LostFocus;



      // UpdateSourceTrigger.PropertyChanged writes each click into ap_Value immediately, so
      // am_SignalValueChanged runs per click.
      Binding myBinding = new Binding("ap_Value");
      myBinding.Source = this;
      myBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
      myBinding.Mode = BindingMode.TwoWay;
      ap_CheckBox.SetBinding(CheckBox.IsCheckedProperty, myBinding);


      myBinding = new Binding("ap_InputControlStyle");
      myBinding.Source = this;
      myBinding.Mode = BindingMode.OneWay;
      ap_CheckBox.SetBinding(CheckBox.StyleProperty, myBinding);


      myBinding = new Binding("ap_IsThreeState");
      myBinding.Source = this;
      myBinding.Mode = BindingMode.TwoWay;
      ap_CheckBox.SetBinding(ToggleButton.IsThreeStateProperty, myBinding);


      // The converter picks the background from these three values. It receives the window brush,
      // the read-only brush resource and red; TryFindResource gives null if the key is not found.
      MultiBinding myMultiBinding = new MultiBinding();
      myMultiBinding.Bindings.Add(new Binding("ap_InputControlBackground") { Source = this, Mode = BindingMode.OneWay });
      myMultiBinding.Bindings.Add(new Binding("IsReadOnly") { Source = this, Mode = BindingMode.OneWay });
      myMultiBinding.Bindings.Add(new Binding("ap_ErrorFlag") { Source = this, Mode = BindingMode.OneWay });
      myMultiBinding.Converter = new AB_InputControlBackgroundConverter(SystemColors.WindowBrush
        , TryFindResource("AB_Brush_ReadOnlyInputControl") as Brush
        , Brushes.Red);
      ap_CheckBox.SetBinding(CheckBox.BackgroundProperty, myMultiBinding);



      myBinding = new Binding("ap_InputControlForeground");
      myBinding.Source = this;
      myBinding.Mode = BindingMode.OneWay;
      // A null ap_InputControlForeground falls back to the system control-text brush.
      myBinding.TargetNullValue = SystemColors.ControlTextBrush;
      ap_CheckBox.SetBinding(CheckBox.ForegroundProperty, myBinding);


    }

    /// <summary>
    /// Builds a control that is not hosted in a data grid.
    /// </summary>
    public AB_CheckBoxWithLabel():this(false) { }

    protected override void am_OnIsReadOnlyPropertyChanged(bool? oldValue, bool? newValue)
    {

      // A null IsReadOnly leaves IsEnabled unchanged.
      if (newValue.HasValue)
      {
        ap_CheckBox.IsEnabled = !newValue.Value;
      }
    }


    protected override void am_SetBinding()
    {
      base.am_SetBinding();
      // After the base binding, ap_Binding is applied to ap_Value, so the bound source reaches
      // IsChecked through ap_Value.
      this.SetBinding(ap_ValueProperty, ap_Binding);
    }


    void ap_CheckBox_LostFocus(object sender, RoutedEventArgs e)
    {
      // Reports the checkbox's focus loss to the base class's handling.
      am_OnInputControlLostFocus();

    }

    protected override bool am_SetInputControlFocus()
    {
      return ap_CheckBox.Focus();
    }

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();

      // If the template has no PART_LabelStackPanel, this is null and label clicks do not toggle
      // the checkbox.
      _LabelStackPanel = Template.FindName("PART_LabelStackPanel", this) as Panel;

      // Do this so the label will show up below or right, wherever
      // they specified it to show up. The default is set to right
      // in the constructor and therefore that's what this should
      // refer to as the current
      am_OnLabelPositionChanged(AB_LabelPosition.Right, ap_LabelPosition);

      if (_LabelStackPanel != null) _LabelStackPanel.MouseLeftButtonUp += _Label_MouseLeftButtonUp;


    }

    Panel _LabelStackPanel = null;

    void _Label_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {

      //when Checkbox is enabled and user clicks on the checkbox itself, then the IsChcekedProperty is already switched
      if (ap_CheckBox.IsEnabled == true)
      {
        // A label click cycles null to false, true to false and false to true; a disabled checkbox
        // is left as it is.
        if (ap_CheckBox.IsChecked == null) ap_CheckBox.IsChecked = false;
        else ap_CheckBox.IsChecked = !ap_CheckBox.IsChecked;
      }

    }


    /// <summary>
    /// Each style hook calls the base first, then points ap_InputControlStyle at a resource key
    /// with SetResourceReference, so the checkbox Style binding follows later changes to that
    /// resource.
    /// </summary>
    protected override void am_SetDefaultStyle()
    {
      base.am_SetDefaultStyle();
      SetResourceReference(AB_CheckBoxWithLabel.ap_InputControlStyleProperty, "AB_CheckBoxDefaultStyle");
    }
    protected override void am_SetInErrorStyle()
    {
      base.am_SetInErrorStyle();
      SetResourceReference(AB_CheckBoxWithLabel.ap_InputControlStyleProperty, "AB_CheckBoxInErrorStyle");
    }
    protected override void am_SetReadOnlyStyle()
    {
      base.am_SetReadOnlyStyle();
      SetResourceReference(AB_CheckBoxWithLabel.ap_InputControlStyleProperty, "AB_CheckBoxReadOnlyStyle");
    }
    protected override void am_SetRequiredInErrorStyle()
    {
      base.am_SetRequiredInErrorStyle();
      SetResourceReference(AB_CheckBoxWithLabel.ap_InputControlStyleProperty, "AB_CheckBoxInErrorRequiredStyle");
    }
    protected override void am_SetRequiredStyle()
    {
      base.am_SetRequiredStyle();
      SetResourceReference(AB_CheckBoxWithLabel.ap_InputControlStyleProperty, "AB_CheckBoxRequiredStyle");

    }
  }
}
