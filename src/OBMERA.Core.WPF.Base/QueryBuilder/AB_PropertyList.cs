/*
 * Observable list of property metadata, used as the selectable field list for filter and sort
 * rows.
 */
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base.QueryBuilder
{
    public class AB_PropertyList : ObservableCollection<AB_IPropertyMetadata>
    {
        public AB_PropertyList() { }
    }

}
