/*
 * Describes a Bootstrap grid layout for a module list, with an optional column count per
 * breakpoint and an image flag. am_ColumnClass turns the column counts into grid class names, and
 * the type is marked obsolete.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.Base.Models.NavigatorControls
{
    [Obsolete("Not currently used; see AB_BootstrapHtmlHelpers.am_RenderBootstrapSitemapFooter instead")]
    public class AB_BootstrapSiteMapNavigator : AB_NavigatorBase
    {
        /// <summary>
        /// Every value divides 12 evenly, so am_ColumnClass gets a whole column span for each of
        /// them.
        /// </summary>
        public enum Columns
        {
            ONE = 1,
            TWO = 2,
            THREE = 3,
            FOUR = 4,
            SIX = 6,
            TWELVE = 12
        }


        public Columns? ap_NumColumnsXS
        {
            get;
            set;
        }

        public Columns? ap_NumColumnsSM
        {
            get;
            set;
        }

        public Columns? ap_NumColumnsMD
        {
            get;
            set;
        }

        public Columns? ap_NumColumnsLG
        {
            get;
            set;
        }

        public bool ap_ShowItemImages
        {
            get;
            set;
        }

        public AB_BootstrapSiteMapNavigator(IEnumerable<AB_ModuleEntity> moduleList)
        {
            this.ap_ModuleList = moduleList;

            // set defaults
            // breakpoints are for extra small (xs), small (sm), medium (md), large (lg)
            ap_NumColumnsXS = null;
            ap_NumColumnsSM = Columns.TWO;
            ap_NumColumnsMD = Columns.FOUR;
            ap_NumColumnsLG = null; // inherits 'medium' setting
            ap_ShowItemImages = true;
        }

        /// <summary>
        /// Each breakpoint with a count adds col-{size}-{12 / count}. With the defaults of sm TWO
        /// and md FOUR, the result is "col-sm-6 col-md-3"; with no counts set, it is an empty
        /// string.
        /// </summary>
        public string am_ColumnClass()
        {
            List<string> columnClassifier = new List<string>();
            if (ap_NumColumnsXS.HasValue) columnClassifier.Add("col-xs-" + (12 / (int)ap_NumColumnsXS.Value));
            if (ap_NumColumnsSM.HasValue) columnClassifier.Add("col-sm-" + (12 / (int)ap_NumColumnsSM.Value));
            if (ap_NumColumnsMD.HasValue) columnClassifier.Add("col-md-" + (12 / (int)ap_NumColumnsMD.Value));
            if (ap_NumColumnsLG.HasValue) columnClassifier.Add("col-lg-" + (12 / (int)ap_NumColumnsLG.Value));
            return string.Join(" ", columnClassifier);
        }
    }
}
