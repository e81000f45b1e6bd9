namespace OBMERA.CF.WPF.AcceleratorCustomField
{
    // The themes App.am_OnThemeChanged switches on by name (the IDs of AB_ThemeModel).
    public enum eTheme
    {
        OBMERA_GRAPHITE,
        OBMERA_SOFTBLUE,
        OBMERA_SOFTGREEN,
        OBMERA_BLACK
    }
}
