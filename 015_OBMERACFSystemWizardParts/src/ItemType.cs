namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Written for this build from its callers (AB_ModuleRelatioinshipsWizardPart): what a view/key-map list item is.
    /// </summary>
    public enum ItemType
    {
        View,
        KeyMap
    }
}
