using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ShellIcons;
using OBMERA.Core.WPF.Base;

namespace OBMERA.Core.WPF.Base.DataPresentation.HtmlEditor
{
    /// <summary>
    /// This class essentially creates a fake pseudo-interop element for OBMERA and TinyMCE to interact with,
    /// in order to synchronize content edits that occur in the TinyMCE editor back to our CLR runtime. This class
    /// does not support using Event Management for individual content elements/sections in TinyMCE, nor does it
    /// directly handle TinyMCE's entire collection of events - it only handles key content update events
    /// (arbitrary other events *could* possibly be snooped, but there are core and major events that all Javascript editors
    /// like TinyMCE need to handle. I can't honestly think of other events one would need to snoop, because there are ActiveX client
    /// events (not events, commands though) and also there are context menu changes, image properties and attributes, etc...)
    /// 
    /// 
    /// *IMPORTANT* This class supports Document Access ONLY, not a public interface!
    /// To make modifications to those elements, you must use the more recent AB_InputControlWithLabel version of this class, which is
    /// an entire control that can be hooked up to XAML in OBMERA. IT does not have all of the features I could hope it would, but for
    /// our intents and purposes it is getting the job done.
    /// 
    /// The name of the C#-accessible Javascript class is: "JavascriptCallback"
    /// </summary>
    public class AB_HtmlEditorJavascriptObject : AB_JavascriptObject
    {
        public event System.ComponentModel.PropertyChangedEventHandler ae_HtmlEditorChanged;

        /// <summary>
        /// This deserialized representation of the HTML editor content is *the starting point to EVERTHING.* It's not sent
        /// to the property back in its serialized form: it's serialized to the client when it is sent back there. Therefore
        /// unserialization is a WPF/.Net responsibility when displaying it. On our server, or even the source control? Serialized!
        /// </summary>
        public String ap_HtmlTextareaContent
        {
            get
            {
                if (!this.ap_DocumentIsReady && _RequestedDefaultValue != null)
                    return _RequestedDefaultValue;
                else
                    return (_webBrowser.ObjectForScripting as AB_HtmlEditorJavascriptCallback)
                        .ap_HtmlTextareaContent;
            } // end'get'
        }

        public bool ap_IsReadOnly { get { return (_webBrowser.ObjectForScripting as AB_HtmlEditorJavascriptCallback).ap_IsReadOnly; } }

        private String _RequestedDefaultValue { get; set; }

        public override WebBrowser WebBrowser
        {
            get { return base.WebBrowser; }
            set
            {
                _webBrowser = value;
                if (value != null && (_webBrowser.ObjectForScripting == null || !(_webBrowser.ObjectForScripting is AB_HtmlEditorJavascriptCallback)))
                {
                    AB_HtmlEditorJavascriptCallback objectForScripting = new AB_HtmlEditorJavascriptCallback();
                    objectForScripting.PropertyChanged += _HtmlEditor_PropertyChanged;
                    _webBrowser.ObjectForScripting = objectForScripting;
                }
            }
        }

        public AB_HtmlEditorJavascriptObject(WebBrowser webBrowser) { this.WebBrowser = webBrowser; }
        public AB_HtmlEditorJavascriptObject(WebBrowser webBrowser, string type, params object[] args)
        {
            this.WebBrowser = webBrowser;
            am_ConstructObject(type, args);
        } // end'AB_HtmlEditorJavascriptObject(WebBrowser, string, params object[])'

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
            if (!this.ap_DocumentIsReady)
            {
                _RequestedDefaultValue = content;
                return;
            } // end't_RequestedDefaultValue is not null'
            else if (forceEditorUpdate || ap_HtmlTextareaContent != content)
            {
                this.WebBrowser.InvokeScript("SetContent", content);
            }
        } // end'SetContent(String)'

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

        private void _HtmlEditor_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            AB_HtmlEditorJavascriptCallback callback = sender as AB_HtmlEditorJavascriptCallback;

            switch (e.PropertyName)
            {
                case "ap_HtmlTextareaContent":
                    if (ae_HtmlEditorChanged != null)
                        ae_HtmlEditorChanged(this, new System.ComponentModel.PropertyChangedEventArgs(e.PropertyName));
                    break;
                case "ap_DocumentIsReady":
                    this.FireDocumentIsReadyEvent(new System.ComponentModel.PropertyChangedEventArgs(e.PropertyName));
                    if (this.ap_DocumentIsReady && _RequestedDefaultValue != null)
                    {
                        string pendingContent = _RequestedDefaultValue;
                        _RequestedDefaultValue = null;
                        this.SetContent(pendingContent, true);
                    }
                    break;
            } // end'switch (e.PropertyName)'
        } // end'_htmlEditor_PropertyChanged(object, PropertyChangedEventArgs)'

        #endregion // end'GUI Interaction Methods'

    } // end'AB_HtmlEditorJavascriptObject{}'
}
