/*
 * Exposes a list of business entities through an AB_DataPresenter that is created on first use, so
 * reads and writes of ap_Items go straight to the presenter's ap_Items. am_Initialize only stores
 * the controller for subclasses; the presenter does not depend on it.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.Base.Controllers;
using System.Collections.Generic;

namespace OBMERA.Core.MVC.Base.Models
{
    public class AB_ContentWindowComponentModel
    {
        protected AB_BaseController _controller;

        private AB_DataPresenter _ap_DataPresenter;
        protected AB_DataPresenter ap_DataPresenter
        {
            get
            {
                if (_ap_DataPresenter == null)
                    _ap_DataPresenter = new AB_DataPresenter();

                return _ap_DataPresenter;
            }
        }

        public IEnumerable<AB_BusinessObjectEntityBase> ap_Items
        {
            get
            {
                return ap_DataPresenter.ap_Items;
            }
            set
            {
                ap_DataPresenter.ap_Items = value;
            }
        }

        public virtual void am_Initialize(AB_BaseController controller)
        {
            _controller = controller;
        }
    }
}
