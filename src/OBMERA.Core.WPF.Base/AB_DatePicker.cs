/*
 * Wraps a WPF DatePicker in the labelled input-control base so a nullable date can be edited and
 * bound like the other inputs. The constructor builds the inner picker and binds its selected
 * date, read-only state, style, background and foreground to this control. The date is exposed as
 * ap_Value, which am_SetBinding connects to the bound data. The watermark text is pushed into the
 * picker's template once it loads and again whenever ap_Watermark changes. The state-style
 * overrides swap ap_InputControlStyle, which flows down to the inner picker.
 */
namespace OBMERA.Core.WPF.Base
{

  using System;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Controls.Primitives;
  using System.Windows.Data;
  using System.Windows.Media;


  public class AB_DatePicker : AB_InputControlWithLabel
  {
    public DateTime? ap_Value
    {

      get
      {
        return (DateTime?)GetValue(ap_ValueProperty);
      }
      set
      {
        SetValue(ap_ValueProperty, value);
      }
    }

    public static readonly DependencyProperty ap_ValueProperty =
        DependencyProperty.Register("ap_Value", typeof(DateTime?),
          typeof(AB_DatePicker),
          new PropertyMetadata(null, _OnValueChanged));

    /// <summary>
    /// Tells the base control that the value changed, whether it came from the data binding or from
    /// the inner picker.
    /// </summary>
    private static void _OnValueChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      if (sender is AB_InputControlWithLabel)
        ((AB_DatePicker)sender).am_SignalValueChanged();
    }

    public string ap_Watermark
    {

      get
      {
        return (string)GetValue(ap_WatermarkProperty);
      }
      set
      {
        SetValue(ap_WatermarkProperty, value);
      }
    }

    /// <summary>
    /// Changing the watermark rewrites the template part at once; if the template is not built yet,
    /// the Loaded handler applies it later.
    /// </summary>
    public static readonly DependencyProperty ap_WatermarkProperty =
        DependencyProperty.Register("ap_Watermark", typeof(string),
          typeof(AB_DatePicker),
          new PropertyMetadata(null, (sender, e) =>
          {
            var myAB_DatePicker = (AB_DatePicker)sender;
            myAB_DatePicker.SetWatermark(myAB_DatePicker.ap_DatePicker);

          }));



    public DatePicker ap_DatePicker { get; set; }

    public AB_DatePicker()
    {


      ap_DatePicker = new AB_ExtendedToolkitDatePicker();

      ap_DatePicker.Loaded += _DatePicker_Loaded;

      // TwoWay lets the inner picker and this control keep one read-only state.
      Binding myBinding = new Binding("IsReadOnly");
      myBinding.Source = this;
      myBinding.Mode = BindingMode.TwoWay;
      ap_DatePicker.SetBinding(AB_ExtendedToolkitDatePicker.ap_IsReadOnlyProperty, myBinding);


      Content = ap_DatePicker;

      ap_DatePicker.LostFocus += _DatePicker_LostFocus;

      // PropertyChanged pushes each date selection into ap_Value immediately rather than when
      // focus leaves, so value-changed signals fire per selection.
      Binding myBinding1 = new Binding("ap_Value");
      myBinding1.Source = this;
      myBinding1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
      myBinding1.Mode = BindingMode.TwoWay;
      ap_DatePicker.SetBinding(DatePicker.SelectedDateProperty, myBinding1);

      Binding myBinding2 = new Binding("ap_InputControlStyle");
      myBinding2.Source = this;
      myBinding2.Mode = BindingMode.OneWay;
      ap_DatePicker.SetBinding(DatePicker.StyleProperty, myBinding2);



      // The converter gets the configured background, the read-only flag and the error flag, and
      // picks the brush from them.
      MultiBinding myMultiBinding = new MultiBinding();
      myMultiBinding.Bindings.Add(new Binding("ap_InputControlBackground") { Source = this, Mode = BindingMode.OneWay });
      myMultiBinding.Bindings.Add(new Binding("IsReadOnly") { Source = this, Mode = BindingMode.OneWay });
      myMultiBinding.Bindings.Add(new Binding("ap_ErrorFlag") { Source = this, Mode = BindingMode.OneWay });
      // The read-only brush is looked up once here; it is null if the resource is missing or is
      // not a Brush.
      myMultiBinding.Converter = new AB_InputControlBackgroundConverter(SystemColors.WindowBrush
        , TryFindResource("AB_Brush_ReadOnlyInputControl") as Brush
        , Brushes.Red);
      ap_DatePicker.SetBinding(DatePicker.BackgroundProperty, myMultiBinding);


      Binding myBinding4 = new Binding("ap_InputControlForeground");
      myBinding4.Source = this;
      myBinding4.Mode = BindingMode.OneWay;
      // A null ap_InputControlForeground falls back to the system text brush instead of leaving
      // the text without a brush.
      myBinding4.TargetNullValue = SystemColors.ControlTextBrush;
      ap_DatePicker.SetBinding(DatePicker.ForegroundProperty, myBinding4);



    }



    /// <summary>
    /// Runs after the template exists, so the watermark part can be found; focus is taken only when
    /// ap_SetFocusOnLoaded asks for it.
    /// </summary>
    private void _DatePicker_Loaded(object sender, RoutedEventArgs e)
    {
      SetWatermark(sender);

      if (ap_SetFocusOnLoaded) am_SetInputControlFocus();
    }


    /// <summary>
    /// Each lookup step returns silently on failure, leaving the watermark unchanged when the
    /// template part is missing.
    /// </summary>
    private void SetWatermark(object sender)
    {
      var datePicker = sender as DatePicker;
      if (datePicker == null)
        return;

      var datePart = datePicker.am_GetChildOfType<DatePickerTextBox>();
      if (datePart == null)
        return;

      var datePartWatermark = datePart.Template.FindName("PART_Watermark", datePart) as ContentControl;
      if (datePartWatermark == null)
        return;

      datePartWatermark.Content = ap_Watermark;

      return;

    }

    private void _DatePicker_LostFocus(object sender, RoutedEventArgs e)
    {
      am_OnInputControlLostFocus();


    }



    protected override void am_SetBinding()
    {
      base.am_SetBinding();

      // A date held as a string in the data needs conversion; when the property itself is DateTime
      // or DateTime?, the binding is used unchanged.
      if (ap_PropertyMetaData != null
        && ap_PropertyMetaData.ap_TypeOfDbData == NORSAVAN.Base.AB_TypeOfDbData.StringType
        && ap_PropertyMetaData.ap_PropertyType != typeof(System.DateTime)
        && ap_PropertyMetaData.ap_PropertyType != typeof(System.DateTime?)
        )
      {
        ap_Binding.Converter = new AB_DateConverter();
        // The metadata format is passed as the converter parameter, so the string form follows
        // that format.
        ap_Binding.ConverterParameter = ap_PropertyMetaData.ap_Format;
      }
      // This runs after the converter is attached, so the binding takes effect with its final
      // settings.
      this.SetBinding(ap_ValueProperty, ap_Binding);
    }

    protected override bool am_SetInputControlFocus()
    {
      return ap_DatePicker.Focus();
    }

    protected override void am_SetDefaultStyle()
    {
      base.am_SetDefaultStyle();
      // A resource reference follows later changes to the named resource; the style reaches the
      // inner picker through the binding made in the constructor.
      SetResourceReference(AB_DatePicker.ap_InputControlStyleProperty, "AB_DatePickerDefaultStyle");
    }
    protected override void am_SetInErrorStyle()
    {
      base.am_SetInErrorStyle();
      SetResourceReference(AB_DatePicker.ap_InputControlStyleProperty, "AB_DatePickerInErrorStyle");
    }
    protected override void am_SetReadOnlyStyle()
    {
      base.am_SetReadOnlyStyle();
      SetResourceReference(AB_DatePicker.ap_InputControlStyleProperty, "AB_DatePickerReadOnlyStyle");
    }
    protected override void am_SetRequiredInErrorStyle()
    {
      base.am_SetRequiredInErrorStyle();
      SetResourceReference(AB_DatePicker.ap_InputControlStyleProperty, "AB_DatePickerInErrorRequiredStyle");
    }
    protected override void am_SetRequiredStyle()
    {
      base.am_SetRequiredStyle();
      SetResourceReference(AB_DatePicker.ap_InputControlStyleProperty, "AB_DatePickerRequiredStyle");

    }




  }
}
