/*
 * Mutable property bag with no logic; every member is a public auto-property that callers set and
 * read directly.
 */
namespace OBMERA.Core.WPF.Drabevik.Contracts
{

    public class AB_SendKeyAdditionalArguments
    {
        public string ap_Application { get; set; }
        /// <summary>
        /// These four nullable ints default to null, so an unset value can be told apart from zero.
        /// </summary>
        public int? ap_PSRow { get; set; }
        public int? ap_PSColumn { get; set; }
        public int? ap_PSWidth { get; set; }
        public int? ap_PSHeight { get; set; }
        /// <summary>
        /// A plain bool, so it reads false unless set.
        /// </summary>
        public bool ap_SameScreen { get; set; }
        public string ap_NavigationResultScreen { get; set; }
        public string ap_SendKeyError { get; set; }
    }
}
