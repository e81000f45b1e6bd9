namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Turns an indicator image name into its image, as AB_ImageBindingConverter does.
    /// </summary>
    public class AB_IndicatorImageConverter : AB_ImageBindingConverter
    {
    }
}
