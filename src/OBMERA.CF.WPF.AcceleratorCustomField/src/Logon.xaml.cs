using OBMERA.Core.WPF.LogonBase;

namespace OBMERA.CF.WPF.AcceleratorCustomField
{
    /// <summary>
    /// Interaction logic for Logon.xaml.
    /// </summary>
    public partial class Logon : AB_LogonBase
    {
        public Logon()
        {
            InitializeComponent();
        }
    }
}
