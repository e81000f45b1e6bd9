using OBMERA.CF.Generator.Core;

namespace OBMERA.CF.PureTextCodeGenerator
{
    /// <summary>
    /// Class stores static instances of generation data classes.
    /// </summary>
    public static class AB_GenerationDataHolder
    {
        /// <summary>
        /// Gets the AB_GenerationData.
        /// </summary>
        public static AB_GenerationData ap_GenerationData { get; set; }
    }
}
