using OBMERA.Core.WPF.LogonBase;

namespace WPF.AcceleratorMain
{
    /// <summary>
    /// The logon window AppMain names in ap_WpfLogonType.
    /// The window, its fields and its style come from AB_LogonBase (OBMERA.Core.WPF.LogonBase).
    /// </summary>
    public class Logon : AB_LogonBase
    {
    }
}
