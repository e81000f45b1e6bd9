/*
 * A labelled text box. Label, LabelWidth, Value and FieldDataContext read and write the inner
 * TextBlock and TextBox directly. The label position swaps the styles of the control and both
 * inner parts by resource key, so they come from whatever dictionary has been merged into the
 * resources. FieldBinding attaches a binding to the box's Text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace OBMERA.Core.NORSAVAN.WebServicesTesterBase
{
    /// <summary>
    /// Interaction logic for FieldWithLabel.xaml
    /// </summary>
    public partial class AB_FieldWithLabel : UserControl
    {
        #region Properties
        private AB_FeildWithLabel_LabelPosition _labelPos = AB_FeildWithLabel_LabelPosition.Top;
        
        public string Label
        {
            get { return ap_FieldLabel.Text; }
            set { ap_FieldLabel.Text = value; }
        }
        
        public double LabelWidth
        {
            get { return ap_FieldLabel.Width; }
            set { ap_FieldLabel.Width = value; }
        }

        public string Value
        {
            get { return ap_Field.Text; }
            set { ap_Field.Text = value; }
        }

        public object FieldDataContext
        {
            get { return ap_Field.DataContext; }
            set { ap_Field.DataContext = value; }
        }

        public AB_FeildWithLabel_LabelPosition ap_LabelPosition
        {
            get { return _labelPos; }
            set
            {
                // Setting the position it already has does nothing. Any value other than Left
                // falls back to the top styles.
                if (value != _labelPos)
                {
                    _labelPos = value;
                    if (value == AB_FeildWithLabel_LabelPosition.Left)
                    {
                        //use left style
                        ap_Field.SetResourceReference(FrameworkElement.StyleProperty, "TextBoxLabelLeftStyle");
                        // SetResourceReference looks the key up dynamically, so a style merged
                        // later is still picked up.
                        ap_FieldLabel.SetResourceReference(FrameworkElement.StyleProperty, "TextBlockLabelLeftStyle");
                        this.SetResourceReference(FrameworkElement.StyleProperty, "FieldWithLabelLeft");
                    }
                    else
                    {
                        ap_Field.SetResourceReference(FrameworkElement.StyleProperty, "TextBoxLabelTopStyle");
                        ap_FieldLabel.SetResourceReference(FrameworkElement.StyleProperty, "TextBlockLabelTopStyle");
                        this.SetResourceReference(FrameworkElement.StyleProperty, "FieldWithLabelTop");
                    }
                }
            }
        }

        public Binding FieldBinding
        {
            // Write-only in effect: the getter always returns null, and the binding lives on the
            // TextBox.
            get { return null; }
            set
            {
                // Forces TwoWay on the binding passed in, so typed text flows back to the source.
                // A null value throws here.
                value.Mode = BindingMode.TwoWay;
                ap_Field.SetBinding(TextBox.TextProperty, value);
            }
        }
        #endregion

        public AB_FieldWithLabel()
        {
            InitializeComponent();
        }

        #region Methods

        public void am_SetFocus()
        {
            ap_Field.Focus();
        }

        #endregion
    }

    public enum AB_FeildWithLabel_LabelPosition
    {
        Top,
        Left,
    }
}
