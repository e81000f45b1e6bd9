using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Input;
using System.Windows.Markup;
using SR = OBMERA.Core.SharedResources;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ShellIcons;
using OBMERA.Core.WPF.Base;

namespace OBMERA.Core.WPF.Base.DataPresentation.HtmlEditor
{
    public partial class AB_HtmlEditor : AB_InputControlWithLabel, INotifyPropertyChanged
    {
        /// <summary>
        /// This event is fired whenever the HtmlEditor decides to send data back from an external source editor via CTRL-S or in response to a save menu item being clicked. This helps to avoid
        /// getting stuck inside a source editor when pressing CTRL-S if no corresponding save has already occurred.
        /// </summary>
        public event EventHandler ae_SaveRequested;

        /*-------------------------------------------------------------------
         * Constructors 
         *-----------------------------------------------------------------*/
        public AB_HtmlEditor()
        {
            InitializeComponent();
            _RegisterAccessKeyEvent();
            _SetDefaultStyles();
            EditorMode = AB_HtmlEditorMode.Source;
            _LoadControls();
        } // end'AB_HtmlEditor()' default constructor

        /// <summary>
        /// Ensures that all used styles on this control are properly instantiated, even if values were not provided
        /// in the XAML for each respective property.
        /// </summary>
        private void _SetDefaultStyles()
        {
            ap_DefaultStyle = ap_DefaultStyle ?? "AB_HtmlEditorDefaultStyle";
            ap_InErrorStyle = ap_InErrorStyle ?? "AB_HtmlEditorInErrorStyle";
            ap_ReadOnlyStyle = ap_ReadOnlyStyle ?? "AB_HtmlEditorReadOnlyStyle";
            ap_RequiredStyle = ap_RequiredStyle ?? "AB_HtmlEditorRequiredStyle";
            ap_InErrorRequiredStyle = ap_InErrorRequiredStyle ?? "AB_HtmlEditorInErrorRequiredStyle";
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Allow the panel that holds the label and this control to fill the whole space that it is in...
            var orientationStackPanel = this.Template.FindName("PART_OrientationStackPanel", this);
            if (orientationStackPanel != null && orientationStackPanel is Panel)
                (orientationStackPanel as Panel).VerticalAlignment = VerticalAlignment.Stretch;

            // Allow the panel content holders to fill as much space as they are allowed.
            var inputControlContent = this.Template.FindName("PART_InputControlContent", this);
            if (inputControlContent != null && inputControlContent is ContentPresenter)
                (inputControlContent as ContentPresenter).VerticalAlignment = VerticalAlignment.Stretch;

           
        }

        private void _LoadControls()
        {
            _LoadTinyMCEControl();
            _LoadMonacoControl();
        }

        //----------------------------------- Normal AB_HtmlEditor Methods ---------------------------

        public void SetEditorContent(string content, bool forceEditorUpdate = false)
        {
            if (_HtmlEditorJavascriptInteropObject != null) _HtmlEditorJavascriptInteropObject.SetContent(content, forceEditorUpdate);
            if (_HtmlSourceEditorJavascriptInteropObject != null) _HtmlSourceEditorJavascriptInteropObject.SetContent(content, forceEditorUpdate);
        }

        private void _LoadTinyMCEControl()
        {
            try
            {
                // Get the location of the Javascript file that contains all of the initialization logic, and sets up any objects or properties necessary to negotiate
                // communication between the environment and the HTML editor itself.
                string requestedHtmlEditorPath = AB_DataPropertyController.ap_HtmlEditorUrl;
                if (!string.IsNullOrWhiteSpace(requestedHtmlEditorPath) && IsReadOnly) requestedHtmlEditorPath += "?readonly=1";
                if (requestedHtmlEditorPath == null) // If somehow the path could not be found, then the control should not have loaded.
                {
                    throw new ArgumentNullException("HtmlEditorPath",
                        "This AB_HtmlEditor control could not retrieve the path to its source code and cannot finish loading itself.");
                }

                // Create a pseudo-ActiveX control to exist as the browser's rendered ActiveX content when it tries to load itself. Once this object is accessible to the embedded
                // HTML editor, the object can work with the data actually contained in this control to alter its state and contents.
                AB_HtmlEditorJavascriptObject htmlEditorObj =
                    new AB_HtmlEditorJavascriptObject(tinyMCEEditorBrowser);

                // Handle changes to the HTML editor in C#-space...
                htmlEditorObj.ae_HtmlEditorChanged += _HtmlEditorChangedHandler;
                htmlEditorObj.ae_DocumentIsReady += _HtmlEditorReadyHandler;
                _HtmlEditorJavascriptInteropObject = htmlEditorObj;

                // Handle HTML editor states...
                tinyMCEEditorBrowser.LostFocus += _HtmlEditorLostFocusHandler;

                // Try to actually load the external HTML editor using the provided URL path...
                tinyMCEEditorBrowser.Navigate(requestedHtmlEditorPath);
                tinyMCEEditorBrowser.Navigating += _PreventFurtherBrowserNavigationHandler;

                // Import any additional style sheets necessary to format components inside the editor...
                foreach (string importableCSSPath in AB_DataPropertyController.ap_HtmlEditorImportableCSSPaths)
                    LoadCSSIntoEditor(importableCSSPath);

                // Add some image host names that indicate where the HTML editor is allowed to look for images.
                foreach (string imageHost in AB_DataPropertyController.ap_HtmlEditorImageToolsHosts)
                    AddImageToolsHostToEditor(imageHost);

                this.HorizontalContentAlignment = HorizontalAlignment.Stretch;
                this.VerticalContentAlignment = VerticalAlignment.Stretch;
            }
            catch (ArgumentNullException e)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog("AB_HtmlEditor", AB_LogLevel.Error,
                    "_LoadControl", e.ToString(), MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Adds a URL (not used as a local path) as a style sheet for rendering purposes, within the HTML editor
        /// the the import CSS text below.
        /// </summary>
        /// <param name="pathToCSS"></param>
        public void LoadCSSIntoEditor(string pathToCSS)
        {
            if (_HtmlEditorJavascriptInteropObject != null) _HtmlEditorJavascriptInteropObject.LoadCSSFromPath(pathToCSS);
        }

        /// <summary>
        /// Adds a host name that defines which hosts are valid for image sources to be loaded from, in the HTML editor.
        /// </summary>
        /// <param name="hostname"></param>
        public void AddImageToolsHostToEditor(string hostname)
        {
            if (_HtmlEditorJavascriptInteropObject != null) _HtmlEditorJavascriptInteropObject.AddImageToolsHost(hostname);
        }

        #region HtmlEditorJavascriptObject Methods

        private void _HtmlEditorChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // Ignore HTML editor content changes if we're not inside the HTML editor.
            if (EditorMode != AB_HtmlEditorMode.Design) return;

            // We will trigger a change to the setting we are actually supposed to control. Because we need to know
            // when it changes, we need be able to tell the difference between when our code set it and when the user changed it (because INotifyPropertyChanged is
            // not set up on purpose to know the difference.)
            AB_HtmlEditorJavascriptObject htmlEditorObj = sender as AB_HtmlEditorJavascriptObject;

            // *IMPORTANT* We do not want to update ourselves if the one who said they were changed, was us. Only update ourselves in such a way that updates a bound
            // data source, *IF THE INSERTION OF THE FOLLOWING CONTENT WAS THE RESULT OF AN HTML EDITOR UPDATE TO THE TEXTAREA.* If no, then ignore it because it's triggered
            // *by our coding* and we should discard the change. If the change is from UI, THEN WE DO WANT TO UPDATE. 
            if (e.PropertyName == "ap_HtmlTextareaContent" && htmlEditorObj != null && htmlEditorObj.ap_HtmlTextareaContent != this.ap_Value)
            {
                this.ap_Value = htmlEditorObj.ap_HtmlTextareaContent;
            } // end'if (e.PropertyName == "ap_HtmlTextareaContent" && htmlEditorObj != null)'
        } // end'HtmlEditorObj_ae_HtmlEditorChanged'

        private void _HtmlEditorReadyHandler(object sender, PropertyChangedEventArgs e)
        {
            this.SyncHtmlEditorsWithDataContext();
        } // end'HtmlEditorObj_ae_DocumentIsReady'
        #endregion

        private void _LoadMonacoControl()
        {
            try
            {
                // The located path that this control needs is that of the Monaco source editor, chosen for its monospaced font,
                // syntax coloring capability, and other functional offerings.
                string requestedHtmlEditorPath = AB_DataPropertyController.ap_HtmlSourceEditorUrl;
                if (!string.IsNullOrWhiteSpace(requestedHtmlEditorPath) && IsReadOnly) requestedHtmlEditorPath += "?readonly=1";
                if (requestedHtmlEditorPath == null) // If somehow the path could not be found, then the control should not have loaded.
                {
                    throw new ArgumentNullException("HtmlEditorPath",
                        "This AB_HtmlEditor control could not retrieve the path to its source editor's code file and cannot finish loading itself.");
                }

                AB_HtmlSourceEditorJavascriptObject htmlEditorObj =
                    new AB_HtmlSourceEditorJavascriptObject(monacoEditorBrowser);

                // Handle changes to the source editor in C#-space...
                htmlEditorObj.ae_HtmlSourceEditorChanged += _HtmlSourceEditorChangedHandler;
                htmlEditorObj.ae_HtmlControlWasFocused += HtmlEditorObj_ae_HtmlControlWasFocused;
                htmlEditorObj.ae_SaveRequested += HtmlEditorObj_ae_SaveRequested;
                htmlEditorObj.ae_DocumentIsReady += _HtmlEditorReadyHandler;
                _HtmlSourceEditorJavascriptInteropObject = htmlEditorObj;

                // Try to actually load the external source editor using the provided URL path...
                monacoEditorBrowser.Navigate(requestedHtmlEditorPath);
                monacoEditorBrowser.Navigating += _PreventFurtherBrowserNavigationHandler;

                this.HorizontalContentAlignment = HorizontalAlignment.Stretch;
                this.VerticalContentAlignment = System.Windows.VerticalAlignment.Stretch;
            }
            catch (ArgumentNullException e)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog("AB_HtmlEditor", AB_LogLevel.Error, "_LoadMonacoControl",
                    e.ToString(), MethodBase.GetCurrentMethod());
            }
        } // end'_LoadMonacoControl()'

        private void HtmlEditorObj_ae_SaveRequested(object sender, EventArgs e)
        {
            ae_SaveRequested?.Invoke(this, EventArgs.Empty);
        }

        private void HtmlEditorObj_ae_HtmlControlWasFocused(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(() => this.Focus());
        }

        private void _HtmlSourceEditorChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // Ignore source editor content changes if we're not inside the source editor.
            if (EditorMode != AB_HtmlEditorMode.Source && EditorMode != AB_HtmlEditorMode.SourceOnly) return;

            // We will trigger a change to the setting we are actually supposed to control. Because we need to know
            // when it changes, we need be able to tell the difference between when our code set it and when the user changed it (because INotifyPropertyChanged is
            // not set up on purpose to know the difference.)
            AB_HtmlSourceEditorJavascriptObject htmlEditorObj = sender as AB_HtmlSourceEditorJavascriptObject;

            // *IMPORTANT* We do not want to update ourselves if the one who said they were changed, was us. Only update ourselves in such a way that updates a bound
            // data source, *IF THE INSERTION OF THE FOLLOWING CONTENT WAS THE RESULT OF AN HTML EDITOR UPDATE TO THE TEXTAREA.* If no, then ignore it because it's triggered
            // *by our coding* and we should discard the change. If the change is from UI, THEN WE DO WANT TO UPDATE. 
            if (e.PropertyName == "ap_HtmlSourceContent" && htmlEditorObj != null && htmlEditorObj.ap_HtmlSourceContent != this.ap_Value)
            {
                string content = String.IsNullOrWhiteSpace(htmlEditorObj.ap_HtmlSourceContent) ? null : htmlEditorObj.ap_HtmlSourceContent;
                this.ap_Value = content;
            } // end'if (e.PropertyName == "ap_HtmlSourceContent" && htmlEditorObj != null)'
        } // end'_HtmlSourceEditorChangedHandler'

        #region AB_InputControlHandler Methods

        protected void SyncHtmlEditorsWithDataContext()
        {
            // Do nothing until the document has finished loading.
            if (!ap_DocumentIsReady) return;

            // Update readonly state here.
            _ApplyReadonlyStateToHtmlEditors(this.IsReadOnly);
        }

        private void _ApplyReadonlyStateToHtmlEditors(bool? isReadOnly = null)
        {
            if (!isReadOnly.HasValue) isReadOnly = this.IsReadOnly;

            // Whenever the readonly state gets updated, all html editors need to have their editability set.
            if (_HtmlEditorJavascriptInteropObject != null) _HtmlEditorJavascriptInteropObject.SetReadonlyState(isReadOnly.Value);
            if (_HtmlSourceEditorJavascriptInteropObject != null) _HtmlSourceEditorJavascriptInteropObject.SetReadonlyState(isReadOnly.Value);
        }

        /// <summary>
        /// Whenever user interactions with the control concludes (lost focus), send the current value in the control back into the value on the server.
        /// There was an Binding.AfterUpdateEvent option but it doesn't seem to be available anymore. 
        /// </summary>
        protected override void am_OnInputControlLostFocus()
        {
            base.am_OnInputControlLostFocus();

            RequestContentUpdate();
        } // end'am_OnInputControlLostFocus()'

        protected override void am_OnDataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e,
            AB_PropertyModel boundPropertyModel)
        {
            base.am_OnDataContextChanged(sender, e, boundPropertyModel);

            this.SyncHtmlEditorsWithDataContext();
        } // end'am_OnDataContextChanged(object, DependencyPropertyChangedEventArgs, AB_PropertyModel)'

        protected override void am_OnIsReadOnlyPropertyChanged(bool? oldValue, bool? newValue)
        {
            base.am_OnIsReadOnlyPropertyChanged(oldValue, newValue);

            this.SyncHtmlEditorsWithDataContext();
        }
        #endregion // end'AB_InputControlHandler Methods'

        /// <summary>
        /// Forces the content update to processes depending on the current editor mode, by serializing and requesting that
        /// a binding source does the same, to extract the currently edited content from the editor.
        /// </summary>
        public void RequestContentUpdate()
        {
            if (_HtmlEditorJavascriptInteropObject != null && this.InDesignMode)
            {
                // Get the content from the iframe, to send back.
                _HtmlEditorJavascriptInteropObject.SyncContent();
            }
            else if (_HtmlSourceEditorJavascriptInteropObject != null && this.InSourceMode)
            {
                _HtmlSourceEditorJavascriptInteropObject.SyncContent();
            }
            else
            {
                // Technically there is no C# path that causes this else-branch to be true, but the idea is that
                // if there is no control to fetch the content from. Whatever content that is being displayed should just be
                // updated into the bound element, if there is one.
                am_SignalValueChanged();
            }
        }

        /*---------------------------------------------------------
         * Editor Mode Switching Implementations
         *---------------------------------------------------------*/

        private void OnClick_miDesign(object sender, RoutedEventArgs e)
        {
            // Already in this mode... nothing to do...
            if (this.EditorMode == AB_HtmlEditorMode.Design) return;

            if (!InDesignMode) // Don't synchronize the contents if we're staying in the same mode.
            {
                SetEditorContent(this.ap_Value); // on switch from source, display the source in the HTML editor.
                EditorMode = AB_HtmlEditorMode.Design;
            }
        }

        private void OnClick_miSource(object sender, RoutedEventArgs e)
        {
            // Already in this mode... nothing to do...
            if (this.EditorMode == AB_HtmlEditorMode.Source || this.EditorMode == AB_HtmlEditorMode.SourceOnly) return;

            if (!InSourceMode) // Don't synchronize the contents if we're staying in the same mode.
            {
                // On switch from HtmlEditor to source editor, the HTML editor's content is what is sent presented.
                // No Javascript call to SetEditorContent is required.
                RequestContentUpdate();
                EditorMode = AB_HtmlEditorMode.Source;
            }
        }

        /// <summary>
        /// Allows this control to be bound to and interact with the XAML fabric defined for BOSs in OBMERA.
        /// </summary>
        public static readonly DependencyProperty ap_ValueProperty =
                    DependencyProperty.Register("ap_Value", typeof(string), typeof(AB_HtmlEditor),
                        new PropertyMetadata(null, _ap_ValueDependencyPropertyChangedHandler));

        /// <summary>
        /// More control over the content value updating schedule, because DependencyPropertyChanged callbacks are NOT OPTIONAL.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void _ap_ValueDependencyPropertyChangedHandler(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            AB_HtmlEditor htmlEditor = sender as AB_HtmlEditor;
            if (htmlEditor == null) return;

            string newValue = e.NewValue as string;
            htmlEditor.SetEditorContent(newValue);
        } // end'_ap_ValueDependencyPropertyChangedHandler(DependencyObject, DependencyPropertyChangedEventArgs)'

        private AB_HtmlEditorMode _EditorMode;

        public event PropertyChangedEventHandler PropertyChanged;

        private AB_HtmlEditorJavascriptObject _HtmlEditorJavascriptInteropObject;

        private AB_HtmlSourceEditorJavascriptObject _HtmlSourceEditorJavascriptInteropObject;

        /// <summary>
        /// Like with most WPF text input controls, this property has to be in sync whenever changes happen to content. It does not apply (AFAIK)
        /// to all controls, just text input ones.
        /// </summary>
        public string ap_Value
        {
            get { return (string)GetValue(ap_ValueProperty); }
            set
            {
                bool notifyChange = this.ap_Value != value;

                SetValue(ap_ValueProperty, value);

                if (notifyChange)
                    am_SignalValueChanged();
            }
        }

        /// <summary>
        /// Proves that the JS editor, or the requested element on the JS editor side are ready to receive format commands and other content-read commands.
        /// </summary>
        public bool ap_DocumentIsReady
        {
            get { return _HtmlEditorJavascriptInteropObject != null && _HtmlEditorJavascriptInteropObject.ap_DocumentIsReady; }
        }

        public bool InDesignMode
        {
            get { return this.EditorMode == AB_HtmlEditorMode.Design; }
        }

        public bool InSourceMode
        {
            get { return this.EditorMode == AB_HtmlEditorMode.Source || this.InSourceOnlyMode; }
        }

        public bool InSourceOnlyMode { get { return this.EditorMode == AB_HtmlEditorMode.SourceOnly; } }

        public bool InPreviewMode
        {
            get { return this.EditorMode == AB_HtmlEditorMode.Preview; }
        }

        public AB_HtmlEditorMode EditorMode
        {
            get { return _EditorMode; }
            set {
                _EditorMode = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("EditorMode"));

                    // All derived properties from EditorMode that can be set as a result should fire here too...
                    PropertyChanged(this, new PropertyChangedEventArgs("InDesignMode"));
                    PropertyChanged(this, new PropertyChangedEventArgs("InSourceMode"));
                    PropertyChanged(this, new PropertyChangedEventArgs("InSourceOnlyMode"));
                    PropertyChanged(this, new PropertyChangedEventArgs("InPreviewMode"));
                }
            }
        }

        private void htmlEditorBodySource_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox t = sender as TextBox;
            if (t == null) return;

            // This is the newest version of the value that we will insert into the actual binding destination.
            string newValue = t.Text;
            if (String.IsNullOrWhiteSpace(newValue)) newValue = null;

            this.ap_Value = newValue;
        } // end'htmlEditorBodySource_TextChanged()'

        #region AB_HtmlEditor Event Handlers

        private void _HtmlEditorLostFocusHandler(object sender, RoutedEventArgs e)
        {
            RequestContentUpdate();
        }

        /// <summary>
        /// Prevents the browser from navigating anywhere, after initially navigating to its home page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _PreventFurtherBrowserNavigationHandler(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            e.Cancel = true;
        }
        #endregion // end'AB_HtmlEditor Event Handlers'

        /*-------------------------------------------------------------------
         * Styling
         *-----------------------------------------------------------------*/
        protected override void am_SetDefaultStyle()
        {
            base.am_SetDefaultStyle();
            SetResourceReference(ap_InputControlStyleProperty, ap_DefaultStyle);
        }

        protected override void am_SetInErrorStyle()
        {
            base.am_SetInErrorStyle();
            SetResourceReference(ap_InputControlStyleProperty, ap_InErrorStyle);
        }

        protected override void am_SetRequiredInErrorStyle()
        {
            base.am_SetRequiredInErrorStyle();
            SetResourceReference(ap_InputControlStyleProperty, ap_InErrorRequiredStyle);
        }

        protected override void am_SetReadOnlyStyle()
        {
            base.am_SetReadOnlyStyle();
            SetResourceReference(ap_InputControlStyleProperty, ap_ReadOnlyStyle);
        }

        protected override void am_SetRequiredStyle()
        {
            base.am_SetRequiredStyle();
            SetResourceReference(ap_InputControlStyleProperty, ap_RequiredStyle);
        }
		
		
		//----------------------------------- Access Key Event ---------------------------
		private static bool _AccessKeyEventRegistered;

		private static void _RegisterAccessKeyEvent()
		{
			if (_AccessKeyEventRegistered) return;
			_AccessKeyEventRegistered = true;
			EventManager.RegisterClassHandler(typeof(UIElement), AccessKeyManager.AccessKeyPressedEvent, new AccessKeyPressedEventHandler(OnAccessKeyPressed));
		}

		private static void OnAccessKeyPressed(object sender, AccessKeyPressedEventArgs e)
		{
			if (!e.Handled && e.Scope == null && !((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt))
			{
				e.Target = null;
				e.Handled = true;
			}
		}

        private void tinyMCEEditorBrowser_GotFocus(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("TinyMCEEditor - Got Focus");
        }

        private void monacoEditorBrowser_GotFocus(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("MonacoEditor - Got Focus");
        }
    }
}
