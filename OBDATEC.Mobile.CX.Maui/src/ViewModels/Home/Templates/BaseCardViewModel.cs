/*
 * Base for home screen cards: each card carries a CardType, and loading goes through a cache state
 * service that the constructor wires to the card's own SetIsBusyAsync and InternalLoadAsync.
 * Callers start a load with LoadAsync, and subclasses override InternalLoadAsync to fetch their
 * data. NeedsLayout, IsVisible and ChildCards raise change notifications so bound templates
 * update, and Equals treats cards of the same CardType as the same card.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using CommunityToolkit.Mvvm.Input;
using System.Collections.Generic;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Client.Services.Providers;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates
{
    public abstract class BaseCardViewModel : BaseViewModel
    {
        private readonly ICacheStateService cacheStateService;
        private bool _needsLayout;
        private bool _isVisible = true;
        private IEnumerable<BaseCardViewModel> _childCards;

		public CardType CardType { get; private set; }

        public List<ContentCardTag> Tags { get; set; }

		public Offer Offer { get; set; }

		public BaseCardViewModel(CardType cardType)
        {
			CardType = cardType;
			cacheStateService = ServicesProvider.GetProvider<ICacheStateService>();
            // The method group binds to the derived override even though this runs in the base
            // constructor, so the service later calls the subclass's loader; derived fields are
            // only assigned after this constructor returns.
            cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
            cacheStateService.InternalLoadAsync = InternalLoadAsync;
		}

        public Task LoadAsync(bool cacheOnly, bool forceRefresh)
        {
            return cacheStateService.LoadAsync(cacheOnly, forceRefresh);
        }

        protected Task<bool> WaitForRemoteAsync()
        {
            return cacheStateService.WaitForRemoteAsync();
        }
        
        /// <summary>
        /// Default loader does nothing and completes at once, for cards with no data to fetch.
        /// </summary>
        protected virtual Task InternalLoadAsync(bool fromCache)
        {
            return Task.FromResult(0);
		}

        public CardItem CardItem { get; set; }

		public virtual bool NeedsLayout
		{
			get
			{
				return _needsLayout;
			}
			set
			{
				_needsLayout = value;
				OnPropertyChanged("NeedsLayout");
			}
		}

		public virtual bool IsVisible
		{
			get
			{
				return _isVisible;
			}

            set
			{
				// Notification is raised only when the value actually changes.
				SetIsVisible(value, value != _isVisible);
			}
		}

        /// <summary>
        /// Lets subclasses update visibility without notifying bindings.
        /// </summary>
        protected void SetIsVisible(bool visible, bool raisePropertyChanged)
        {
			_isVisible = visible;
			if (raisePropertyChanged) OnPropertyChanged("IsVisible");
		}

		public virtual bool UsesVariableVisibility
		{
			get
			{
				return false;
			}
		}

		public virtual bool HasChildCards
		{
			get
			{
				return false;
			}
		}

		public IEnumerable<BaseCardViewModel> ChildCards
		{
			get
			{
				return _childCards;
			}
			set
			{
				_childCards = value;
				OnPropertyChanged("ChildCards");
			}
		}

		public bool IsFromDeepLink { get; set; }

		/// <summary>
		/// Only CardType is compared, so two cards of one type with different CardItems count as
		/// equal; null gives false.
		/// </summary>
		public virtual bool Equals(BaseCardViewModel cardViewModel)
		{
			return cardViewModel != null &&  this.CardType == cardViewModel.CardType;
		}

		/// <summary>
		/// Empty hook that subclasses can override when a template is chosen for them.
		/// </summary>
		public virtual void OnSelectTemplate(Microsoft.Maui.Controls.BindableObject container) { }
	}
}
