/*
 * Bindable row model for one sort term: the module and field lists offered to the user, the chosen
 * SortField with its Sequence direction, and an Ordinal identifying the row. Each public property
 * raises PropertyChanged on set so bound controls refresh. am_GetQuery adds an order-by for each
 * row with a non-empty SortField. AB_SortEntry writes SortField and SortOrder from its combo boxes
 * and reports Ordinal on delete.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base.QueryBuilder
{
	public class AB_SortEntity : INotifyPropertyChanged
	{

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


		private string _SortField;
		public string SortField
		{
			get
			{
				return _SortField;
			}
			set
			{
				_SortField = value;
				OnPropertyChanged("SortField");
			}
		}


		/// <summary>
		/// Holds the enum's default value until AB_SortEntry sets it from the sort-order combo box.
		/// </summary>
		private Sequence _SortOrder;
		public Sequence SortOrder
		{
			get
			{
				return _SortOrder;
			}
			set
			{
				_SortOrder = value;
				OnPropertyChanged("SortOrder");
			}
		}



		public event PropertyChangedEventHandler PropertyChanged;
		private void OnPropertyChanged(string name)
		{
			PropertyChangedEventHandler h = PropertyChanged;
			if (h != null) h(this, new PropertyChangedEventArgs(name));
		}
	}
}
