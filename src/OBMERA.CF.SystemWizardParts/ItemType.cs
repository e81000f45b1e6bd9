namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// What a view/key-map list item is (its callers: AB_ModuleRelatioinshipsWizardPart).
    /// </summary>
    public enum ItemType
    {
        View,
        KeyMap
    }
}
