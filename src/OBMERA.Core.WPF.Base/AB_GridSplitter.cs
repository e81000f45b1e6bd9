/*
 * A GridSplitter whose template must supply four named buttons (maximize, minimize, rotate and
 * pin); their clicks are re-raised as events so the hosting layout can act on them. While the
 * mouse is over the splitter, a custom cursor built from resource bytes overrides the cursor
 * application-wide. Which cursor is used depends on ap_Orientation when the template is applied.
 * The rotate button's column width can be hidden and later restored.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using OBMERA.Core.WPF.Base.Properties;
using System.IO;
using System.Windows.Controls.Primitives;

namespace OBMERA.Core.WPF.Base
{
    public class AB_GridSplitter : GridSplitter
    {
        public static readonly DependencyProperty ap_IsPinnedProperty = DependencyProperty.Register(
            "ap_IsPinned",
            typeof(Boolean),
            typeof(AB_GridSplitter),
            new UIPropertyMetadata(false));
        /// <summary>
        /// Read only in OnApplyTemplate to pick the cursor, so a change after the template is
        /// applied does not swap it. Horizontal selects the vertical cursor resource.
        /// </summary>
        public static readonly DependencyProperty ap_OrientationProperty = DependencyProperty.Register(
            "ap_Orientation",
            typeof(Orientation),
            typeof(AB_GridSplitter),
            new PropertyMetadata(Orientation.Horizontal));
        /// <summary>
        /// Width of the column holding the rotate button, 24 by default; am_HideRotateButton sets
        /// it to 0.
        /// </summary>
        public static readonly DependencyProperty ap_RotateColumnSizeProperty = DependencyProperty.Register(
            "ap_RotateColumnSize",
            typeof(GridLength),
            typeof(AB_GridSplitter),
            new PropertyMetadata(new GridLength(24)));
        public static readonly DependencyProperty ap_OriginalRotateColumnSizeProperty = DependencyProperty.Register(
            "ap_OriginalRotateColumnSize",
            typeof(GridLength),
            typeof(AB_GridSplitter),
            new PropertyMetadata(new GridLength(24)));

        public Boolean ap_IsPinned
        {
            get { return (Boolean)GetValue(ap_IsPinnedProperty); }
            set { SetValue(ap_IsPinnedProperty, value); }
        }

        public Orientation ap_Orientation
        {
            get { return (Orientation)GetValue(ap_OrientationProperty); }
            set { SetValue(ap_OrientationProperty, value); }
        }


        public GridLength ap_RotateColumnSize
        {
            get { return (GridLength)GetValue(ap_RotateColumnSizeProperty); }
            set { SetValue(ap_RotateColumnSizeProperty, value); }
        }
        public GridLength ap_OriginalRotateColumnSize
        {
            get { return (GridLength)GetValue(ap_OriginalRotateColumnSizeProperty); }
            set { SetValue(ap_OriginalRotateColumnSizeProperty, value); }
        }

        /// <summary>
        /// Raised with the splitter as sender and the button's RoutedEventArgs as arguments.
        /// </summary>
        public event EventHandler ae_Maximize;
        public event EventHandler ae_Minimize;
        public event EventHandler ae_PinToggle;
        public event EventHandler ae_Rotate;

        /// <summary>
        /// Points the default style key at this type, so the theme style and template defined for
        /// AB_GridSplitter apply instead of GridSplitter's.
        /// </summary>
        static AB_GridSplitter()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_GridSplitter),
                new FrameworkPropertyMetadata(typeof(AB_GridSplitter)));
        }

        /// <summary>
        /// Wires the application-wide cursor override on mouse enter and leave.
        /// </summary>
        public AB_GridSplitter()
        {
            MouseEnter += AB_GridSplitter_MouseEnter;
            MouseLeave += AB_GridSplitter_MouseLeave;

        }

        public Button _Maximize;
        public Button _Minimize;
        public Button _Rotate;
        public ToggleButton _Pin;
        private Cursor _SplitterCursor;
        /// <summary>
        /// Direct casts on the named parts: the template must contain PART_Maximize, PART_Minimize
        /// and PART_Rotate as Button and PART_Pin as ToggleButton. A missing part is found as null,
        /// and subscribing to its Click then throws.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _Maximize = (Button)Template.FindName("PART_Maximize", this);
            _Minimize = (Button)Template.FindName("PART_Minimize", this);
            _Rotate = (Button)Template.FindName("PART_Rotate", this);
            _Pin = (ToggleButton)Template.FindName("PART_Pin", this);

            _Maximize.Click += _Maximize_Click;
            _Minimize.Click += _Minimize_Click;
            _Rotate.Click += _Rotate_Click;
            _Pin.Click += _Pin_Click;

            byte[] cursorData;
            if (ap_Orientation == Orientation.Horizontal)
                cursorData = Properties.Resources.SplitterCursor_vertical;
            else
                cursorData = Properties.Resources.SplitterCursor_horizontal;
            // The cursor is loaded from the resource bytes through a memory stream.
            MemoryStream ms = new MemoryStream(cursorData);
            _SplitterCursor = new Cursor(ms);
        }

        void _Pin_Click(object sender, RoutedEventArgs e)
        {
            if (ae_PinToggle != null)
                ae_PinToggle(this, e);
        }
        void _Rotate_Click(object sender, RoutedEventArgs e)
        {
            if (ae_Rotate != null)
                ae_Rotate(this, e);
        }
        void _Minimize_Click(object sender, RoutedEventArgs e)
        {
            if (ae_Minimize != null)
                ae_Minimize(this, e);
        }
        void _Maximize_Click(object sender, RoutedEventArgs e)
        {
            if (ae_Maximize != null)
                ae_Maximize(this, e);
        }
        /// <summary>
        /// Clears the override so normal per-element cursors apply again.
        /// </summary>
        void AB_GridSplitter_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
        }

        void AB_GridSplitter_MouseEnter(object sender, MouseEventArgs e)
        {
            // Mouse.OverrideCursor applies to the whole application while set; before the template
            // is applied _SplitterCursor is still null.
            Mouse.OverrideCursor = _SplitterCursor;
        }

        /// <summary>
        /// Returns early when the width is already 0, so a second hide does not overwrite the saved
        /// width with 0.
        /// </summary>
        public void am_HideRotateButton()
        {
            if (ap_RotateColumnSize.Value == 0)
                return;

            _originalRotateSize = ap_RotateColumnSize;
            ap_RotateColumnSize = new GridLength(0);
        }
        /// <summary>
        /// Restores the width saved by the last hide; if hide was never called, the field still
        /// holds default(GridLength), not 24.
        /// </summary>
        public void am_ShowRotateButton()
        {
            ap_RotateColumnSize = _originalRotateSize;
        }

        private GridLength _originalRotateSize;
    }
}
