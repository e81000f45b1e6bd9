/*
 * Attached properties for styling a ToolTip: two images, a margin for the top right image, and an
 * arrow margin. Setting ShowTooltipArrow to true on a ToolTip hooks its Opened event. Each time
 * the tooltip opens, the handler measures where the placement target lies relative to it and may
 * switch placement to Top. The handler then writes the result into the tooltip's
 * ToolTipArrowMargin attached value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ToolTipHelper
    {
        public static readonly DependencyProperty ShowTooltipArrowProperty =
            DependencyProperty.RegisterAttached("ShowTooltipArrow", typeof(bool),
            typeof(AB_ToolTipHelper), new PropertyMetadata(false, OnShowTooltipArrowChanged));

        public static void SetShowTooltipArrow(DependencyObject element, bool value)
        {
            element.SetValue(ShowTooltipArrowProperty, value);
        }

        /// <summary>
        /// Returns the ShowTooltipArrow value of the element.
        /// </summary>
        public static bool GetUseCustomTooltips(DependencyObject element)
        {
            return (bool)element.GetValue(ShowTooltipArrowProperty);
        }

        private static void OnShowTooltipArrowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only ToolTip elements are handled; on any other element the value is stored but has
            // no effect.
            ToolTip toolTip = d as ToolTip;
            if (toolTip == null) return;
            // The callback fires only when the value changes, so a tooltip that stays true is
            // never subscribed twice, and switching to false removes the handler.
            if (e.NewValue.Equals(true))
            {
                toolTip.Opened += tooltip_Opened;
            }
            else
            {
                toolTip.Opened -= tooltip_Opened;
            }
        }

        private static void tooltip_Opened(object sender, RoutedEventArgs e)
        {
            ToolTip tooltip = sender as ToolTip;
            if (tooltip == null) return;
            var placementTarget = tooltip.PlacementTarget;
            // Gives the placement target's top-left corner in the tooltip's coordinates; a
            // positive Y means the target's top is below the tooltip's top edge.
            Point p = placementTarget.TranslatePoint(new Point(0, 0), tooltip);
            int verticalOffset = 0;
            if (p.Y > 0)
            {
                // In that case placement is forced to Top, and the arrow gets a bottom margin of
                // -10.
                tooltip.Placement = PlacementMode.Top;
                verticalOffset = -10;
            }

            // An X of exactly zero uses a fixed 65; any other X puts the arrow 10 past it. For
            // example, p = (30, 25) gives placement Top and a margin of (40, 0, 0, -10), while p =
            // (0, -20) keeps the placement and gives (65, 0, 0, 0).
            double x = p.X == 0 ? 65 : p.X + 10;

            // The margin is stored on the tooltip itself, not on the placement target.
            SetToolTipArrowMargin(tooltip, new Thickness(x, 0, 0, verticalOffset));
        }

        #region ToolTip Image

        public static readonly DependencyProperty ToolTipImageProperty =
            DependencyProperty.RegisterAttached("ToolTipImage",
            typeof(ImageSource),
            typeof(AB_ToolTipHelper),
            new PropertyMetadata(null));

        public static void SetToolTipImage(DependencyObject element, ImageSource value)
        {
            element.SetValue(ToolTipImageProperty, value);
        }

        public static ImageSource GetToolTipImage(DependencyObject element)
        {
            return (ImageSource)element.GetValue(ToolTipImageProperty);
        }

        #endregion ToolTip Image

        #region ToolTip Top Right Image

        public static readonly DependencyProperty ToolTipTopRightImageProperty =
            DependencyProperty.RegisterAttached("ToolTipTopRightImage",
            typeof(ImageSource),
            typeof(AB_ToolTipHelper),
            new PropertyMetadata(null));

        public static void SetToolTipTopRightImage(DependencyObject element, ImageSource value)
        {
            element.SetValue(ToolTipTopRightImageProperty, value);
        }

        public static ImageSource GetToolTipTopRightImage(DependencyObject element)
        {
            return (ImageSource)element.GetValue(ToolTipTopRightImageProperty);
        }

        #endregion ToolTip Top Right Image

        #region ToolTip Top Right Image Margin

        /// <summary>
        /// The default Thickness is left 0, top -15, right 20 and bottom 0.
        /// </summary>
        public static readonly DependencyProperty ToolTipTopRightImageMarginProperty =
            DependencyProperty.RegisterAttached("ToolTipTopRightImageMargin",
            typeof(Thickness),
            typeof(AB_ToolTipHelper),
            new PropertyMetadata(new Thickness(0, -15, 20, 0)));

        public static void SetToolTipTopRightImageMargin(DependencyObject element, Thickness value)
        {
            element.SetValue(ToolTipTopRightImageMarginProperty, value);
        }

        public static Thickness GetToolTipTopRightImageMargin(DependencyObject element)
        {
            return (Thickness)element.GetValue(ToolTipTopRightImageMarginProperty);
        }

        #endregion ToolTip Top Right Image Margin

        #region ToolTip Arrow Margin

        /// <summary>
        /// Zero on every side until tooltip_Opened computes a value for the tooltip.
        /// </summary>
        public static readonly DependencyProperty ToolTipArrowMarginProperty =
            DependencyProperty.RegisterAttached("ToolTipArrowMargin",
            typeof(Thickness),
            typeof(AB_ToolTipHelper),
            new PropertyMetadata(new Thickness(0, -0, 0, 0)));

        public static void SetToolTipArrowMargin(DependencyObject element, Thickness value)
        {
            element.SetValue(ToolTipArrowMarginProperty, value);
        }

        public static Thickness GetToolTipArrowMargin(DependencyObject element)
        {
            return (Thickness)element.GetValue(ToolTipArrowMarginProperty);
        }

        #endregion ToolTip Arrow Margin
    }
}
