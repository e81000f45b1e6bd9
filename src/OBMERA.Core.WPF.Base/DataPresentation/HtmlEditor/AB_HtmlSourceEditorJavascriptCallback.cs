using System;
using System.Runtime.InteropServices;
using OBMERA.Core.WPF.Base;

namespace OBMERA.Core.WPF.Base.DataPresentation.HtmlEditor
{
    /// <summary>
    /// Real-time C#-to-Javascript pipeline update assignments for Monaco HTML source editor
    /// </summary>
    [ComVisible(true)] // Indispensable!
    public class AB_HtmlSourceEditorJavascriptCallback : AB_JavascriptCallback
    {
        public event EventHandler HtmlControlWasFocused;
        public event EventHandler SaveRequested;

        private string _htmlSourceContent;
        public string ap_HtmlSourceContent
        {
            get { return _htmlSourceContent; }
            private set
            {
                _htmlSourceContent = value;
                NotifyPropertyChanged("ap_HtmlSourceContent");
            }
        }

        public bool ap_IsReadOnly
        {
            get { return _isReadOnly; }
            private set
            {
                _isReadOnly = value;
                NotifyPropertyChanged("ap_IsReadOnly");
            }
        }

        private bool _isReadOnly = false;

        /// <summary>
        /// Must be accessible from outside of C# land, so that on every change inside of the HTML textarea, a report on the new content can be made
        /// from Javascript to C#.
        /// </summary>
        /// <param name="contentText"></param>
        public void ReportContentChange(String contentText)
        {
            if (ap_HtmlSourceContent != contentText)
                ap_HtmlSourceContent = contentText;
        }

        public void ReportReadOnlyState(bool readOnly)
        {
            if (ap_IsReadOnly != readOnly)
                ap_IsReadOnly = readOnly;
        }

        public void ReportIsFocused()
        {
            HtmlControlWasFocused?.Invoke(this, EventArgs.Empty);
        }

        public void ReportSaveRequested()
        {
            SaveRequested?.Invoke(this, EventArgs.Empty);
        }
    } // end'AB_HtmlSourceEditorJavascriptCallback{}'
}
