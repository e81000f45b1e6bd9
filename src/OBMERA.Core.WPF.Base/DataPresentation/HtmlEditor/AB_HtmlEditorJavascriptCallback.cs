using System;
using System.Runtime.InteropServices;
using OBMERA.Core.WPF.Base;

namespace OBMERA.Core.WPF.Base.DataPresentation.HtmlEditor
{
    /// <summary>
    /// Real-time C#-to-Javascript pipeline update assignments for TinyMCE HTML editor
    /// </summary>
    [ComVisible(true)] // Indispensable!
    public class AB_HtmlEditorJavascriptCallback : AB_JavascriptCallback
    {
        private String _htmlTextareaContent;
        public String ap_HtmlTextareaContent
        {
            get { return _htmlTextareaContent; }
            private set
            {
                _htmlTextareaContent = value;
                NotifyPropertyChanged("ap_HtmlTextareaContent");
            }
        }

        private bool _isReadOnly = false;
        public bool ap_IsReadOnly
        {
            get { return _isReadOnly; }
            private set
            {
                _isReadOnly = value;
                NotifyPropertyChanged("ap_IsReadOnly");
            }
        }
        
        /// <summary>
        /// Must be accessible from outside of C# land, so that on every change inside of the HTML textarea, a report on the new content can be made
        /// from Javascript to C#.
        /// </summary>
        /// <param name="contentText"></param>
        public void ReportContentChange(String contentText)
        {
            if (ap_HtmlTextareaContent != contentText)
                ap_HtmlTextareaContent = contentText;
        }

        public void ReportReadOnlyState(bool readOnly)
        {
            if (ap_IsReadOnly != readOnly)
                ap_IsReadOnly = readOnly;
        }
    } // end'AB_HtmlEditorJavascriptCallback{}'
}
