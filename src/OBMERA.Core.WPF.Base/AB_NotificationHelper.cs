/*
 * Defines two bubbling routed events, one to change the cursor and one to submit messages,
 * together with static helpers that attach handlers to them on any element or remove them. The Add
 * and Remove methods do nothing when the target is not a UIElement. The am_ methods simply forward
 * to those Add and Remove methods.
 */
using System.Windows;

namespace OBMERA.Core.WPF.Base
{
    internal class AB_NotificationHelper : FrameworkElement
    {
        /// <summary>
        /// Both events bubble up from the element that raises them through its ancestors.
        /// AB_SetMouseCursorRoutedEventArgs and AB_SubmitMessagesEventArgs are built for these
        /// events.
        /// </summary>
        public static readonly RoutedEvent ae_ChangeBrowserCursorEvent = EventManager.RegisterRoutedEvent("ae_ChangeBrowserCursor", RoutingStrategy.Bubble, typeof(ad_ChangeBrowserCursorHandler), typeof(AB_NotificationHelper));
        public static readonly RoutedEvent ae_SubmitMessagesEvent = EventManager.RegisterRoutedEvent("ae_SubmitMessages", RoutingStrategy.Bubble, typeof(ad_SubmitMessagesHandler), typeof(AB_NotificationHelper));

        /// <summary>
        /// The element is kept hidden and is only used as the owner type for the events.
        /// </summary>
        public AB_NotificationHelper()
        {
            // Shouldn't cache anything in this control
            Visibility = System.Windows.Visibility.Hidden; // Force this to hidden to prevent rendering issues
        }

        /// <summary>
        /// These names follow the Add{EventName}Handler and Remove{EventName}Handler pattern that
        /// WPF uses to find attached events, so the events can also be attached in XAML.
        /// </summary>
        public static void Addae_SubmitMessagesHandler(DependencyObject d, ad_SubmitMessagesHandler handler)
        {
            // A target that is not a UIElement, such as a ContentElement, is silently skipped.
            UIElement uie = d as UIElement;
            if (uie != null)
            {
                uie.AddHandler(AB_NotificationHelper.ae_SubmitMessagesEvent, handler);
            }
        }
        public static void Removeae_SubmitMessagesHandler(DependencyObject d, ad_SubmitMessagesHandler handler)
        {
            UIElement uie = d as UIElement;
            if (uie != null)
            {
                uie.RemoveHandler(AB_NotificationHelper.ae_SubmitMessagesEvent, handler);
            }
        }
        public static void am_AddSubmitMessagesHandler(DependencyObject d, ad_SubmitMessagesHandler handler)
        {
            AB_NotificationHelper.Addae_SubmitMessagesHandler(d, handler);
        }
        public static void am_RemoveSubmitMessagesHandler(DependencyObject d, ad_SubmitMessagesHandler handler)
        {
            AB_NotificationHelper.Removeae_SubmitMessagesHandler(d, handler);
        }


        public static void am_AddMouseCursorHandler(DependencyObject d, ad_ChangeBrowserCursorHandler handler)
        {
            AB_NotificationHelper.Addae_ChangeBrowserCursorHandler(d, handler);
        }
        public static void am_RemoveMouseCursorHandler(DependencyObject d, ad_ChangeBrowserCursorHandler handler)
        {
            AB_NotificationHelper.Removeae_ChangeBrowserCursorHandler(d, handler);
        }
        /// <summary>
        /// Same pattern as the message-handler helpers, but for the cursor event.
        /// </summary>
        public static void Addae_ChangeBrowserCursorHandler(DependencyObject d, ad_ChangeBrowserCursorHandler handler)
        {
            UIElement uie = d as UIElement;
            if (uie != null)
            {
                uie.AddHandler(AB_NotificationHelper.ae_ChangeBrowserCursorEvent, handler);
            }
        }
        public static void Removeae_ChangeBrowserCursorHandler(DependencyObject d, ad_ChangeBrowserCursorHandler handler)
        {
            UIElement uie = d as UIElement;
            if (uie != null)
            {
                uie.RemoveHandler(AB_NotificationHelper.ae_ChangeBrowserCursorEvent, handler);
            }
        }
    }
}
