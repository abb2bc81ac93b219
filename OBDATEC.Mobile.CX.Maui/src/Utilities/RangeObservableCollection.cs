/*
 * An ObservableCollection that can add or remove many items while raising a single Reset
 * notification instead of one per item. An internal flag mutes notifications during these bulk
 * operations, and the public SupressNotification property lets callers mute them for as long as
 * they like. AddRange and Clear take a lock, but RemoveAll does not.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public class RangeObservableCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// If set to true this collection will NOT fire any collection changed events until the value is set back to false.
        /// </summary>
        public bool SupressNotification { get; set; }

        /// <summary>
        /// Set during AddRangeInternal and RemoveAll; OnCollectionChanged drops events while either
        /// this flag or SupressNotification is true.
        /// </summary>
        private bool _suppressNotificationInternal = false;
        private object lockObject = new object();

        public RangeObservableCollection()
        {
        }

        public RangeObservableCollection(IEnumerable<T> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Only CollectionChanged is suppressed; the base class still raises PropertyChanged for
        /// Count and the indexer on each change.
        /// </summary>
        protected override void OnCollectionChanged(global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (!_suppressNotificationInternal && !SupressNotification)
            {
                base.OnCollectionChanged(e);
            }
        }

        public void AddRange(IEnumerable<T> list)
        { AddRange(list, false); }

        /// <summary>
        /// With reset true the list is cleared first, so [a, b] followed by AddRange([c], true)
        /// becomes [c] with a single Reset event.
        /// </summary>
        public void AddRange(IEnumerable<T> list, bool reset)
        {
            lock (lockObject)
            {
                AddRangeInternal(list, reset);
            }
        }

        protected void AddRangeInternal(IEnumerable<T> list, bool reset)
        {
            if (list == null)
                throw new ArgumentNullException("list");

            // The null check runs before the flag is set, so an ArgumentNullException leaves
            // notifications enabled.
            _suppressNotificationInternal = true;

            if (reset)
                ClearItems();

            foreach (T item in list)
                Add(item);

            _suppressNotificationInternal = false;
            // One Reset event tells listeners to reread the whole list; it is dropped too while
            // SupressNotification is true.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Because this method hides the base Clear with new, it takes the lock only when called
        /// through this type.
        /// </summary>
        public new void Clear()
        {
            lock (lockObject)
            {
                base.Clear();
            }
        }

        public void RemoveAll(Predicate<T> matchCondition)
        {
            _suppressNotificationInternal = true;
            // Matches are copied into a list first, so the collection is not changed while it is
            // being enumerated.
            var items = this.Where(x=>matchCondition(x))?.ToList();

            // When nothing matches, the flag is restored and no event is raised.
            if(items == null || items?.Count == 0)
            {
                _suppressNotificationInternal = false;
                return;
            }

            for (int i = 0; i < items.Count; i++)
            {
                Remove(items[i]);
            }

            _suppressNotificationInternal = false;
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
