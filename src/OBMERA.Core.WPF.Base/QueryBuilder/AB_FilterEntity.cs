/*
 * Bindable row model for one filter condition in the query builder: an optional and/or operator, a
 * module, a first field, a comparison label, a second value and parenthesis counts. It also holds
 * the option lists the row offers (conjunctions, modules, fields, comparisons). Each public
 * property raises PropertyChanged on set, except ap_ComparisonList, so bound views refresh.
 * AB_SearchController.am_GetQuery reads these rows to build a WHERE clause.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base.QueryBuilder
{
	public class AB_FilterEntity : INotifyPropertyChanged
	{
		




		
		private ObservableCollection<string> _ConjunctionList;
		public ObservableCollection<string> ConjunctionList
		{
			get
			{
				return _ConjunctionList;
			}
			set
			{
				_ConjunctionList = value;
				OnPropertyChanged("ConjunctionList");
			}
		}


		private ObservableCollection<AB_BusinessObjectEntityBase> _ModuleList;
		public ObservableCollection<AB_BusinessObjectEntityBase> ModuleList
		{
			get
			{
				return _ModuleList;
			}
			set
			{
				_ModuleList = value;
				OnPropertyChanged("ModuleList");
			}
		}


		public AB_PropertyList _FieldList;
		public AB_PropertyList FieldList
		{
			get
			{
				return _FieldList;
			}
			set
			{
				_FieldList = value;
				OnPropertyChanged("FieldList");
			}
		}


		private ObservableCollection<string> _ComparisonList;
		/// <summary>
		/// Unlike the other properties, setting this raises no PropertyChanged, so a binding sees a
		/// replaced list only when it rereads the property.
		/// </summary>
		public ObservableCollection<string> ap_ComparisonList
		{
			get
			{
				return _ComparisonList;
			}
			set
			{
				_ComparisonList = value;
			}
		}




		private string _Opperator;
		/// <summary>
		/// When non-empty, am_GetQuery emits this text as a token ahead of this row's parentheses
		/// and condition.
		/// </summary>
		public string Opperator
		{
			get
			{
				return _Opperator;
			}
			set
			{
				_Opperator = value;
				OnPropertyChanged("Opperator");
			}
		}

		private int _Ordinal;
		public int Ordinal
		{
			get
			{
				return _Ordinal;
			}
			set
			{
				_Ordinal = value;
				OnPropertyChanged("Ordinal");
			}
		}


		private AB_BusinessObjectEntityBase _Module;
		public AB_BusinessObjectEntityBase Module
		{
			get
			{
				return _Module;
			}
			set
			{
				_Module = value;
				OnPropertyChanged("Module");
			}
		}


		private string _FirstField;
		public string FirstField
		{
			get
			{
				return _FirstField;
			}
			set
			{
				_FirstField = value;
				OnPropertyChanged("FirstField");
			}
		}


		private string _Comparison;
		public string Comparison
		{
			get
			{
				return _Comparison;
			}
			set
			{
				_Comparison = value;
				OnPropertyChanged("Comparison");
			}
		}


		private string _SecondField;
		public string SecondField
		{
			get
			{
				return _SecondField;
			}
			set
			{
				_SecondField = value;
				OnPropertyChanged("SecondField");
			}
		}


		/// <summary>
		/// am_GetQuery emits LeftParen times -1 opening parentheses, so a negative value opens
		/// them: -2 yields two "(" before the condition, and zero or a positive value yields none.
		/// </summary>
		int _LeftParen = 0;
		public int LeftParen
		{
			get
			{
				return _LeftParen;
			}
			set
			{
				_LeftParen = value;
				OnPropertyChanged("LeftParen");
			}
		}

		/// <summary>
		/// Used as is: 2 appends two ")" after the condition, while zero or a negative value
		/// appends none.
		/// </summary>
		int _RightParen = 0;
		public int RightParen
		{
			get
			{
				return _RightParen;
			}
			set
			{
				_RightParen = value;
				OnPropertyChanged("RightParen");
			}
		}



		
		public AB_FilterEntity()
		{
			// The conjunctions are fixed to "and" and "or", the only operator strings the
			// expression parser treats as joins.
			ConjunctionList = new ObservableCollection<string>() { "and", "or" };
		}





		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Copying the handler to a local keeps an unsubscribe between the null check and the call
		/// from causing a null invocation.
		/// </summary>
		private void OnPropertyChanged(string name)
		{
			PropertyChangedEventHandler h = PropertyChanged;
			if (h != null) h(this, new PropertyChangedEventArgs(name));
		}
	}
}
