using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base.DataPresentation.TreeListView
{
    /// <summary>
    /// A node of an AB_TreeListView: the business entity it shows, its level (the level setting that made it) and its
    /// children. A child added to ap_Children gets this node as its parent and the next level.
    /// </summary>
    public class AB_TreeListEntity : INotifyPropertyChanged
    {
        private AB_BusinessObjectEntityBase _Entity;
        private int _Level;
        private bool _IsExpanded;

        public AB_TreeListEntity()
        {
            ap_Children = new ObservableCollection<AB_TreeListEntity>();
            ap_Children.CollectionChanged += _Children_CollectionChanged;
        }

        private void _Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems == null) return;
            foreach (AB_TreeListEntity child in e.NewItems)
            {
                child.ap_Parent = this;
                child.ap_Level = ap_Level + 1;
            }
        }

        public AB_BusinessObjectEntityBase ap_Entity
        {
            get { return _Entity; }
            set
            {
                _Entity = value;
                am_SetValuesForEntity();
                OnPropertyChanged("ap_Entity");
            }
        }

        /// <summary>Derived tree entities fill their columns from ap_Entity here.</summary>
        protected virtual void am_SetValuesForEntity()
        {
        }

        public int ap_Level
        {
            get { return _Level; }
            set
            {
                _Level = value;
                OnPropertyChanged("ap_Level");
            }
        }

        public bool ap_IsExpanded
        {
            get { return _IsExpanded; }
            set
            {
                _IsExpanded = value;
                OnPropertyChanged("ap_IsExpanded");
            }
        }

        public AB_TreeListEntity ap_Parent { get; set; }

        public ObservableCollection<AB_TreeListEntity> ap_Children { get; private set; }

        public string ap_UniqueKey
        {
            get { return _Entity == null ? null : _Entity.ap_UniqueKey; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
