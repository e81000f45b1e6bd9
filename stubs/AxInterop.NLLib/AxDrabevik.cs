// Stand-in for AxNLLib.AxDrabevik (the ActiveX host of the Drabevik 5250 terminal emulator, a Windows COM control that
// is not installed here): a plain WinForms control. It keeps the values set through SetValue and the settings, answers
// GetValue from them (an empty string for a value never set, as the control does for an unknown item), and raises no
// terminal events since there is no host session behind it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxNLLib
{
    public class AxDrabevik : Control, ISupportInitialize
    {
        private readonly Dictionary<string, string> _Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public event EventHandler ConnectStateChanged;
        public event EventHandler FunctionKeyChanged;
        public event EventHandler ControlChanged;
        public event EventHandler OnClick;
        public event EventHandler Received;
        public event EventHandler Refreshed;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        public string SettingsFile { get; set; }

        public int HideToolbars { get; set; }

        public int TimeOut { get; set; }

        public string GetValue(string strItem)
        {
            string value;
            return _Values.TryGetValue(strItem, out value) ? value : string.Empty;
        }

        public void SetValue(string strItem, string strValue)
        {
            _Values[strItem] = strValue;
        }

        /// <summary>
        /// Macros run inside the emulator's host session; without one there is nothing to run.
        /// </summary>
        public void RunMacro(string strMacro)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
