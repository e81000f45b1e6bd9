// Stand-in for AxNLLib.AxDrabevik (the ActiveX host of the Drabevik 5250 terminal emulator, a Windows COM control that
// is not installed here): a plain WinForms control. It keeps the values set through SetValue and the settings, answers
// GetValue from them (an empty string for a value never set, as the control does for an unknown item). With no host
// session behind it nothing fires the terminal events; AxDrabevikEventMulticaster (src/AxNLLib) raises them through RaiseOn...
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
        public event EventHandler TitleChanged;
        public event EventHandler ViewChanged;
        public event EventHandler StatusChanged;
        public event EventHandler Sent;
        public event EventHandler Opened;
        public event EventHandler Closed;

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

        internal void RaiseOnConnectStateChanged(object sender, EventArgs e) { ConnectStateChanged?.Invoke(sender, e); }
        internal void RaiseOnTitleChanged(object sender, EventArgs e) { TitleChanged?.Invoke(sender, e); }
        internal void RaiseOnViewChanged(object sender, EventArgs e) { ViewChanged?.Invoke(sender, e); }
        internal void RaiseOnStatusChanged(object sender, EventArgs e) { StatusChanged?.Invoke(sender, e); }
        internal void RaiseOnFunctionKeyChanged(object sender, EventArgs e) { FunctionKeyChanged?.Invoke(sender, e); }
        internal void RaiseOnControlChanged(object sender, EventArgs e) { ControlChanged?.Invoke(sender, e); }
        internal void RaiseOnOnClick(object sender, EventArgs e) { OnClick?.Invoke(sender, e); }
        internal void RaiseOnSent(object sender, EventArgs e) { Sent?.Invoke(sender, e); }
        internal void RaiseOnReceived(object sender, EventArgs e) { Received?.Invoke(sender, e); }
        internal void RaiseOnRefreshed(object sender, EventArgs e) { Refreshed?.Invoke(sender, e); }
        internal void RaiseOnOpened(object sender, EventArgs e) { Opened?.Invoke(sender, e); }
        internal void RaiseOnClosed(object sender, EventArgs e) { Closed?.Invoke(sender, e); }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
