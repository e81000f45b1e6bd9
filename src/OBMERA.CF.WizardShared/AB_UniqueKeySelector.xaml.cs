/*
 * Code-behind for a user control that holds the generation module whose unique key is being
 * chosen, exposed as ap_Module. Setting ap_Module raises PropertyChanged, so anything bound to it
 * refreshes.
 */
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace OBMERA.CF.WizardShared
{
    /// <summary>
    /// Interaction logic for AB_UniqueKeySelector.xaml
    /// </summary>
    public partial class AB_UniqueKeySelector : UserControl, INotifyPropertyChanged
    {
        #region Fields

        private AB_GenerationModuleEntity _Module;
        public AB_GenerationModuleEntity ap_Module
        {
            get { return _Module; }
            set
            {
                // Compares references, so assigning the same module again raises no event.
                if (_Module != value)
                {
                    _Module = value;
                    _NotifyPropertyChanged("ap_Module");
                }
            }
        }

        #endregion
        #region Public Methods

        public AB_UniqueKeySelector()
        {
            this.InitializeComponent();
        }

        #endregion 

        #region INotifyPropertyChanged Implementation...

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; the name passed must match the property name
        /// for bindings to pick up the change.
        /// </summary>
        private void _NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }        
        #endregion
    }
}
