/*
 * An ObservableCollection that remembers the SynchronizationContext current when it was created
 * and routes every CollectionChanged and PropertyChanged notification through it. A change made on
 * that context raises its event right away. A change made elsewhere is posted, so bound listeners
 * such as WPF views receive events on their own thread.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;

namespace OBMERA.CF.BuildTool
{
    public class AsyncObservableCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Captured by the field initializer, so the collection should be constructed on the thread
        /// whose listeners must get the events; it is null if no context was current then.
        /// </summary>
        private SynchronizationContext _synchronizationContext = SynchronizationContext.Current;

        public AsyncObservableCollection()
        {
        }

        public AsyncObservableCollection(IEnumerable<T> list)
            : base(list)
        {
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (SynchronizationContext.Current == _synchronizationContext)
            {
                //already on the creating thread
                RaiseCollectionChanged(e);
                return;
            }

            // Post is asynchronous: handlers run after the mutating call has returned and may
            // already see later changes.
            _synchronizationContext.Post(RaiseCollectionChanged, e);
        }

        private void RaiseCollectionChanged(object param)
        {
            base.OnCollectionChanged((NotifyCollectionChangedEventArgs)param);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (SynchronizationContext.Current == _synchronizationContext)
            {
                //already on the creating thread
                RaisePropertyChanged(e);
                return;
            }

            _synchronizationContext.Post(RaisePropertyChanged, e);
        }

        private void RaisePropertyChanged(object param)
        {
            base.OnPropertyChanged((PropertyChangedEventArgs)param);
        }
    }
}
