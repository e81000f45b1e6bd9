using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;

namespace OBMERA.Core.WPF.Base.DataPresentation.HtmlEditor
{
    public class AB_HtmlSourceEditorJavascriptObject : AB_JavascriptObject
    {
        public event System.ComponentModel.PropertyChangedEventHandler ae_HtmlSourceEditorChanged;
        
        public event EventHandler ae_HtmlControlWasFocused;

        public event EventHandler ae_SaveRequested;

        public String ap_HtmlSourceContent
        {
            get
            {
                if (!this.ap_DocumentIsReady && _RequestedDefaultValue != null)
                    return _RequestedDefaultValue;
                else
                    return (_webBrowser.ObjectForScripting as AB_HtmlSourceEditorJavascriptCallback)
                        .ap_HtmlSourceContent;
            } // end'get'
        }

        public bool ap_IsReadOnly { get { return (_webBrowser.ObjectForScripting as AB_HtmlSourceEditorJavascriptCallback).ap_IsReadOnly; } }

        public Boolean IsInitialized { get; protected set; }

        private String _RequestedDefaultValue { get; set; }

        public override WebBrowser WebBrowser
        {
            get { return base.WebBrowser; }
            set
            {
                _webBrowser = value;
                if (value != null && (_webBrowser.ObjectForScripting == null || !(_webBrowser.ObjectForScripting is AB_HtmlSourceEditorJavascriptCallback)))
                {
                    AB_HtmlSourceEditorJavascriptCallback objectForScripting = new AB_HtmlSourceEditorJavascriptCallback();
                    objectForScripting.PropertyChanged += _HtmlSourceEditor_PropertyChanged;
                    objectForScripting.HtmlControlWasFocused += HtmlSourceEditor_HtmlControlWasFocused;
                    objectForScripting.SaveRequested += HtmlSourceEditor_SaveRequested;
                    _webBrowser.ObjectForScripting = objectForScripting;
                }
            }
        }

        private void HtmlSourceEditor_SaveRequested(object sender, EventArgs e)
        {
            ae_SaveRequested?.Invoke(this, EventArgs.Empty);
        }

        private void HtmlSourceEditor_HtmlControlWasFocused(object sender, EventArgs e)
        {
            ae_HtmlControlWasFocused?.Invoke(this, EventArgs.Empty);
        }

        public AB_HtmlSourceEditorJavascriptObject(WebBrowser webBrowser) { this.WebBrowser = webBrowser; }
        public AB_HtmlSourceEditorJavascriptObject(WebBrowser webBrowser, string type, params object[] args)
        {
            this.WebBrowser = webBrowser;
            am_ConstructObject(type, args);
        } // end'AB_HtmlSourceEditorJavascriptObject(WebBrowser, string, params object[])'

        /// <summary>
        /// Don't attempt to get the value from the editor with this method, because that action might be underway whenever this is called. Instead
        /// trigger an update via C# and also ensure that in that update, the value that was ACTUALLY UPDATED, is immediately synced into the editor.
        /// </summary>
        public void SyncContent()
        {
            if (this.ap_DocumentIsReady)
                this.WebBrowser.InvokeScript("ReportContentChange");
        }

        /// <summary>
        /// This function assumes that the string is auto-serialized outside (all content is serialized within this function too)
        /// so that it can be inserted into Javascript and then converted properly back into text. This should really be done by the
        /// interpreter but despite computers being arbitrarily smart by humans and computers themselves, we can't have it all. Computers
        /// doing what we want is akin to God doing our will, but we all know we will probably need more than we get.
        /// </summary>
        /// <param name="content">The content string to insert</param>
        /// <param name="forceEditorUpdate">Whether to overwrite what is in the editor or not</param>
        public void SetContent(string content, Boolean forceEditorUpdate = false)
        {
            content = content ?? String.Empty;

            // if the editor is not ready yet, we can't set the content or check what the current contents are, so just put it aside for setting later on in time.
            if (!this.ap_DocumentIsReady)
            {
                _RequestedDefaultValue = content;
                return;
            } // end't_RequestedDefaultValue is not null'
            // or only allow the content to be overwritten if the source is different and we're ordered to over-write it
            else if (forceEditorUpdate || ap_HtmlSourceContent != content)
            {
                // Otherwise, try to update the editor contents whenever they were not configured to be.
                this.WebBrowser.InvokeScript("SetContent", content);
            }
        } // end'SetContent'

        /// <summary>
        /// Updates the readonly state based on the current state of whatever control binds to our properties.
        /// </summary>
        /// <param name="isReadOnly"></param>
        public void SetReadonlyState(bool isReadOnly)
        {
            // Do nothing until the document has finished loading.
            if (!this.ap_DocumentIsReady) return;

            if (this.ap_IsReadOnly != isReadOnly)
            {
                if (isReadOnly)
                {
                    this.WebBrowser.InvokeScript("MakeEditorReadOnly");
                }
                else
                {
                    this.WebBrowser.InvokeScript("MakeEditorEditable");
                }
            }
        } // end'SetReadonlyState'

        #region GUI Interaction Methods

        private void _HtmlSourceEditor_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            AB_HtmlSourceEditorJavascriptCallback callback = sender as AB_HtmlSourceEditorJavascriptCallback;

            switch (e.PropertyName)
            {
                case "ap_HtmlSourceContent":
                    if (ae_HtmlSourceEditorChanged != null)
                        ae_HtmlSourceEditorChanged(this, new System.ComponentModel.PropertyChangedEventArgs(e.PropertyName));
                    break;
                case "ap_DocumentIsReady":
                    if (callback.ap_DocumentIsReady) _InitializeDocumentWhenReady();
                    this.FireDocumentIsReadyEvent(new System.ComponentModel.PropertyChangedEventArgs(e.PropertyName));
                    break;
            }
        }

        private void _InitializeDocumentWhenReady()
        {
            // Unless the document is finished loading, don't count this as a successful attempt to initialize it.
            // if called again before this sets to true...
            if (!this.ap_DocumentIsReady || this.IsInitialized)
                return;
            
            if (!string.IsNullOrWhiteSpace(_RequestedDefaultValue)) {
                this.SetContent(_RequestedDefaultValue);
                _RequestedDefaultValue = null; // Then forget about showing any requested content (if there is any?) to the user, because this is already initialized!
            }

            this.IsInitialized = true;
        } // end'_InitializeDocumentWhenReady()'

        #endregion // end'GUI Interaction Methods'

    } // end'AB_HtmlSourceEditorJavascriptObject{}'
}
