/*
 * Defines two attached properties, a module entity and a Type, that any UIElement can carry. The
 * static Set/Get pairs store and read them through the element's dependency property system. Their
 * names follow WPF's Set/Get naming pattern, so XAML can set them as attributes.
 */
using System;
using System.Windows;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DragDropAttachedProperties : DependencyObject
    {
        public static readonly DependencyProperty ap_ModuleEntityProperty =
            DependencyProperty.RegisterAttached("ap_ModuleEntity", typeof(AB_ModuleEntity),
                                                typeof(AB_DragDropAttachedProperties));

        public static void Setap_ModuleEntity(UIElement element, AB_ModuleEntity value)
        {
            element.SetValue(ap_ModuleEntityProperty, value);
        }

        public static AB_ModuleEntity Getap_ModuleEntity(UIElement element)
        {
            // No default metadata is registered, so this returns null for elements that were never
            // tagged.
            return (AB_ModuleEntity)element.GetValue(ap_ModuleEntityProperty);
        }

        public static readonly DependencyProperty ap_DetailTypeProperty =
            DependencyProperty.RegisterAttached("ap_DetailType", typeof(Type),
                                                typeof(AB_DragDropAttachedProperties));

        public static void Setap_DetailType(UIElement element, Type value)
        {
            element.SetValue(ap_DetailTypeProperty, value);
        }

        public static Type Getap_DetailType(UIElement element)
        {
            // As above, an untagged element yields null, so callers must check before using the
            // type.
            return (Type)element.GetValue(ap_DetailTypeProperty);
        }
    }
}
