/*
 * Turns a database-field row into a visibility for its change-detection controls. The controls are
 * shown only for a real, non-joined column that exists in both the entity and the database and has
 * a detected change.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.CF.CodeEnhancer
{
	/// <summary>
	/// Converter to Control Visibility of Change Detection Fields. For use with database fields grid.
	/// </summary>
	public class IsChangeDetectedVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var field = value as AB_GenerationViewColumnEntity;
			// Any other value, including null, collapses the controls.
			if (field == null)
				return Visibility.Collapsed;
            // don't show change detection for virtual or parent field
			if (field.IsVirtual || field.IsJoinedField)
				return Visibility.Collapsed;
			if (!field.IsChangeDetected)
				return Visibility.Collapsed;
            if (!field.IsFieldInEntity || !field.IsFieldInDatabase)
                return Visibility.Collapsed;
			return Visibility.Visible;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The converter is one-way, so binding back always throws.
			throw (new NotSupportedException());
		}
	}
}
