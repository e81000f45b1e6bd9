namespace OBMERA.Core.WPF.LogonBase
{
    /// <summary>
    /// The tab the logon window opens on: the connect tab (the default, also used for a standard start and for a logon
    /// shown again after a language change or a log-out) or the options tab.
    /// </summary>
    public enum AB_LogonStartUpTabOption
    {
        ConnectTab = 0,
        Default = ConnectTab,
        Standard = ConnectTab,
        Logon = ConnectTab,
        OptionsTab = 1
    }
}
