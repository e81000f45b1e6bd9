namespace NORSAVAN.BusinessObjects.Security
{
    /// <summary>
    /// The levels of the framework authorization (FWFA) tree: a *ALL record sits one level above the records it covers.
    /// </summary>
    public enum SecurityAccessLevelEnum
    {
        WildCard = 1,
        System = 2,
        ApplicationWildCard = 3,
        Application = 4,
        ModuleWildCard = 5,
        Module = 6,
        CommandWildCard = 7,
        Command = 8
    }
}
