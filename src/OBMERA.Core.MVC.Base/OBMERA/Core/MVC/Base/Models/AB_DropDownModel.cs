/*
 * Backs a drop-down with a selected ID of type Tid and a list of SelectListItem entries that is
 * built only when first needed; subclasses convert IDs to and from option values and fill the
 * list. The selection lives in two places: the stored ID, and the Selected flag on each loaded
 * item. The first read of ap_Items runs am_PopulateItems and then copies the stored ID onto the
 * flags. From then on, the flags take precedence when the ID is read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base.Models
{
    /// <summary>
    /// Model for HtmlHelper.AB_DropDownWrappedLabel
    /// </summary>
    /// <typeparam name="Tid">type of ID value</typeparam>
    public abstract class AB_DropDownModel<Tid>
    {
        /// <summary>
        /// Subclasses convert between Tid and the string held in SelectListItem.Value; when
        /// am_StringToID throws, the readers below catch it and return a fallback instead.
        /// </summary>
        protected abstract Tid am_StringToID(string IDValue);
        protected abstract string am_IDToString(Tid IDValue);
        /// <summary>
        /// Expected to assign _items; ap_Items returns whatever _items then holds, and calls this
        /// again on each read while it stays null.
        /// </summary>
        protected abstract void am_PopulateItems();

        protected Tid _selectedItemID;
        protected IEnumerable<SelectListItem> _items;

        private bool _isEnabled = true;

        public AB_DropDownModel()
        {
            // This virtual call runs from the base constructor, so an override executes before the
            // derived class's constructor body.
            _selectedItemID = am_DefaultID();
            _items = null;
        }

        protected virtual Tid am_DefaultID()
        {
            return default(Tid);
        }

        /// <summary>
        /// Whether the drop-down is disabled/readonly/enabled.
        /// Default is true (enabled).
        /// </summary>
        public virtual bool ap_IsEnabled
        {
            get
            {
                return this._isEnabled;
            }

            set
            {
                this._isEnabled = value;
            }
        }

        public Tid ap_SelectedItemID
        {
            get
            {
                // Reads _items directly rather than ap_Items, so reading the ID never triggers
                // population; before the list loads, the stored ID is returned.
                if (_items == null) return _selectedItemID;
                SelectListItem selected = _items.FirstOrDefault(sli => sli.Selected);
                try
                {
                    // With no flagged item, or when the flagged value fails to convert, the stored
                    // ID is returned instead.
                    return selected != null ? am_StringToID(selected.Value) : _selectedItemID;
                }
                catch
                {
                    return _selectedItemID;
                }
            }
            set
            {
                _selectedItemID = value;
                // Until the list is loaded this leaves the flags alone; ap_Items applies the
                // stored ID when it populates.
                _SelectItem(_selectedItemID);
            }
        }
        public string ap_SelectedItemText
        {
            get
            {
                SelectListItem selected = ap_Items.FirstOrDefault(sli => sli.Selected);
                return selected == null ? null : selected.Text;
            }
        }
        private void _SelectItem(Tid keyValue)
        {
            if (_items == null) return;
            // Options are compared as strings, so only options whose Value equals the converted
            // key are flagged and all others are cleared; a null key clears every flag. For
            // example, if am_IDToString turns 3 into "3", options "1" and "3" become false and
            // true.
            string stringKeyValue = keyValue == null ? null : am_IDToString(keyValue);
            foreach (SelectListItem sli in _items)
            {
                sli.Selected = sli.Value.Equals(stringKeyValue);
            }
        }

        public IEnumerable<SelectListItem> ap_Items
        {
            get
            {
                if (_items == null)
                {
                    am_PopulateItems();
                    _SelectItem(_selectedItemID);
                }

                return _items;
            }
        }

        public Tid this[string itemText]
        {
            get
            {
                // Blank text, text matching no option's Text exactly, or a value that fails to
                // convert all yield am_DefaultID.
                if (string.IsNullOrWhiteSpace(itemText)) return am_DefaultID();
                SelectListItem sli = ap_Items.FirstOrDefault(i => i.Text.Equals(itemText));
                if (sli == null) return am_DefaultID();
                try
                {
                    return am_StringToID(sli.Value);
                }
                catch
                {
                    return am_DefaultID();
                }
            }
        }

        #region for view
        public string am_TextForID(Tid id)
        {
            string IDValue = am_IDToString(id);
            SelectListItem sli = ap_Items.FirstOrDefault(i => i.Value.Equals(IDValue));
            return sli == null ? null : sli.Text;
        }
        #endregion
    }
}
