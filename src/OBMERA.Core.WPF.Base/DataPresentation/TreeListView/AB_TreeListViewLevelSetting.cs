using System;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.WPF.Base.DataPresentation.TreeListView
{
    /// <summary>
    /// One level of an AB_TreeListView: the module and detail of its records, its image, and the transform that turns the
    /// records of the level into tree nodes.
    /// </summary>
    public class AB_TreeListViewLevelSetting
    {
        public int ap_Level { get; set; }
        public AB_ModuleEntity ap_ModuleEntity { get; set; }
        public Type ap_DetailType { get; set; }
        public ImageSource ap_ImageSource { get; set; }
        public AB_TreeListView.ad_TreeListDataTransform ap_DataTransform { get; set; }
        public bool ap_HideExpander { get; set; }
    }
}
