namespace OBMERA.Core.NORSAVAN.Encryption
{
    /// <summary>
    /// Specifies encryption type.
    /// </summary>
    public enum AB_EncryptionType
    {
        TripleDES,
        Random,
    }
}
