/*
 * Static WPF helpers. One turns the sorted columns of a view into query order-by clauses,
 * expanding virtual-member columns into the properties they reference. The other searches a visual
 * tree depth-first and returns the first non-empty TextBlock text.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    public static class AB_WPFHelperMethods
    {
        /// <summary>
        /// Creates the order-by clauses from the sorted view columns.
        /// </summary>
        /// <param name="viewColumns"></param>
        /// <param name="entityType"></param>
        /// <returns></returns>
        public static List<AB_QueryOrderBy> am_CreateOrderBysFromViewColumns(IEnumerable<AB_ViewColumnEntity> viewColumns, Type entityType)
        {
            List<AB_QueryOrderBy> v_OrderBys = new List<AB_QueryOrderBy>();
            // Only columns with both a direction and a position above zero take part in sorting;
            // LINQ OrderBy is stable, so columns with equal positions keep their input order.
            var v_OrderedViewColumns = viewColumns
                .Where(col => col.SortDirection != null && col.SortPosition != null && col.SortPosition > 0)
                .OrderBy(col => col.SortPosition);
            foreach (AB_ViewColumnEntity v_ViewColumn in v_OrderedViewColumns)
            {
                Sequence v_OrderAscending = Sequence.Ascending;
                // Only the exact string "DESCENDING" sorts descending; any other direction string
                // sorts ascending.
                if (v_ViewColumn.SortDirection == "DESCENDING") v_OrderAscending = Sequence.Descending;

                AB_VirtualMember v_VirtMemberAttribute = null;
                try
                {
                    // A new entity instance is created for each sorted column, only to read the
                    // attribute metadata for that column's ViewField.
                    AB_BusinessObjectEntityBase v_EntityInstance = Activator.CreateInstance(entityType) as AB_BusinessObjectEntityBase;
                    if (v_EntityInstance != null
                        && v_EntityInstance.ap_EntityInfo != null
                        && v_EntityInstance.ap_EntityInfo.ap_AttributesForProperties.ContainsKey(v_ViewColumn.ViewField))
                    {
                        var attributes = v_EntityInstance.ap_EntityInfo.ap_AttributesForProperties[v_ViewColumn.ViewField]
                                             .Where(x => x is AB_VirtualMember);
                        v_VirtMemberAttribute = attributes.FirstOrDefault() as AB_VirtualMember;
                    }
                }
                catch (Exception)
                {
                    // Any failure while creating or inspecting the entity falls back to sorting on
                    // the ViewField itself.
                    v_VirtMemberAttribute = null;
                }

                if (v_VirtMemberAttribute != null)
                {
                    // A virtual member with no referenced properties adds no clause, so that
                    // column drops out of the sort. Example: Status at position 1 DESCENDING,
                    // virtual and referencing A and B, with Name at position 2 ascending, gives A
                    // desc, B desc, Name asc.
                    if (v_VirtMemberAttribute.ap_ReferencedProperties != null 
                        && v_VirtMemberAttribute.ap_ReferencedProperties.Count > 0)
                    {
                        // For sorting combobox fields, sort on the underlying referenced properties.
                        foreach (string v_RefProp in v_VirtMemberAttribute.ap_ReferencedProperties)
                        {
                            v_OrderBys.Add(new AB_QueryOrderBy(v_RefProp, v_OrderAscending));
                        }
                    }
                }
                else
                {
                    v_OrderBys.Add(new AB_QueryOrderBy(v_ViewColumn.ViewField, v_OrderAscending));
                }
            }
            return v_OrderBys;
        }

        /// <summary>
        /// Will find text block and return the text of first found text block
        /// </summary>
        /// <param name="frameworkElement"></param>
        /// <returns>Returns string or NULL value, NULL indicates not found text block</returns>
        public static string am_GetTextBlockContent(FrameworkElement frameworkElement)
        {
            TextBlock v_Textblock = frameworkElement as TextBlock;
            // A TextBlock passed in directly returns its Text even when that text is empty; only
            // descendants with empty text are skipped.
            if (v_Textblock != null)
            {
                return v_Textblock.Text;
            }
            else
            {
                if (frameworkElement != null)
                {
                    Int32 v_ChildrenCount = VisualTreeHelper.GetChildrenCount(frameworkElement);
                    for (Int32 i = 0; i < v_ChildrenCount; i++)
                    {
                        // Children that are not a FrameworkElement become null here and return
                        // null, so they are skipped.
                        string v_Text = am_GetTextBlockContent(VisualTreeHelper.GetChild(frameworkElement, i) as FrameworkElement);
                        if (!string.IsNullOrEmpty(v_Text))
                        {
                            return v_Text; // Returns first found text.
                        }
                    }
                }
                else
                {
                    return null;
                }
            }
            // Reached when no descendant has non-empty text.
            return null;
        }
    }
}
