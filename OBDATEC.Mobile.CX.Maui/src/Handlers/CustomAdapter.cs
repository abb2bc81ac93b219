/*
 * An Android list adapter that lets CustomAutoCompleteView show its ItemsSource. Each row is built
 * from the view's ItemTemplate and wrapped in a native container. The adapter holds the view only
 * weakly. It also supplies a Filter object, which Android's autocomplete expects of an IFilterable
 * adapter.
 */
using Android.Widget;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Platform;
using OBDATEC.Mobile.CX.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Handlers
{
    internal class CustomAdapter : BaseAdapter, IFilterable
    {
        /// <summary>
        /// Returns null once the view is gone or was never set. Callers that dereference it, such
        /// as Count, need the view to still exist.
        /// </summary>
        private CustomAutoCompleteView VirtualView
        {
            get
            {
                if (_virtualView == null || !_virtualView.TryGetTarget(out CustomAutoCompleteView view))
                {
                    return null;
                }

                return view;
            }
        }

        Filter _filter;
        /// <summary>
        /// A weak reference keeps the adapter from keeping the MAUI view alive.
        /// </summary>
        WeakReference<CustomAutoCompleteView> _virtualView;

        public CustomAdapter(CustomAutoCompleteView view)
        {
            _virtualView = new WeakReference<CustomAutoCompleteView>(view);
            _filter = new CustomFilter(this);
        }

        bool _disposed;
        /// <summary>
        /// The _disposed flag makes repeated Dispose calls do nothing. The filter is released, and
        /// the Filter getter can create a new one later.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;

            if (disposing)
            {
                _filter?.Dispose();
            }
            _filter = null;

            base.Dispose(disposing);
        }

        class CustomFilter : Filter
        {
            readonly CustomAdapter _adapter;
            public CustomFilter()
            {
            }

            public CustomFilter(CustomAdapter adapter) : this()
            {
                _adapter = adapter;
            }

            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                var response = new FilterResults();
                response.Count = 100;
                return response;
            }

            protected override void PublishResults(
                Java.Lang.ICharSequence constraint,
                FilterResults results)
            {
            }
        }

		public override int Count => this.VirtualView.ItemsSource.Count();

		public Filter Filter
		{
			get
			{
				if (_filter is null)
				{
					_filter = new CustomFilter(this);
				}

				return _filter;
			}
		}



		public override Java.Lang.Object? GetItem(int position)
		{
			// Returns the position itself, not the item; GetView reads items from ItemsSource
			// directly.
			return position;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override Android.Views.View? GetView(int position, Android.Views.View? convertView, Android.Views.ViewGroup? parent)
		{
			// A position outside ItemsSource, or a missing source, gets an empty placeholder view.
			if (this.VirtualView?.ItemsSource == null || position < 0 || position >= this.VirtualView.ItemsSource.Count())
				return new Android.Views.View(parent.Context);

			var item = this.VirtualView.ItemsSource.ElementAt(position);
			Microsoft.Maui.Platform.ContainerView container = null;


			// A recycled row keeps its MAUI view, and only the BindingContext is switched to the
			// new item.
			if (convertView != null)
			{
				container = convertView as Microsoft.Maui.Platform.ContainerView;
				var view = container?.CurrentView as View;
				if (view != null)
					view.BindingContext = item;
			}
			else
			{
				// A new row is inflated from ItemTemplate, bound, and converted to a native
				// container. The conversion uses the view's handler MauiContext.
				var view = (View)this.VirtualView?.ItemTemplate.CreateContent(item, this.VirtualView);
				view.BindingContext = item;
				container = view.ToContainerView(MauiContext);
			}

			return container ?? new Android.Views.View(parent.Context);
		}

		protected IMauiContext MauiContext => this.VirtualView?.Handler.MauiContext;
	}
}
