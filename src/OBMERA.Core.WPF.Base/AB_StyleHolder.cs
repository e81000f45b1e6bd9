namespace OBMERA.Core.WPF.Base
{
    using System;
    using System.Windows;

    /// <summary>
    /// A tiny object that just holds a <see cref="ap_Style"/> and <see cref="ap_IsDefault"/>.
    /// Useful in certain databinding scenarios without other interested objects, such
    /// as a TreeView where the ItemsSource is an IEnumerable and the ItemTemplate needs
    /// to select panel (e.g. DataGrid ComboBox) styles based on the kind of editors to
    /// use for the columns, and these styles are not otherwise bound to the data
    /// </summary>
    public class AB_StyleHolder : DependencyObject
    {
        /// <summary>
        /// Gets or sets the style.
        /// </summary>
        /// <value>
        /// The style.
        /// </value>
        /// <exception cref="System.NotSupportedException">
        /// Thrown when setting a Style with no TargetType
        /// </exception>
        public Style ap_Style
        {
            get
            {
                return GetValue(ap_StyleProperty) as Style;
            }
            set
            {
                if (value == null || value.TargetType == null)
                    throw new NotSupportedException("AB_StyleHolder: The Style must not have a null TargetType");
                SetValue(ap_StyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is default.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is default; otherwise, <c>false</c>.
        /// </value>
        public bool ap_IsDefault { get; set; }

        /// <summary>
        /// Identifies the <see cref="ap_Style"/>
        /// </summary>
        public static readonly DependencyProperty ap_StyleProperty =
        DependencyProperty.Register("ap_Style", typeof(Style), typeof(AB_StyleHolder), new PropertyMetadata(null));
    }
}
