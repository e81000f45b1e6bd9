namespace OBMERA.CF.PureTextCodeGenerator.CodeProvider
{
    /// <summary>
    /// The generation a step belongs to; its name is the step's generation type.
    /// </summary>
    public enum ENU_StepRole
    {
        NORSAVAN
    }
}
