/*
 * Wraps an input control in a templated control that pairs it with a label, an optional right-hand
 * content area and a pop-up panel for additional information, and keeps its look in step with a
 * property model of a business-object entity. A path-less binding on a private property follows
 * DataContext. On each change the property model is looked up by the metadata name or the binding
 * path, many of the control's properties are bound to that model, and derived classes then attach
 * their own binding through am_SetBinding. The error, required and read-only flags feed one style
 * selector that swaps styles by resource key. The Loaded, lost-focus and text-change hooks run
 * entity validation and pass any messages on through the system controller. The label is placed by
 * moving the label panel within the template's content panel.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Controls.Primitives;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base.Converters;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// defines the label horizontal position and vertical position related to the input control
    /// </summary>
    public enum AB_LabelPosition
    {
        /// <summary>
        /// Default value, positions the label on the left of the input control
        /// </summary>
        Left,
        /// <summary>
        /// positions the label on the top of the input control
        /// </summary>
        Top,
        /// <summary>
        /// positions the label on the right of the input control
        /// </summary>
        Right
    }

    /// <summary>
    /// define a label, input control and validation control
    /// </summary>
    //Tell templates what to expect
    [TemplatePart(Name = "PART_AdditionalInformationPresenter", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "PART_AdditionalInformationContainer", Type = typeof(DockPanel))]
    [TemplatePart(Name = "PART_AdditionalInformationButton", Type = typeof(Button))]
    [TemplatePart(Name = "PART_AdditionalInformationPanel", Type = typeof(Popup))]
    [TemplatePart(Name = "PART_AdditionalInformationHeader", Type = typeof(TextBlock))]
    [TemplatePart(Name = "PART_AdditionalInformationCloseBtn", Type = typeof(Button))]
    [TemplatePart(Name = "PART_AdditionalInformationContent", Type = typeof(ContentPresenter))]
    public class AB_InputControlWithLabel : ContentControl, AB_IDataInputControl
    {
        #region states
        /// <summary>
        /// The five ap_*Style values are resource keys, not Style objects. The am_Set*Style methods
        /// resolve them with SetResourceReference, so each key is looked up as a dynamic resource
        /// from the element tree and the application resources.
        /// </summary>
        public static readonly DependencyProperty ap_DefaultStyleProperty = DependencyProperty.Register("ap_DefaultStyle", typeof(string), typeof(AB_InputControlWithLabel), new PropertyMetadata("AB_InputControlWithLabelDefaultStyle", ap_DefaultStyleChanged));
        public static readonly DependencyProperty ap_RequiredStyleProperty = DependencyProperty.Register("ap_RequiredStyle", typeof(string), typeof(AB_InputControlWithLabel), new PropertyMetadata("AB_InputControlWithLabelRequiredStyle", ap_RequiredStyleChanged));
        public static readonly DependencyProperty ap_InErrorRequiredStyleProperty = DependencyProperty.Register("ap_InErrorRequiredStyle", typeof(string), typeof(AB_InputControlWithLabel), new PropertyMetadata("AB_InputControlWithLabelInErrorRequiredStyle", ap_InErrorRequiredStyleChanged));
        public static readonly DependencyProperty ap_InErrorStyleProperty = DependencyProperty.Register("ap_InErrorStyle", typeof(string), typeof(AB_InputControlWithLabel), new PropertyMetadata("AB_InputControlWithLabelInErrorStyle", ap_InErrorStyleChanged));
        public static readonly DependencyProperty ap_ReadOnlyStyleProperty = DependencyProperty.Register("ap_ReadOnlyStyle", typeof(string), typeof(AB_InputControlWithLabel), new PropertyMetadata("AB_InputControlWithLabelReadOnlyStyle", ap_ReadOnlyStyleChanged));

        /// <summary>
        /// Set to true only at the end of the Loaded handler. Until then
        /// am_OnShowRequiredStylePropertyChanged skips validation, so required-style bindings that
        /// fire while the data context is being set up do not validate before the control has
        /// loaded.
        /// </summary>
        bool _IsInitialized;
        public string ap_DefaultStyle { get { return (string)GetValue(ap_DefaultStyleProperty); } set { SetValue(ap_DefaultStyleProperty, value); } }
        public string ap_RequiredStyle { get { return (string)GetValue(ap_RequiredStyleProperty); } set { SetValue(ap_RequiredStyleProperty, value); } }
        public string ap_InErrorRequiredStyle { get { return (string)GetValue(ap_InErrorRequiredStyleProperty); } set { SetValue(ap_InErrorRequiredStyleProperty, value); } }
        public string ap_InErrorStyle { get { return (string)GetValue(ap_InErrorStyleProperty); } set { SetValue(ap_InErrorStyleProperty, value); } }
        public string ap_ReadOnlyStyle { get { return (string)GetValue(ap_ReadOnlyStyleProperty); } set { SetValue(ap_ReadOnlyStyleProperty, value); } }
        /// <summary>
        /// Each of these five callbacks only re-evaluates which style applies. The new key is read
        /// back through its CLR property inside the am_Set*Style method that
        /// _SetErrorAndOrRequiredStyles picks, so e.NewValue is not needed.
        /// </summary>
        protected static void ap_DefaultStyleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            AB_InputControlWithLabel c = obj as AB_InputControlWithLabel;
            if (c == null) { return; }
            c._SetErrorAndOrRequiredStyles();
        }
        protected static void ap_RequiredStyleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            AB_InputControlWithLabel c = obj as AB_InputControlWithLabel;
            if (c == null) { return; }
            c._SetErrorAndOrRequiredStyles();
        }
        protected static void ap_InErrorRequiredStyleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            AB_InputControlWithLabel c = obj as AB_InputControlWithLabel;
            if (c == null) { return; }
            c._SetErrorAndOrRequiredStyles();
        }
        protected static void ap_InErrorStyleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            AB_InputControlWithLabel c = obj as AB_InputControlWithLabel;
            if (c == null) { return; }
            c._SetErrorAndOrRequiredStyles();
        }
        protected static void ap_ReadOnlyStyleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            AB_InputControlWithLabel c = obj as AB_InputControlWithLabel;
            if (c == null) { return; }
            c._SetErrorAndOrRequiredStyles();
        }
        #endregion

        #region binding

        /// <summary>
        /// If no absolute source is set, then this binding is used for the binding. 
        /// However, if Vaidation styling is required, then 
        /// an abolute source is required to enable error styling.
        /// </summary>
        public System.Windows.Data.Binding ap_Binding
        {
            // Returns the binding as last assigned, which may be the one am_OnDataContextChanged
            // built from the property metadata rather than one set from outside.
            get { return _CurrentBinding; }
            set
            {
                // Unless the opt-out flag is set, the incoming binding is switched to push every
                // change to its source at once instead of keeping its own trigger. For a TextBox
                // the WPF default would otherwise be LostFocus.
                if (!ap_DoNotSetUpdateSourceTriggerOnBinding)
                    value.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;

                _CurrentBinding = value;
                // Clearing _BindingSet makes the next DataContext change call am_SetBinding again,
                // so a replacement binding is applied on that pass. Assigning the property by
                // itself attaches the binding to no target.
                _BindingSet = false;
            }
        }
        System.Windows.Data.Binding _CurrentBinding;
        /// <summary>
        /// True once am_SetBinding has run for the current ap_Binding. Only the ap_Binding setter
        /// resets it, so later DataContext changes do not call am_SetBinding again.
        /// </summary>
        bool _BindingSet = false;


        public object ap_BindingTargetNullValue
        {
            get { return GetValue(ap_BindingTargetNullValueProperty); }
            set { SetValue(ap_BindingTargetNullValueProperty, value); }
        }

        public static readonly DependencyProperty ap_BindingTargetNullValueProperty = DependencyProperty.Register("ap_BindingTargetNullValue", typeof(object), typeof(AB_InputControlWithLabel), new PropertyMetadata(null, _ap_BindingTargetNullValueChanged));

        /// <summary>
        /// Copies a new null substitute into an already assigned ap_Binding. With no binding yet,
        /// the value is still picked up later when am_OnDataContextChanged builds one from
        /// metadata. The != here compares object references, so two boxed values that are equal
        /// still count as different and are reassigned.
        /// </summary>
        static void _ap_BindingTargetNullValueChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            AB_InputControlWithLabel inputControls = sender as AB_InputControlWithLabel;
            if (inputControls == null || inputControls.ap_Binding == null) { return; }

            if (inputControls.ap_Binding.TargetNullValue != inputControls.ap_BindingTargetNullValue)
                inputControls.ap_Binding.TargetNullValue = inputControls.ap_BindingTargetNullValue;
        }
        #endregion

        #region error
        public bool ap_ShowErrorsInReadOnlyMode
        {
            get { return (bool)GetValue(ap_ShowErrorsInReadOnlyModeProperty); }
            set { SetValue(ap_ShowErrorsInReadOnlyModeProperty, value); }
        }
        public static readonly DependencyProperty ap_ShowErrorsInReadOnlyModeProperty =
            DependencyProperty.Register("ap_ShowErrorsInReadOnlyMode", typeof(bool), typeof(AB_InputControlWithLabel), new PropertyMetadata(false, OnShowErrorsInReadOnlyModePropertyChanged));

        /// <summary>
        /// Resolves the property model from ap_Binding's path, not the metadata name, on an entity
        /// DataContext. If the lookup throws, the error is logged and the handler still runs with a
        /// null model; a missing binding or a non-entity DataContext also yields a null model.
        /// </summary>
        private static void OnShowErrorsInReadOnlyModePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            AB_InputControlWithLabel uiElt = obj as AB_InputControlWithLabel;
            if (uiElt != null)
            {
                AB_PropertyModel boundPropertyModel = null;
                AB_BusinessObjectEntityBase sourceEntity = uiElt.DataContext as AB_BusinessObjectEntityBase;
                if (uiElt.ap_Binding != null && sourceEntity != null)
                {
                    try
                    {
                        boundPropertyModel = sourceEntity.am_GetPropertyModelObject(uiElt.ap_Binding.Path.Path);
                    }
                    catch (Exception ex)
                    {
                        // log can't get property
                        AB_LoggerFactory.am_GetLogger().am_WriteLog("AB_InputControlWithLabel", AB_LogLevel.ERROR,
                                                                System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                    }
                }


                // Because the property is registered as bool, e.OldValue and e.NewValue always
                // unbox to a non-null bool?; the nullable parameters only reflect the handler
                // signature.
                uiElt.am_OnShowErrorsInReadOnlyModeChanged(e.OldValue as bool?, e.NewValue as bool?, boundPropertyModel);
            }
        }

        public Visibility ap_RightContentAreaVisibility
        {
            get { return (Visibility)GetValue(ap_RightContentAreaVisibilityProperty); }
            set { SetValue(ap_RightContentAreaVisibilityProperty, value); }
        }

        public static readonly DependencyProperty ap_RightContentAreaVisibilityProperty =
            DependencyProperty.Register("ap_RightContentAreaVisibility", typeof(Visibility), typeof(AB_InputControlWithLabel), new PropertyMetadata(Visibility.Visible));

        public bool ap_ErrorFlag
        {
            get { return (bool)GetValue(ap_ErrorFlagProperty); }
            set { SetValue(ap_ErrorFlagProperty, value); }
        }
        public static readonly DependencyProperty ap_ErrorFlagProperty =
            DependencyProperty.Register("ap_ErrorFlag", typeof(bool), typeof(AB_InputControlWithLabel), new PropertyMetadata(false, OnErrorFlagPropertyChanged));

        /// <summary>
        /// Uses the same lookup as the read-only-errors callback, then calls am_OnErrorFlagChanged.
        /// am_OnDataContextChanged binds ap_ErrorFlag TwoWay to the model's ap_IsInError, so this
        /// runs both when the model changes its flag and when code here sets ap_ErrorFlag.
        /// </summary>
        private static void OnErrorFlagPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            AB_InputControlWithLabel uiElt = obj as AB_InputControlWithLabel;
            if (uiElt == null) return;

            AB_PropertyModel boundPropertyModel = null;
            AB_BusinessObjectEntityBase sourceEntity = uiElt.DataContext as AB_BusinessObjectEntityBase;
            if (uiElt.ap_Binding != null && sourceEntity != null)
            {
                try
                {
                    boundPropertyModel = sourceEntity.am_GetPropertyModelObject(uiElt.ap_Binding.Path.Path);

                }
                catch (Exception ex)
                {
                    // log can't get property
                    AB_LoggerFactory.am_GetLogger().am_WriteLog("AB_InputControlWithLabel", AB_LogLevel.ERROR,
                                                            System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);

                }
            }

            uiElt.am_OnErrorFlagChanged(e.OldValue as bool?, e.NewValue as bool?, boundPropertyModel);
        }
        /// <summary>
        /// Shows the error tooltip when the flag turns true, removes it when the flag turns false,
        /// and then always restyles through _SetErrorAndOrRequiredStyles, so the style follows the
        /// flag even when no model was found.
        /// </summary>
        protected virtual void am_OnErrorFlagChanged(bool? oldValue, bool? newValue, AB_PropertyModel boundPropertyModel)
        {
            // include errors in the tool tip regardless of whether the field is read-only or not
            if (newValue == true)
            {
                // Without a property model, a true flag changes only the styling; no tooltip is
                // created because there is no message text to show.
                if (boundPropertyModel != null)
                {
                    // A fresh ToolTip is built every time. It gets the Opened/Closed handlers that
                    // drive its visual states, the current ap_ToolTipStyle, the model's error
                    // text, and placement to the right of Content. Content must be a UIElement or
                    // null here, because the cast throws otherwise.
                    ap_ToolTip = new ToolTip();
                    ap_ToolTip.Opened += new RoutedEventHandler(ap_ToolTip_Opened);
                    ap_ToolTip.Closed += new RoutedEventHandler(ap_ToolTip_Closed);
                    ap_ToolTip.Style = ap_ToolTipStyle;
                    ap_ToolTip.Content = boundPropertyModel.ap_ErrorMessage.Text;
                    ap_ToolTip.PlacementTarget = (UIElement)Content;
                    ap_ToolTip.Placement = PlacementMode.Right;

                    ToolTipService.SetToolTip(this, ap_ToolTip);
                }
            }
            else if (newValue == false)
            {
                // Removing the tooltip from the service and dropping the reference turns the
                // Opened/Closed handlers into no-ops. The model's message is cleared as well, so a
                // later read-only or error pass cannot rebuild a tooltip from stale text.
                ToolTipService.SetToolTip(this, null);
                ap_ToolTip = null;
                if (boundPropertyModel != null)
                {
                    boundPropertyModel.ap_ErrorMessage = null;
                }
            }

            _SetErrorAndOrRequiredStyles();
        }
        /// <summary>
        /// Shows an arbitrary message as the error tooltip without needing a property model, then
        /// raises the error flag. If the flag was false, its change callback runs inside the
        /// setter, and when a model can be resolved that callback replaces this tooltip with one
        /// holding the model's message. The TwoWay binding also pushes true to the model's
        /// ap_IsInError.
        /// </summary>
        public void am_AddCustomError(string msg)
        {
            ap_ToolTip = new ToolTip();
            ap_ToolTip.Opened += new RoutedEventHandler(ap_ToolTip_Opened);
            ap_ToolTip.Closed += new RoutedEventHandler(ap_ToolTip_Closed);
            ap_ToolTip.Style = ap_ToolTipStyle;
            ap_ToolTip.Content = msg;
            ap_ToolTip.PlacementTarget = (UIElement)Content;
            ap_ToolTip.Placement = PlacementMode.Right;

            ToolTipService.SetToolTip(this, ap_ToolTip);

            // When ap_ErrorFlag is already true, setting it again raises no change callback, so
            // the explicit restyle on the next line is what applies the error style in that case.
            ap_ErrorFlag = true;
            _SetErrorAndOrRequiredStyles();
        }
        #endregion

        #region isEnabled
        /// <summary>
        /// Bound TwoWay to the model's ap_IsReadOnly by am_OnDataContextChanged. Each change is
        /// routed to am_OnIsReadOnlyPropertyChanged, which chooses between the read-only styles and
        /// the normal error/required selection.
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(AB_InputControlWithLabel), new PropertyMetadata(false, IsReadOnlyPropertyChanged));
        private static void IsReadOnlyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is AB_InputControlWithLabel)
                ((AB_InputControlWithLabel)sender).am_OnIsReadOnlyPropertyChanged(e.OldValue as bool?, e.NewValue as bool?);
        }
        #endregion

        #region label
        public string ap_Label
        {
            get { return (string)GetValue(ap_LabelProperty); }
            set { SetValue(ap_LabelProperty, value); }
        }
        /// <summary>
        /// The Loaded handler treats a label that is empty or still equal to this placeholder as
        /// unset, and replaces it with a binding to the metadata's ap_Description.
        /// </summary>
        const string _DefaultLabelText = "Field Label";
        public static readonly DependencyProperty ap_LabelProperty = DependencyProperty.Register("ap_Label", typeof(string), typeof(AB_InputControlWithLabel), new PropertyMetadata(_DefaultLabelText));

        /// <summary>
        /// The style methods set this with SetResourceReference to fixed keys, which replaces any
        /// local value. A label style assigned directly therefore lasts only until the next state
        /// change restyles the control.
        /// </summary>
        public Style ap_LabelStyle
        {
            get { return (Style)GetValue(ap_LabelStyleProperty); }
            set { SetValue(ap_LabelStyleProperty, value); }
        }
        public static readonly DependencyProperty ap_LabelStyleProperty = DependencyProperty.Register("ap_LabelStyle", typeof(Style), typeof(AB_InputControlWithLabel), new PropertyMetadata(null));
        #endregion

        #region addidionalInformation
        public string ap_AdditionalInformation
        {
            get { return (string)GetValue(ap_AdditionalInformationProperty); }
            set { SetValue(ap_AdditionalInformationProperty, value); }
        }
        public static readonly DependencyProperty ap_AdditionalInformationProperty = DependencyProperty.Register("ap_AdditionalInformation", typeof(string), typeof(AB_InputControlWithLabel), new PropertyMetadata(null));

        public string ap_AdditionalInformationImage
        {
            get { return (string)GetValue(ap_AdditionalInformationImageProperty); }
            set { SetValue(ap_AdditionalInformationImageProperty, value); }
        }
        public static readonly DependencyProperty ap_AdditionalInformationImageProperty = DependencyProperty.Register("ap_AdditionalInformationImage", typeof(string), typeof(AB_InputControlWithLabel), new PropertyMetadata("pack://application:,,,/OBMERA.Core.WPF.Base;component/Images/HelpAbout_16_16_32.png"));

        public Visibility ap_AdditionalInformationVisibility
        {
            get { return (Visibility)GetValue(ap_AdditionalInformationVisibilityProperty); }
            set { SetValue(ap_AdditionalInformationVisibilityProperty, value); }
        }
        public static readonly DependencyProperty ap_AdditionalInformationVisibilityProperty =
            DependencyProperty.Register("ap_AdditionalInformationVisibility", typeof(Visibility), typeof(AB_InputControlWithLabel), new PropertyMetadata(Visibility.Visible));


        public string ap_AdditionalInformationTemplateName
        {
            get { return (string)GetValue(ap_AdditionalInformationTemplateNameProperty); }
            set { SetValue(ap_AdditionalInformationTemplateNameProperty, value); }
        }
        public static readonly DependencyProperty ap_AdditionalInformationTemplateNameProperty =
            DependencyProperty.Register("ap_AdditionalInformationTemplateName", typeof(string), typeof(AB_InputControlWithLabel), new PropertyMetadata("AB_AdditionalInformationButtonDefaultTemplate"));

        public Style ap_AdditionalInformationPopupStyle
        {
            get { return (Style)GetValue(ap_AdditionalInformationPopupStyleProperty); }
            set { SetValue(ap_AdditionalInformationPopupStyleProperty, value); }
        }
        public static readonly DependencyProperty ap_AdditionalInformationPopupStyleProperty =
            DependencyProperty.Register("ap_AdditionalInformationPopupStyle", typeof(Style), typeof(AB_InputControlWithLabel), new PropertyMetadata(null));

        public DataTemplate ap_AdditionalInformationPopupTemplate
        {
            get { return (DataTemplate)GetValue(ap_AdditionalInformationPopupTemplateProperty); }
            set { SetValue(ap_AdditionalInformationPopupTemplateProperty, value); }
        }
        public static readonly DependencyProperty ap_AdditionalInformationPopupTemplateProperty =
            DependencyProperty.Register("ap_AdditionalInformationPopupTemplate", typeof(DataTemplate), typeof(AB_InputControlWithLabel), new PropertyMetadata(null));

        /// <summary>
        /// When true, am_OnDataContextChanged neither binds nor clears ap_AdditionalInformation and
        /// its visibility, so values set on the control itself are kept across DataContext changes.
        /// </summary>
        public bool ap_OverwriteAdditionalInformation
        {
            get { return (bool)GetValue(ap_OverwriteAdditionalInformationProperty); }
            set { SetValue(ap_OverwriteAdditionalInformationProperty, value); }
        }
        public static readonly DependencyProperty ap_OverwriteAdditionalInformationProperty =
            DependencyProperty.Register("ap_OverwriteAdditionalInformation", typeof(bool), typeof(AB_InputControlWithLabel), new PropertyMetadata(false));
        #endregion

        #region size
        public Style ap_InputControlStyle
        {
            get { return (Style)GetValue(ap_InputControlStyleProperty); }
            set { SetValue(ap_InputControlStyleProperty, value); }
        }
        public static readonly DependencyProperty ap_InputControlStyleProperty = DependencyProperty.Register("ap_InputControlStyle", typeof(Style), typeof(AB_InputControlWithLabel), new PropertyMetadata(null));

        public Style ap_ToolTipStyle
        {
            get { return (Style)GetValue(ap_ToolTipStyleProperty); }
            set { SetValue(ap_ToolTipStyleProperty, value); }
        }
        public static readonly DependencyProperty ap_ToolTipStyleProperty = DependencyProperty.Register("ap_ToolTipStyle", typeof(Style), typeof(AB_InputControlWithLabel), new PropertyMetadata(null));

        /// <summary>
        /// LengthConverter lets XAML give this width as "Auto", which becomes NaN, or with unit
        /// suffixes such as px, in, cm or pt; NaN is also the registered default.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double ap_InputControlWidth
        {
            get { return (double)GetValue(ap_InputControlWidthProperty); }
            set { SetValue(ap_InputControlWidthProperty, value); }
        }
        public static readonly DependencyProperty ap_InputControlWidthProperty = DependencyProperty.Register("ap_InputControlWidth", typeof(double), typeof(AB_InputControlWithLabel), new PropertyMetadata(double.NaN));

        /// <summary>
        /// When true, OnApplyTemplate sets ap_ShowRequiredStyle to true, and
        /// am_OnDataContextChanged skips binding ap_ShowRequiredStyle to the model, so the forced
        /// value is not overwritten by the model's ap_DisplayRequiredStyle.
        /// </summary>
        public bool ap_ForceShowRequiredStyle
        {
            get { return (bool)GetValue(ap_ForceShowRequiredStyleProperty); }
            set { SetValue(ap_ForceShowRequiredStyleProperty, value); }
        }
        public static readonly DependencyProperty ap_ForceShowRequiredStyleProperty =
            DependencyProperty.Register("ap_ForceShowRequiredStyle", typeof(bool), typeof(AB_InputControlWithLabel), new PropertyMetadata(false));

        public bool? ap_FillAvailableSpace
        {
            get { return (bool?)GetValue(ap_FillAvailableSpaceProperty); }
            set { SetValue(ap_FillAvailableSpaceProperty, value); }
        }
        public static readonly DependencyProperty ap_FillAvailableSpaceProperty =
            DependencyProperty.Register("ap_FillAvailableSpace", typeof(Nullable<bool>), typeof(AB_InputControlWithLabel), new PropertyMetadata(false));
        #endregion

        #region metadata

        /// <summary>
        /// When set, the metadata's property name takes precedence over ap_Binding's path for the
        /// model lookup in _DataContextChanged. It is also the source for the automatically built
        /// binding and the label text, and it is required for any validation to run.
        /// </summary>
        public AB_IPropertyMetadata ap_PropertyMetaData
        {
            get { return (AB_IPropertyMetadata)GetValue(ap_PropertyMetaDataProperty); }
            set { SetValue(ap_PropertyMetaDataProperty, value); }
        }
        public static readonly DependencyProperty ap_PropertyMetaDataProperty = DependencyProperty.Register("ap_PropertyMetaData", typeof(AB_IPropertyMetadata), typeof(AB_InputControlWithLabel), new PropertyMetadata(null, PropertyMetaDataChanged));

        private static void PropertyMetaDataChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            AB_InputControlWithLabel s = sender as AB_InputControlWithLabel;
            if (s != null)
            {
                s.am_OnPropertyMetaDataChanged(e);
            }
        }
        /// <summary>
        /// The base hook does nothing, so changing the metadata by itself rebuilds no bindings;
        /// those follow only on the next DataContext change.
        /// </summary>
        protected virtual void am_OnPropertyMetaDataChanged(DependencyPropertyChangedEventArgs e)
        {

        }
        #endregion

        #region datacontext tracker


        /// <summary>
        /// Gates every submission to the parent window, including the empty submission
        /// _ClearErrorMessages makes. It is a plain field, so it cannot be bound or styled.
        /// </summary>
        bool _SubmitMessagesToParentWindow = true;

        public bool ap_SubmitMessagesToParentWindow
        {
            get { return _SubmitMessagesToParentWindow; }
            set { _SubmitMessagesToParentWindow = value; }
        }

        /// <summary>
        /// This property is needed to track datacontext changes to initialise the input control
        /// </summary>
        private object _DataContextWatcher
        {
            // The constructor binds this with a path-less Binding, which follows the control's
            // DataContext, inherited or local. Each DataContext change therefore sets this value
            // and raises _DataContextChanged with the new entity in e.NewValue.
            get { return GetValue(_DataContextWatcherProperty); }
            set { SetValue(_DataContextWatcherProperty, value); }
        }
        private static readonly DependencyProperty _DataContextWatcherProperty =
            DependencyProperty.Register("_DataContextWatcher", typeof(object), typeof(AB_InputControlWithLabel), new PropertyMetadata(null, _DataContextChanged));
        /// <summary>
        /// Example: with metadata naming "Amount" and a binding path of "Total", the model for
        /// "Amount" is used; the binding path is used only when there is no metadata and the path
        /// is non-empty. Any exception, including one from an override, is logged and swallowed. If
        /// am_SetBinding throws, _BindingSet stays false, so the call is retried on the next
        /// change.
        /// </summary>
        private static void _DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is AB_InputControlWithLabel)
                {
                    AB_InputControlWithLabel field = sender as AB_InputControlWithLabel;

                    AB_PropertyModel boundProperty = null;
                    // A new DataContext that is not an entity, null included, leaves boundProperty
                    // null. am_OnDataContextChanged then takes its branch that clears the model
                    // bindings.
                    AB_BusinessObjectEntityBase bo = e.NewValue as AB_BusinessObjectEntityBase;
                    if (bo != null)
                    {
                        string pathToProperty = null;
                        if (field.ap_PropertyMetaData != null)
                            pathToProperty = field.ap_PropertyMetaData.ap_PropertyName;
                        else if (field.ap_Binding != null && !string.IsNullOrEmpty(field.ap_Binding.Path.Path))
                            pathToProperty = field.ap_Binding.Path.Path;

                        if (pathToProperty != null)
                            boundProperty = bo.am_GetPropertyModelObject(pathToProperty);
                    }

                    // This must run before the am_SetBinding check below, because it may create
                    // ap_Binding from metadata. Running first lets the generated binding be
                    // applied on this same pass.
                    field.am_OnDataContextChanged(sender, e, boundProperty);

                    // Binding needs to be 'in' the visual tree
                    if (!field._BindingSet && field.ap_Binding != null)
                    {
                        // Runs once per assigned binding. After this, _BindingSet stays true until
                        // ap_Binding is assigned again.
                        field.am_SetBinding();
                        field._BindingSet = true;
                    }

                }
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog("AB_InputControlWithLabel", AB_LogLevel.ERROR,
                                                            System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);

            }
        }
        #endregion


        #region labelposition
        /// <summary>
        /// Changes go to am_OnLabelPositionChanged. Before the template is applied the panels are
        /// null and nothing moves; OnApplyTemplate then replays the current position.
        /// </summary>
        public AB_LabelPosition ap_LabelPosition
        {
            get { return (AB_LabelPosition)GetValue(ap_LabelPositionProperty); }
            set { SetValue(ap_LabelPositionProperty, value); }
        }
        public static readonly DependencyProperty ap_LabelPositionProperty =
            DependencyProperty.Register("ap_LabelPosition", typeof(AB_LabelPosition), typeof(AB_InputControlWithLabel), new PropertyMetadata(AB_LabelPosition.Left, OnLabelPositionPropertyChanged));

        private static void OnLabelPositionPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (obj is AB_InputControlWithLabel)
            {
                AB_InputControlWithLabel splitform = obj as AB_InputControlWithLabel;
                splitform.am_OnLabelPositionChanged(e.OldValue as AB_LabelPosition?, e.NewValue as AB_LabelPosition?);
            }
        }

        public Visibility ap_LabelVisibility
        {
            get { return (Visibility)GetValue(ap_LabelVisibilityProperty); }
            set { SetValue(ap_LabelVisibilityProperty, value); }
        }
        public static readonly DependencyProperty ap_LabelVisibilityProperty =
            DependencyProperty.Register("ap_LabelVisibility", typeof(Visibility), typeof(AB_InputControlWithLabel), new PropertyMetadata(Visibility.Visible));
        #endregion

        #region labelsize
        /// <summary>
        /// Used as the registered default and restored when the label moves back to Left while its
        /// width is NaN.
        /// </summary>
        const double DEFAULT_LABEL_WIDTH = 150;
        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double ap_LabelWidth
        {
            get { return (double)GetValue(ap_LabelWidthProperty); }
            set { SetValue(ap_LabelWidthProperty, value); }
        }
        public static readonly DependencyProperty ap_LabelWidthProperty = DependencyProperty.Register("ap_LabelWidth", typeof(double), typeof(AB_InputControlWithLabel), new PropertyMetadata(DEFAULT_LABEL_WIDTH));

        public Thickness ap_LabelMargin
        {
            get { return (Thickness)GetValue(ap_LabelMarginProperty); }
            set { SetValue(ap_LabelMarginProperty, value); }
        }
        static readonly Thickness DEFAULT_LABEL_MARGIN = new Thickness(0);
        public static readonly DependencyProperty ap_LabelMarginProperty = DependencyProperty.Register("ap_LabelMargin", typeof(Thickness), typeof(AB_InputControlWithLabel), new PropertyMetadata(DEFAULT_LABEL_MARGIN));

        /// <summary>
        /// For control like the radio buttons that handle margin
        /// order is LabelPosition, LabelWidth, LabelMargin
        /// </summary>
        public bool ap_IgnoreLabelDefaults
        {
            // When true, am_OnLabelPositionChanged changes only the child order and the dock side,
            // leaving ap_LabelWidth and the label panel margin as they are.
            get { return (bool)GetValue(ap_IgnoreLabelDefaultsProperty); }
            set { SetValue(ap_IgnoreLabelDefaultsProperty, value); }
        }
		
		/// <summary>
		/// A plain auto-property read when ap_Binding is assigned and when a binding is built from
		/// metadata. It must be set before ap_Binding is assigned, because a binding that was
		/// already switched is not switched back.
		/// </summary>
		public bool ap_DoNotSetUpdateSourceTriggerOnBinding { get; set; }


        public static readonly DependencyProperty ap_IgnoreLabelDefaultsProperty =
            DependencyProperty.Register("ap_IgnoreLabelDefaults", typeof(bool), typeof(AB_InputControlWithLabel), new PropertyMetadata(false));

        #endregion

        #region requiredvisibility

        /// <summary>
        /// Bound OneWay to the model's ap_DisplayRequiredStyle unless ap_ForceShowRequiredStyle is
        /// set. Each change validates, once the control is initialized, and then restyles.
        /// </summary>
        public bool ap_ShowRequiredStyle
        {
            get { return (bool)GetValue(ap_ShowRequiredStyleProperty); }
            set { SetValue(ap_ShowRequiredStyleProperty, value); }
        }
        public static readonly DependencyProperty ap_ShowRequiredStyleProperty =
            DependencyProperty.Register("ap_ShowRequiredStyle", typeof(bool), typeof(AB_InputControlWithLabel), new PropertyMetadata(false, OnShowRequiredStylePropertyChanged));

        private static void OnShowRequiredStylePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (obj is AB_InputControlWithLabel)
                ((AB_InputControlWithLabel)obj).am_OnShowRequiredStylePropertyChanged(e.OldValue as bool?, e.NewValue as bool?);
        }

        /// <summary>
        /// Written only by _SetRequiredUiElementVisibility, which leaves it unchanged while the
        /// control is read-only, so it keeps its last editable value in read-only mode.
        /// </summary>
        public Visibility ap_RequiredUiElementVisibility
        {
            get { return (Visibility)GetValue(ap_RequiredUiElementVisibilityProperty); }
            set { SetValue(ap_RequiredUiElementVisibilityProperty, value); }
        }

        public static readonly DependencyProperty ap_RequiredUiElementVisibilityProperty =
            DependencyProperty.Register("ap_RequiredUiElementVisibility", typeof(Visibility), typeof(AB_InputControlWithLabel), new PropertyMetadata(Visibility.Collapsed));
        #endregion

        #region orientation

        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double ap_InputAreaWidth
        {
            get { return (double)GetValue(ap_InputAreaWidthProperty); }
            set { SetValue(ap_InputAreaWidthProperty, value); }
        }
        public static readonly DependencyProperty ap_InputAreaWidthProperty = DependencyProperty.Register("ap_InputAreaWidth", typeof(double), typeof(AB_InputControlWithLabel), new PropertyMetadata(double.NaN));

        public Orientation ap_StackPanelOrientation
        {
            get { return (Orientation)GetValue(ap_StackPanelOrientationProperty); }
            set { SetValue(ap_StackPanelOrientationProperty, value); }
        }
        public static readonly DependencyProperty ap_StackPanelOrientationProperty = DependencyProperty.Register("ap_StackPanelOrientation", typeof(Orientation), typeof(AB_InputControlWithLabel), new PropertyMetadata(Orientation.Horizontal));
        #endregion

        #region rightcontent
        public object ap_RightContentTemplate
        {
            get { return GetValue(ap_RightContentTemplateProperty); }
            set { SetValue(ap_RightContentTemplateProperty, value); }
        }
        public static readonly DependencyProperty ap_RightContentTemplateProperty =
            DependencyProperty.Register("ap_RightContentTemplate", typeof(DataTemplate), typeof(AB_InputControlWithLabel), new PropertyMetadata(new DataTemplate(), OnRightContentChanged));

        /// <summary>
        /// Pushes the new template into PART_RightContent when that part has already been found.
        /// Before OnApplyTemplate has located it, the change is not copied over here.
        /// </summary>
        private static void OnRightContentChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (obj is AB_InputControlWithLabel)
            {
                AB_InputControlWithLabel c = (AB_InputControlWithLabel)obj;
                if (c._RightContent != null)
                {
                    c._RightContent.ContentTemplate = e.NewValue as DataTemplate;
                }

            }
        }

        #endregion

        public double ap_MaxWidth
        {
            get { return (double)GetValue(ap_MaxWidthProperty); }
            set { SetValue(ap_MaxWidthProperty, value); }
        }
        public static readonly DependencyProperty ap_MaxWidthProperty = DependencyProperty.Register("ap_MaxWidth", typeof(double), typeof(AB_InputControlWithLabel), new PropertyMetadata(double.NaN));

        public double ap_MinWidth
        {
            get { return (double)GetValue(ap_MinWidthProperty); }
            set { SetValue(ap_MinWidthProperty, value); }
        }
        public static readonly DependencyProperty ap_MinWidthProperty = DependencyProperty.Register("ap_MinWidth", typeof(double), typeof(AB_InputControlWithLabel), new PropertyMetadata(double.NaN));

        public Brush ap_InputControlBackground
        {
            get { return (Brush)GetValue(ap_InputControlBackgroundProperty); }
            set { SetValue(ap_InputControlBackgroundProperty, value); }
        }
        public static readonly DependencyProperty ap_InputControlBackgroundProperty = DependencyProperty.Register("ap_InputControlBackground", typeof(Brush), typeof(AB_InputControlWithLabel), new PropertyMetadata(null));

        public Brush ap_InputControlForeground
        {
            get { return (Brush)GetValue(ap_InputControlForegroundProperty); }
            set { SetValue(ap_InputControlForegroundProperty, value); }
        }
        public static readonly DependencyProperty ap_InputControlForegroundProperty = DependencyProperty.Register("ap_InputControlForeground", typeof(Brush), typeof(AB_InputControlWithLabel), new PropertyMetadata(new SolidColorBrush(Colors.Black)));

        public bool ap_AllowCustomInputControlBrushes
        {
            get { return (bool)GetValue(ap_AllowCustomInputControlBrushesProperty); }
            set { SetValue(ap_AllowCustomInputControlBrushesProperty, value); }
        }
        public static readonly DependencyProperty ap_AllowCustomInputControlBrushesProperty = DependencyProperty.Register("ap_AllowCustomInputControlBrushes", typeof(bool), typeof(AB_InputControlWithLabel), new PropertyMetadata(false));

        /// <summary>
        /// Unsubscribes from the previous manager before subscribing to the new one, so the handler
        /// is never attached twice. Assigning the same instance again does nothing.
        /// </summary>
        public AB_IVisualStateManager ap_StateManager
        {
            get { return _StateManager; }
            set
            {
                if (_StateManager != value)
                {
                    if (_StateManager != null)
                        _StateManager.ae_ProviderHasNewDataContext -= _StateController_ae_ProviderHasNewDataContext;
                    _StateManager = value;
                    if (_StateManager != null)
                        _StateManager.ae_ProviderHasNewDataContext += _StateController_ae_ProviderHasNewDataContext;

                }
            }
        }
        AB_IVisualStateManager _StateManager;

        /// <summary>
        /// Sets DataContext locally, which overrides an inherited one. The change reaches
        /// _DataContextWatcher and goes through the whole model lookup and binding setup again.
        /// </summary>
        void _StateController_ae_ProviderHasNewDataContext(object sender, AB_ProviderDataContextChangedEventArgs e)
        {
            this.DataContext = e.ap_NewDataContextEntity;
        }


        Border _RightBorder = null;


        #region application controls




        /// <summary>
        /// _ContentPanel is expected to hold _LabelPanel as a child; label placement reorders that
        /// child. DockPanel.SetDock affects layout only when the container is a DockPanel; in other
        /// panels only the child order matters.
        /// </summary>
        Panel _ContentPanel;
        Panel _LabelPanel;
        ContentControl _RightContent;

        ContentPresenter _AdditionalInformationPresenter;
        DockPanel _AdditionalInformationContainer;
        Button _AdditionalInformationButton;
        Popup _AdditionalInformationPanel;
        TextBlock _AdditionalInformationHeader;
        Button _AdditionalInformationCloseBtn;
        ContentPresenter _AdditionalInformationContent;
        #endregion


        #region ctor/constructors
        /// <summary>
        /// Overrides the default style key so the theme style keyed by this type is used as the
        /// control's template source.
        /// </summary>
        static AB_InputControlWithLabel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_InputControlWithLabel), new FrameworkPropertyMetadata(typeof(AB_InputControlWithLabel)));
        }

        /// <summary>
        /// Primary constructor
        /// </summary>
        public AB_InputControlWithLabel()
        {
            // Validation, label defaulting and focus are deferred to Loaded, when DataContext and
            // the template are normally available.
            this.Loaded += new RoutedEventHandler(_InputControl_Loaded);
            // Set data context watcher;
            SetBinding(_DataContextWatcherProperty, new System.Windows.Data.Binding());
            // Gives the control its default style and tooltip style at construction, before any
            // flag callback selects a different one.
            am_SetDefaultStyle();
        }

        /// <summary>
        /// Loaded can be raised again when the control is re-added to the visual tree, so these
        /// steps, including validation, may run more than once.
        /// </summary>
        private void _InputControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Initialize
            if ((String.IsNullOrEmpty(ap_Label) || ap_Label == _DefaultLabelText) && ap_PropertyMetaData != null)
            {
                // get label from assigned propery meta data
                Binding labelBinding = new Binding("ap_Description");
                // Using a binding rather than a copied value keeps the label in step if the
                // metadata's description changes later.
                labelBinding.Source = ap_PropertyMetaData;
                SetBinding(ap_LabelProperty, labelBinding);

            }

            // ap_SetFocusOnLoaded is true only when an earlier am_SetFocus call could not focus
            // the input, so the focus attempt is retried now.
            if (ap_SetFocusOnLoaded)
                am_SetInputControlFocus();

            // Runs the first validation, then marks the control initialized, which lets later
            // required-style changes trigger validation.
            am_OnInputControlInitialized();

            // Signal to other processes to update itself
            _IsInitialized = true;
        }

        #endregion




        #region virtual functions

        /// <summary>
        /// Gets called during datacontext event. Path must also be set aswell as Ap_Binding.  When the datacontext changes AP_Binding will be set up
        /// </summary>
        protected virtual void am_SetBinding()
        {
        }
        /// <summary>
        /// Does nothing without metadata. Otherwise it builds ap_Binding from the metadata when
        /// none exists yet, then either binds the control's state properties to the property model
        /// or, when no model was found, clears those bindings. It is rerun on every DataContext
        /// change, so each SetBinding here replaces the previous one.
        /// </summary>
        protected virtual void am_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e, AB_PropertyModel boundPropertyModel)
        {
            if (ap_PropertyMetaData != null)
            {

                if (!_BindingSet && ap_Binding == null)
                {
                    Binding bndg;
                    // DateTimeOffset properties, nullable or not, get a time-zone converter; every
                    // other type binds the property directly by name.
                    if (ap_PropertyMetaData.ap_PropertyType == typeof(DateTimeOffset) || ap_PropertyMetaData.ap_PropertyType == typeof(Nullable<DateTimeOffset>))
                        bndg = new Binding(ap_PropertyMetaData.ap_PropertyName) { Converter = new AB_DateTimeOffsetTimeZoneConverter() };
                    else
                        bndg = new Binding(ap_PropertyMetaData.ap_PropertyName);

                    if (!ap_DoNotSetUpdateSourceTriggerOnBinding)
                        bndg.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    // TargetNullValue is copied only when non-null, leaving the binding's own
                    // default otherwise.
                    if (ap_BindingTargetNullValue != null) bndg.TargetNullValue = ap_BindingTargetNullValue;

                    // Assigning through the setter keeps _BindingSet false, so _DataContextChanged
                    // calls am_SetBinding right after this method returns.
                    ap_Binding = bndg;

                    // Mode follows the model's property: no public setter means OneWay, otherwise
                    // TwoWay. Without a model the binding keeps its default mode.
                    if (boundPropertyModel != null)
                    {
                        if (!boundPropertyModel.ap_PropertyInfo.CanWrite)
                            ap_Binding.Mode = BindingMode.OneWay;
                        else
                            ap_Binding.Mode = BindingMode.TwoWay;
                    }
                }


                if (boundPropertyModel != null)
                {
                    // TwoWay, so toggling ap_ShowErrorsInReadOnlyMode on the control is also
                    // written back to the model.
                    Binding showErrorsInReadOnlyModeBinding = new Binding("ap_ShowErrorsInReadOnlyMode");
                    showErrorsInReadOnlyModeBinding.Source = boundPropertyModel;
                    showErrorsInReadOnlyModeBinding.Mode = BindingMode.TwoWay;
                    SetBinding(ap_ShowErrorsInReadOnlyModeProperty, showErrorsInReadOnlyModeBinding);

                    // ap_ErrorFlag's change callback does the tooltip and restyling work whenever
                    // the model's ap_IsInError changes.
                    Binding errorBinding = new Binding("ap_IsInError");
                    errorBinding.Source = boundPropertyModel;
                    errorBinding.Mode = BindingMode.TwoWay;
                    SetBinding(ap_ErrorFlagProperty, errorBinding);

                    // Required Ui element visibility should only be set when it hasn't been forced 
                    if (!ap_ForceShowRequiredStyle)
                    {
                        Binding requiredBinding = new Binding("ap_DisplayRequiredStyle");
                        requiredBinding.Source = boundPropertyModel;
                        requiredBinding.Mode = BindingMode.OneWay;
                        SetBinding(ap_ShowRequiredStyleProperty, requiredBinding);
                    }

                    // Visibility, read-only state and enabled state are all TwoWay against the
                    // model, so setting them on the control also updates the model.
                    Binding visibilityBinding = new Binding("ap_Visibility");
                    visibilityBinding.Source = boundPropertyModel;
                    visibilityBinding.Mode = BindingMode.TwoWay;
                    SetBinding(VisibilityProperty, visibilityBinding);

                    Binding readOnlyBinding = new Binding("ap_IsReadOnly");
                    readOnlyBinding.Source = boundPropertyModel;
                    readOnlyBinding.Mode = BindingMode.TwoWay;
                    SetBinding(IsReadOnlyProperty, readOnlyBinding);

                    Binding enabledBinding = new Binding("ap_IsEnabled");
                    enabledBinding.Source = boundPropertyModel;
                    enabledBinding.Mode = BindingMode.TwoWay;
                    SetBinding(IsEnabledProperty, enabledBinding);

                    // binding colour brushes from model to this input control
                    if (!ap_AllowCustomInputControlBrushes)
                    {
                        // Skipped when ap_AllowCustomInputControlBrushes is true, so brushes set
                        // on the control are not replaced by the model's.
                        Binding backgroundColorBinding = new Binding("ap_BackgroundColorBrush");
                        backgroundColorBinding.Source = boundPropertyModel;
                        backgroundColorBinding.Mode = BindingMode.OneWay;
                        SetBinding(ap_InputControlBackgroundProperty, backgroundColorBinding);

                        Binding foregroundColorBinding = new Binding("ap_ForegroundColorBrush");
                        foregroundColorBinding.Source = boundPropertyModel;
                        foregroundColorBinding.Mode = BindingMode.OneWay;
                        SetBinding(ap_InputControlForegroundProperty, foregroundColorBinding);
                    }

                    // GetCustomAttributes with inherit true also finds the attribute declared on a
                    // base property; FirstOrDefault yields null when there is none, which skips
                    // the whole additional-information setup.
                    AB_InfoAttribute infoAttribute = boundPropertyModel.ap_PropertyInfo.GetCustomAttributes(typeof(AB_InfoAttribute), true).FirstOrDefault() as AB_InfoAttribute;
                    if (infoAttribute != null && boundPropertyModel.ap_HasAdditionalInformation && !ap_OverwriteAdditionalInformation)
                    {
                        Binding aiBinding = new Binding("ap_AdditionalInformation");
                        aiBinding.Source = boundPropertyModel;
                        aiBinding.Mode = BindingMode.OneWay;
                        SetBinding(ap_AdditionalInformationProperty, aiBinding);

                        if (!string.IsNullOrWhiteSpace(boundPropertyModel.ap_AdditionalInformationTemplateName))
                        {
                            // Passes the model's template name and the nearest ancestor Window to
                            // the multi-value converter, whose result becomes the popup's
                            // DataTemplate.
                            AB_ControlAndStringToResourceMultiConverter resConverter = new AB_ControlAndStringToResourceMultiConverter();
                            MultiBinding multiBinding = new MultiBinding();
                            multiBinding.Converter = resConverter;
                            multiBinding.Bindings.Add(new Binding("ap_AdditionalInformationTemplateName") { Source = boundPropertyModel });
                            multiBinding.Bindings.Add(new Binding() { RelativeSource = new RelativeSource { AncestorType = typeof(Window) } });

                            SetBinding(ap_AdditionalInformationPopupTemplateProperty, multiBinding);
                        }

                        // Allow for record mode check of the meta data property
                        if (boundPropertyModel.ap_HasAdditionalInformationRecordModes)
                        {
                            // The delegate counts a value as present only when it is a
                            // non-whitespace string. The converter parameter carries the allowed
                            // record modes, and ap_RecordMode is read from the DataContext current
                            // at this call; a later DataContext change rebinds it here.
                            AB_HasValueAndRecordModeToVisibilityMultiConverter visConvert = new AB_HasValueAndRecordModeToVisibilityMultiConverter();
                            visConvert.ValueAdditionalValidation = obj => { return !string.IsNullOrWhiteSpace(obj as string); };
                            MultiBinding vcBinding = new MultiBinding();
                            vcBinding.Converter = visConvert;
                            vcBinding.ConverterParameter = boundPropertyModel.ap_AdditionalInformationRecordModes;
                            vcBinding.Bindings.Add(new Binding("ap_AdditionalInformation") { Source = boundPropertyModel });
                            vcBinding.Bindings.Add(new Binding("ap_RecordMode") { Source = DataContext });
                            SetBinding(ap_AdditionalInformationVisibilityProperty, vcBinding);
                        }
                    }
                }
                else
                {
                    // clear all source bindings to raise source error on UI
                    BindingOperations.ClearBinding(this, ap_ErrorFlagProperty);
                    // ClearBinding removes the value entirely, so each of these properties falls
                    // back to its registered default, or to a style value, until a model is bound
                    // again.
                    BindingOperations.ClearBinding(this, ap_ShowRequiredStyleProperty);
                    BindingOperations.ClearBinding(this, VisibilityProperty);
                    BindingOperations.ClearBinding(this, IsReadOnlyProperty);
                    BindingOperations.ClearBinding(this, IsEnabledProperty);
                    if (!ap_AllowCustomInputControlBrushes)
                    {
                        BindingOperations.ClearBinding(this, ap_InputControlBackgroundProperty);
                        BindingOperations.ClearBinding(this, ap_InputControlForegroundProperty);
                    }

                    if (!ap_OverwriteAdditionalInformation)
                    {
                        // Additional information is cleared only when it is not overwritten
                        // locally, matching the condition under which it was bound.
                        BindingOperations.ClearBinding(this, ap_AdditionalInformationProperty);
                        BindingOperations.ClearBinding(this, ap_AdditionalInformationVisibilityProperty);
                    }
                }
            }


        }
        /// <summary>
        /// Locates the named template parts, wires up the additional-information button and popup
        /// content, and then lays the label out for the current ap_LabelPosition.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (ap_ForceShowRequiredStyle)
            {
                // This happens after the template is applied, so the forced required style can
                // take effect against the template parts.
                ap_ShowRequiredStyle = true;
            }

            // FindName returns null for a missing part and the as-cast returns null for a wrong
            // type; every later use of these fields checks for null.
            _RightBorder = Template.FindName("PART_RightBorder", this) as Border;

            _RightContent = Template.FindName("PART_RightContent", this) as ContentControl;
            _LabelPanel = Template.FindName("PART_LabelStackPanel", this) as Panel;
            _ContentPanel = Template.FindName("PART_OrientationStackPanel", this) as Panel;

            _AdditionalInformationPresenter = Template.FindName("PART_AdditionalInformationPresenter", this) as ContentPresenter;

            if (_AdditionalInformationPresenter != null && _AdditionalInformationPresenter.ContentTemplate != null)
            {
                // The presenter's template must be expanded before FindName can locate elements
                // inside it using the presenter as the templated parent.
                _AdditionalInformationPresenter.ApplyTemplate();

                _AdditionalInformationContainer = _AdditionalInformationPresenter.ContentTemplate.FindName("PART_AdditionalInformationContainer", _AdditionalInformationPresenter) as DockPanel;

                _AdditionalInformationButton = _AdditionalInformationPresenter.ContentTemplate.FindName("PART_AdditionalInformationButton", _AdditionalInformationPresenter) as Button;
                _AdditionalInformationPanel = _AdditionalInformationPresenter.ContentTemplate.FindName("PART_AdditionalInformationPanel", _AdditionalInformationPresenter) as Popup;

                if (_AdditionalInformationButton != null)
                {
                    _AdditionalInformationButton.Click += _AdditionalInformationButton_Click;
                }

                _AdditionalInformationContent = _AdditionalInformationPresenter.ContentTemplate.FindName("PART_AdditionalInformationContent", _AdditionalInformationPresenter) as ContentPresenter;

                if (_AdditionalInformationContent != null)
                {
                    // The header and close button sit inside this content's own template. They are
                    // looked up when the content raises Loaded, once that template can be
                    // expanded.
                    _AdditionalInformationContent.Loaded += _AdditionalInformationContent_Loaded;
                }
            }


            // Left is passed only as a nominal old value, since am_OnLabelPositionChanged ignores
            // oldValue. This places the label for whatever position was set before the panels
            // existed.
            am_OnLabelPositionChanged(AB_LabelPosition.Left, ap_LabelPosition);

        }

        /// <summary>
        /// The null checks on the cached fields make the lookups and the Click subscription happen
        /// once, even though Loaded may be raised each time the popup content is shown again.
        /// </summary>
        private void _AdditionalInformationContent_Loaded(object sender, RoutedEventArgs e)
        {
            if (_AdditionalInformationContent != null && _AdditionalInformationContent.ContentTemplate != null)
            {
                _AdditionalInformationContent.ApplyTemplate();

                if (_AdditionalInformationHeader == null)
                {
                    _AdditionalInformationHeader = _AdditionalInformationContent.ContentTemplate.FindName("PART_AdditionalInformationHeader", _AdditionalInformationContent) as TextBlock;
                }

                if (_AdditionalInformationCloseBtn == null)
                {
                    _AdditionalInformationCloseBtn = _AdditionalInformationContent.ContentTemplate.FindName("PART_AdditionalInformationCloseBtn", _AdditionalInformationContent) as Button;

                    if (_AdditionalInformationCloseBtn != null)
                    {
                        _AdditionalInformationCloseBtn.Click += _AdditionalInformationCloseButton_Click;
                    }
                }
            }
        }

        private void _AdditionalInformationButton_Click(object sender, RoutedEventArgs e)
        {
            _ToggleAdditionalInformation();
        }

        private void _AdditionalInformationCloseButton_Click(object sender, RoutedEventArgs e)
        {
            _ToggleAdditionalInformation(false);
        }

        /// <summary>
        /// Example: a null argument toggles, so a closed popup opens and an open one closes; the
        /// close button passes false, which always closes. Nothing happens when the popup part was
        /// not found.
        /// </summary>
        private void _ToggleAdditionalInformation(bool? visibilityOverwrite = null)
        {
            if (_AdditionalInformationPanel == null)
                return;

            _AdditionalInformationPanel.IsOpen = visibilityOverwrite ?? (!_AdditionalInformationPanel.IsOpen ? true : false);
        }

        /// <summary>
        /// Submits an empty message collection for this control, so earlier messages can be cleared
        /// before a new validation pass submits its own.
        /// </summary>
        private void _ClearErrorMessages()
        {
            if (!ap_SubmitMessagesToParentWindow) return;

            AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(new ObservableCollection<AB_Message>(), true, this, AB_MessageType.None));
        }

        /// <summary>
        /// Validates only this control's property with the on-update trigger. It runs only for an
        /// entity DataContext with metadata, and only while the control is editable or shows errors
        /// in read-only mode; failures are submitted to the parent window.
        /// </summary>
        protected virtual void am_OnInputControlLostFocus()
        {
            AB_BusinessObjectEntityBase sourceEntity = DataContext as AB_BusinessObjectEntityBase;
            if (sourceEntity != null && ap_PropertyMetaData != null && (!IsReadOnly || ap_ShowErrorsInReadOnlyMode))
            {
                _ClearErrorMessages();

                ObservableCollection<AB_Message> grps;
                if (!sourceEntity.am_ValidateEntity(out grps, AB_ValidationTrigger.Onupdated, new AB_IPropertyMetadata[] { ap_PropertyMetaData }))
                {
                    if (ap_SubmitMessagesToParentWindow)
                        AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(grps, true, this, AB_MessageType.None));
                }
            }
        }
        /// <summary>
        /// With the base focus method returning true, the flag ends up false. An override that
        /// returns false because it cannot focus yet leaves the flag true, so Loaded retries the
        /// focus.
        /// </summary>
        public virtual void am_SetFocus()
        {
            ap_SetFocusOnLoaded = !am_SetInputControlFocus();
        }

        /// <summary>
        /// Same checks as the lost-focus hook but with the keystroke trigger, so validation
        /// messages follow each edit when a derived control calls this.
        /// </summary>
        protected virtual void am_OnInputControlTextChanged()
        {
            AB_BusinessObjectEntityBase sourceEntity = DataContext as AB_BusinessObjectEntityBase;
            if (sourceEntity != null && ap_PropertyMetaData != null && (!IsReadOnly || ap_ShowErrorsInReadOnlyMode))
            {
                _ClearErrorMessages();

                ObservableCollection<AB_Message> grps;
                if (!sourceEntity.am_ValidateEntity(out grps, AB_ValidationTrigger.On_Keystroke, new AB_IPropertyMetadata[] { ap_PropertyMetaData }))
                {
                    if (ap_SubmitMessagesToParentWindow)
                        AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(grps, true, this, AB_MessageType.None));
                }
            }
        }
        /// <summary>
        /// Validation on activation, run from Loaded. The read-only check comes first here, but the
        /// conditions are the same as in the other validation hooks.
        /// </summary>
        protected virtual void am_OnInputControlInitialized()
        {
            if (!IsReadOnly || ap_ShowErrorsInReadOnlyMode)
            {
                AB_BusinessObjectEntityBase bo = DataContext as AB_BusinessObjectEntityBase;
                if (bo != null && ap_PropertyMetaData != null)
                {
                    _ClearErrorMessages();

                    ObservableCollection<AB_Message> grps;
                    if (!bo.am_ValidateEntity(out grps, AB_ValidationTrigger.On_Activated, new AB_IPropertyMetadata[] { ap_PropertyMetaData }))
                    {
                        if (ap_SubmitMessagesToParentWindow)
                            AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(grps, true, this, AB_MessageType.None));
                    }
                }
            }
        }

        /// <summary>
        /// The return value tells am_SetFocus whether focusing succeeded; the base reports success
        /// without doing anything.
        /// </summary>
        protected virtual bool am_SetInputControlFocus()
        {
            return true;
        }

        /// <summary>
        /// Example: moving from Top to Left keeps the label first, sets the width from NaN back to
        /// 150 and docks it left. Moving to Right removes the label and adds it last with a left
        /// margin of 3 and automatic width. Nothing happens before both panels are found.
        /// </summary>
        protected virtual void am_OnLabelPositionChanged(AB_LabelPosition? oldValue, AB_LabelPosition? newValue)
        {
            if (_LabelPanel == null || _ContentPanel == null) return;

            if (newValue == AB_LabelPosition.Top)
            {
                //make sure that if its currently Left --- it changes -- note 
                if (_ContentPanel.Children[0] != _LabelPanel)
                {
                    // Removing and re-inserting at index 0 makes the label the first child, so it
                    // comes before the input in the panel's layout order.
                    _ContentPanel.Children.Remove(_LabelPanel);
                    _ContentPanel.Children.Insert(0, _LabelPanel);
                }
                if (!ap_IgnoreLabelDefaults)
                {
                    ap_LabelWidth = double.NaN;
                    _LabelPanel.Margin = new Thickness(0, 0, 0, 0);
                }
                DockPanel.SetDock(_LabelPanel, Dock.Top);
            }
            else if (newValue == AB_LabelPosition.Left)
            {
                if (_ContentPanel.Children[0] != _LabelPanel)
                {
                    _ContentPanel.Children.Remove(_LabelPanel);
                    _ContentPanel.Children.Insert(0, _LabelPanel);
                }
                if (!ap_IgnoreLabelDefaults)
                {
                    if (double.IsNaN(ap_LabelWidth))
                        ap_LabelWidth = DEFAULT_LABEL_WIDTH;
                    _LabelPanel.Margin = new Thickness(0, 0, 0, 0);
                }
                DockPanel.SetDock(_LabelPanel, Dock.Left);
            }
            else if (newValue == AB_LabelPosition.Right)
            {
                //make sure that if its currently Top/Left --- it changes  
                _ContentPanel.Children.Remove(_LabelPanel);
                // Removing and re-adding puts the label last, after the input, even when it was
                // already last.
                _ContentPanel.Children.Add(_LabelPanel);

                if (!ap_IgnoreLabelDefaults)
                {
                    _LabelPanel.Margin = new Thickness(3, 0, 0, 0);
                    ap_LabelWidth = double.NaN;
                }
                DockPanel.SetDock(_LabelPanel, Dock.Right);

            }
        }

        /// <summary>
        /// Validates only once initialized, so bindings that settle during setup do not trigger it.
        /// It then always updates the required indicator and the style, even when validation was
        /// skipped.
        /// </summary>
        protected virtual void am_OnShowRequiredStylePropertyChanged(bool? oldValue, bool? newValue)
        {
            AB_BusinessObjectEntityBase sourceEntity = DataContext as AB_BusinessObjectEntityBase;
            if (sourceEntity != null && ap_PropertyMetaData != null && _IsInitialized && (!IsReadOnly || ap_ShowErrorsInReadOnlyMode))
            {
                _ClearErrorMessages();

                ObservableCollection<AB_Message> grps;
                if (!sourceEntity.am_ValidateEntity(out grps, AB_ValidationTrigger.On_Keystroke, new AB_IPropertyMetadata[] { ap_PropertyMetaData }))
                {
                    if (ap_SubmitMessagesToParentWindow)
                        AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(grps, true, this, AB_MessageType.None));
                }
            }

            _SetRequiredUiElementVisibility();
            _SetErrorAndOrRequiredStyles();
        }
        /// <summary>
        /// The indicator is updated only while editable; in read-only mode it keeps its previous
        /// visibility.
        /// </summary>
        private void _SetRequiredUiElementVisibility()
        {
            if (!IsReadOnly)
            {
                if (ap_ShowRequiredStyle)
                {
                    ap_RequiredUiElementVisibility = Visibility.Visible;
                }
                else
                {
                    ap_RequiredUiElementVisibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Editable: both flags give the required-in-error style, error only gives the error style,
        /// required only gives the required style, neither gives the default style. Read-only with
        /// error display on: the error flag chooses between the read-only-with-errors and read-only
        /// styles. Read-only without error display leaves the current style unchanged.
        /// </summary>
        private void _SetErrorAndOrRequiredStyles()
        {
            if (!IsReadOnly)
            {
                if (ap_ErrorFlag && ap_ShowRequiredStyle)
                {
                    am_SetRequiredInErrorStyle();
                }
                else if (ap_ErrorFlag && !ap_ShowRequiredStyle)
                {
                    am_SetInErrorStyle();
                }
                else if (ap_ShowRequiredStyle && !ap_ErrorFlag)
                {
                    am_SetRequiredStyle();
                }
                else if (!ap_ShowRequiredStyle && !ap_ErrorFlag)
                {
                    am_SetDefaultStyle();
                }
            }
            else if (ap_ShowErrorsInReadOnlyMode)
            {
                if (ap_ErrorFlag)
                {
                    am_SetReadOnlyWithErrorsStyle();
                }
                else
                {
                    am_SetReadOnlyStyle();
                }
            }
        }

        /// <summary>
        /// While read-only, this builds or removes the error tooltip and picks a read-only style
        /// directly. While editable, it defers to the common selector.
        /// </summary>
        protected virtual void am_OnShowErrorsInReadOnlyModeChanged(bool? oldValue, bool? newValue, AB_PropertyModel boundPropertyModel)
        {
            if (IsReadOnly)
            {
                if (newValue == true)
                {
                    // Unlike the error-flag path, this requires a non-null error message, so no
                    // tooltip is built when the model has no message.
                    if (boundPropertyModel != null && boundPropertyModel.ap_ErrorMessage != null)
                    {
                        // Tool tip shows more clearly (flows less than error message on primary field label.)
                        ap_ToolTip = new ToolTip();
                        ap_ToolTip.Opened += new RoutedEventHandler(ap_ToolTip_Opened);
                        ap_ToolTip.Closed += new RoutedEventHandler(ap_ToolTip_Closed);
                        ap_ToolTip.Style = ap_ToolTipStyle;
                        ap_ToolTip.Content = boundPropertyModel.ap_ErrorMessage.Text;
                        ap_ToolTip.PlacementTarget = (UIElement)Content;
                        ap_ToolTip.Placement = PlacementMode.Right;

                        ToolTipService.SetToolTip(this, ap_ToolTip);
                    }
                    // The read-only-with-errors style is applied whenever error display is
                    // switched on, whether or not a tooltip was created and regardless of
                    // ap_ErrorFlag.
                    am_SetReadOnlyWithErrorsStyle();
                }
                else
                {
                    ToolTipService.SetToolTip(this, null);
                    ap_ToolTip = null;
                    if (boundPropertyModel != null)
                    {
                        boundPropertyModel.ap_ErrorMessage = null;
                    }
                    am_SetReadOnlyStyle();
                }
            }
            else
            {
                //assume add mode because ae_ShowErrorsInReadOnlyMode cannot be true on ReadOnly
                _SetErrorAndOrRequiredStyles();
            }
        }

        /// <summary>
        /// Turning read-only on resolves the model by binding path, silently ignoring lookup
        /// failures, and then either shows errors in read-only form or strips the tooltip and model
        /// message. Turning it off restyles through the common selector.
        /// </summary>
        protected virtual void am_OnIsReadOnlyPropertyChanged(bool? oldValue, bool? newValue)
        {
            if (newValue == true)
            {
                AB_PropertyModel boundPropertyModel = null;
                AB_BusinessObjectEntityBase sourceEntity = DataContext as AB_BusinessObjectEntityBase;
                if (ap_Binding != null && sourceEntity != null)
                {
                    try
                    {
                        boundPropertyModel = sourceEntity.am_GetPropertyModelObject(ap_Binding.Path.Path);
                    }
                    catch
                    {
                    }
                }

                if (ap_ShowErrorsInReadOnlyMode)
                {
                    if (boundPropertyModel != null && boundPropertyModel.ap_ErrorMessage != null)
                    {
                        // Tool tip shows more clearly (flows less than error message on primary field label.)
                        ap_ToolTip = new ToolTip();
                        ap_ToolTip.Opened += new RoutedEventHandler(ap_ToolTip_Opened);
                        ap_ToolTip.Closed += new RoutedEventHandler(ap_ToolTip_Closed);
                        ap_ToolTip.Style = ap_ToolTipStyle;
                        ap_ToolTip.Content = boundPropertyModel.ap_ErrorMessage.Text;
                        ap_ToolTip.PlacementTarget = (UIElement)Content;
                        ap_ToolTip.Placement = PlacementMode.Right;

                        ToolTipService.SetToolTip(this, ap_ToolTip);
                    }

                    // Unlike am_OnShowErrorsInReadOnlyModeChanged, this path checks ap_ErrorFlag
                    // before choosing the with-errors style.
                    if (ap_ErrorFlag)
                        am_SetReadOnlyWithErrorsStyle();
                    else
                        am_SetReadOnlyStyle();
                }
                else
                {
                    ToolTipService.SetToolTip(this, null);
                    ap_ToolTip = null;
                    if (boundPropertyModel != null)
                    {
                        boundPropertyModel.ap_ErrorMessage = null;
                    }
                    am_SetReadOnlyStyle();
                }
            }
            else
            {
                _SetErrorAndOrRequiredStyles();
            }
        }

        /// <summary>
        /// Sets the control style from its configurable key and the label style from a fixed key.
        /// Every am_Set*Style method follows this pattern, so overriding one changes only that
        /// state's look.
        /// </summary>
        protected virtual void am_SetRequiredStyle()
        {
            SetResourceReference(StyleProperty, ap_RequiredStyle);
            SetResourceReference(ap_LabelStyleProperty, "AB_LabelRequiredStyle");
        }

        protected virtual void am_SetRequiredInErrorStyle()
        {
            SetResourceReference(StyleProperty, ap_InErrorRequiredStyle);
            SetResourceReference(ap_LabelStyleProperty, "AB_LabelInErrorRequiredStyle");
        }

        protected virtual void am_SetInErrorStyle()
        {
            SetResourceReference(StyleProperty, ap_InErrorStyle);
            SetResourceReference(ap_LabelStyleProperty, "AB_LabelInErrorRequiredStyle");
        }

        protected virtual void am_SetReadOnlyStyle()
        {
            SetResourceReference(StyleProperty, ap_ReadOnlyStyle);
            SetResourceReference(ap_LabelStyleProperty, "AB_LabelReadOnlyStyle");
        }
        protected virtual void am_SetReadOnlyWithErrorsStyle()
        {
            SetResourceReference(StyleProperty, ap_ReadOnlyStyle);
            SetResourceReference(ap_LabelStyleProperty, "AB_LabelReadOnlyWithErrorsStyle");
        }

        /// <summary>
        /// This one also sets the tooltip style key, so the error tooltips later built from
        /// ap_ToolTipStyle pick up that resource.
        /// </summary>
        protected virtual void am_SetDefaultStyle()
        {
            SetResourceReference(StyleProperty, ap_DefaultStyle);
            SetResourceReference(ap_LabelStyleProperty, "AB_LabelDefaultStyle");
            SetResourceReference(ap_ToolTipStyleProperty, "AB_ValidationToolTipDefaultStyle");
        }

        /// <summary>
        /// Raises ae_ValueChanged only when there are subscribers, with empty event args; the base
        /// class never calls it itself.
        /// </summary>
        protected virtual void am_SignalValueChanged()
        {
            if (ae_ValueChanged != null) ae_ValueChanged(this, new EventArgs());
        }

        #endregion

        #region events
        public event EventHandler ae_ValueChanged;
        #endregion

        #region event handling

        /// <summary>
        /// Set by am_SetFocus when focusing fails and read once on Loaded to retry.
        /// </summary>
        protected bool ap_SetFocusOnLoaded;

        /// <summary>
        /// Holds the tooltip currently attached through ToolTipService. Each error pass replaces it
        /// with a new instance, and it is set to null when errors are cleared.
        /// </summary>
        protected ToolTip ap_ToolTip;

        /// <summary>
        /// Moves the tooltip to the Closed visual state, so a tooltip style that defines that state
        /// can react. It does nothing once the reference has been cleared.
        /// </summary>
        void ap_ToolTip_Closed(object sender, RoutedEventArgs e)
        {
            if (ap_ToolTip != null)
            {
                VisualStateManager.GoToState(ap_ToolTip, "Closed", true);
            }
        }
        /// <summary>
        /// Moves the tooltip to the Open visual state on opening, matching the Closed handler.
        /// </summary>
        void ap_ToolTip_Opened(object sender, RoutedEventArgs e)
        {
            if (ap_ToolTip != null)
            {
                VisualStateManager.GoToState(ap_ToolTip, "Open", true);
            }
        }
        #endregion
    }
}
