/*
 * A bindable search row holding a custom field's name, label and entered value. Each setter stores
 * the new value and then raises PropertyChanged with the property's name, even when the value has
 * not changed. Only the three DataMember properties are serialized; the event is not.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

using OBMERA.CF.NORSAVAN.AcceleratorCustomFieldShared;


namespace OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity
{
	[DataContract]
	public class CustomFieldSearchEntity : INotifyPropertyChanged
	{
		private string _FieldName;
		private string _FieldLabel;
		private string _FieldValue;

		public CustomFieldSearchEntity() { }
		/// <summary>
		/// The properties are set through their setters, but nothing can be subscribed to
		/// PropertyChanged yet, so these assignments raise no visible events.
		/// </summary>
		public CustomFieldSearchEntity(string fieldName, string fieldLabel)
		{
			this.FieldName = fieldName;
			this.FieldLabel = fieldLabel;
		}
		[DataMember]
		public string FieldName
		{
			get { return _FieldName; }
			set
			{
				_FieldName = value;
				this.OnPropertyChanged("FieldName");
			}
		}
		[DataMember]
		public string FieldLabel
		{
			get { return _FieldLabel; }
			set
			{
				_FieldLabel = value;
				this.OnPropertyChanged("FieldLabel");
			}
		}
		[DataMember]
		public string FieldValue
		{
			get { return _FieldValue; }
			set
			{
				_FieldValue = value;
				this.OnPropertyChanged("FieldValue");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		#region Private Helper
		/// <summary>
		/// Does nothing when no handler is attached; otherwise passes this object as the sender.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
