/*
 * Holds the entity list that AB_ContentWindowComponentModel forwards its ap_Items to.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;

namespace OBMERA.Core.MVC.Base.Models
{
    public class AB_DataPresenter
    {
        public IEnumerable<AB_BusinessObjectEntityBase> ap_Items { get; set; }
    }
}
