/*
 * Node of the system, application and module delete tree, with three-state checking. Setting
 * IsChecked pushes the value down to every child and recomputes each ancestor from its children.
 * It also raises PropertyChanged for IsChecked, IncludeExclude and IsChangeable so bound views
 * refresh. The value held before the first change is kept as the original, and IsChanged compares
 * against it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace WPF.SystemM
{
	public class SystemTreeEntity : System.ComponentModel.INotifyPropertyChanged
	{
		private bool? _isChecked;
		private bool? _originalValue;
		private bool _isLocked;

		private Visibility _ShowDescription = Visibility.Collapsed;

		private SystemTreeEntity()
		{
			Children = new List<SystemTreeEntity>();
		}

		/// <summary>
		/// Indents 19 units per level: level 2 gives a left margin of 38.
		/// </summary>
		public Thickness _convertLevetoIndent( int Level )
		{
			return new Thickness( Level*19, 0, 0, 0 );
		}

		public SystemTreeEntity( int id, string name, string description, string sysList, string objectType,
			string objectKey,
			int level, bool isChecked, SystemTreeEntity parent, string comments ) : this()
		{
			Id = id;
			Name = name;
			ObjectType = objectType;
			ObjectKey = objectKey;
			Level = level;
			_isChecked = isChecked;
			Parent = parent;
			Description = description;
			SystemList = sysList;
			indentLevel = _convertLevetoIndent( Level );
			Comments = comments;
		}

		public bool? IsChecked
		{
			get { return _isChecked; }
			set { SetIsChecked( value, true ); }
		}

		public bool OriginalIsChecked
		{
			// Falls back to the current IsChecked, then to false when both are null.
			get { return _originalValue ?? IsChecked ?? false; }
			set { _originalValue = value; }
		}

		public int Id { get; set; }
		public string Name { get; set; }
		public string ObjectType { get; set; }
		public string ObjectKey { get; set; }
		public string Description { get; set; }
		public string SystemList { get; set; }

		public bool IsChangeable
		{
			get { return !_isLocked; }
			set { _isLocked = !value; }
		}

		public Visibility ShowDescription
		{
			get { return _ShowDescription; }
			set { _ShowDescription = value; }
		}

		public SystemTreeEntity Parent { get; set; }
		public bool ChildrenLoaded { get; set; }
		public bool IsCheckHidden { get; set; }
		public int Level { get; set; }
		public Thickness indentLevel { get; set; }
		public string Comments { get; set; }

		/// <summary>
		/// True when the current value differs from the original or the node is partially checked
		/// (null).
		/// </summary>
		public bool IsChanged
		{
			get
			{
				var val = IsChecked;
				return val != OriginalIsChecked || val == null;
			}
		}

		/// <summary>
		/// Returns an empty string only for an unchecked node whose check is hidden.
		/// </summary>
		public string IncludeExclude
		{
			get
			{
				if ( IsChecked == true ) return "Include";
				return IsCheckHidden ? "" : "Exclude";
			}
		}

		public string ImageUri
		{
			get
			{
				string url = "pack://application:,,,/WPF.AcceleratorCore;component/Images/";
				if ( ObjectType == "System" )
				{
					url += "System.png";
				}
				else if ( ObjectType == "Application" )
				{
					url += "Application.png";
				}
				else if ( ObjectType == "Module" )
				{
					url += "Module.png";
				}
				return url;
			}
		}

		public List<SystemTreeEntity> Children { get; set; }

		/// <summary>
		/// The first call records the prior value as original unless one was already set. The
		/// parent becomes true when all its children are checked, null when some are, and false
		/// when none are. Example: one of three children checked makes the parent null. The parent
		/// is updated with traverse false, so it does not push values back down, but it still
		/// updates its own parent.
		/// </summary>
		private void SetIsChecked( bool? value, bool traverse )
		{
			if ( _originalValue == null ) _originalValue = _isChecked;

			if ( value == _isChecked )
			{
				return;
			}

			_isChecked = value;

			if ( Parent != null )
			{
				if ( Parent.Children.All( o => o.IsChecked == true ) )
				{
					Parent.SetIsChecked( true, false );
				}
				else if ( Parent.Children.Any( o => o.IsChecked == true ) )
				{
					Parent.SetIsChecked( null, false );
				}
				else if ( Parent.Children.All( o => o.IsChecked != true ) )
				{
					Parent.SetIsChecked( false, false );
				}
				else if ( ( Parent.IsChecked == true ) != ( value == true ) ) Parent.SetIsChecked( null, false );
			}
			if ( traverse )
			{
				// Children take the same value. Checking makes them changeable; unchecking makes
				// their changeable state follow whether this node's parent is checked, and locks
				// them when this node has no parent.
				Children.ForEach( o =>
				{
					var changeable = value == true;
					if ( Parent != null )
					{
						if ( value != true )
						{
							changeable = Parent.IsChecked == true;
						}
					}
					o.SetIsChecked( value, true );
					o.SetChangeable( changeable );
				} );
			}
			NotifyChanged( "IsChecked" );
			NotifyChanged( "IncludeExclude" );
		}

		/// <summary>
		/// Raises IsChangeable only on an actual change.
		/// </summary>
		private void SetChangeable( bool value )
		{
			if ( IsChangeable == value ) return;
			IsChangeable = value;
			NotifyChanged( "IsChangeable" );
		}

		private void NotifyChanged( string propName )
		{
			if ( PropertyChanged != null )
			{
				PropertyChanged( this, new System.ComponentModel.PropertyChangedEventArgs( propName ) );
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	}
}
