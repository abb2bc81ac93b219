/*
 * Keeps the current user's offers as an observable list sorted by coupon code, then ValidTo.
 * Reloads go through a shared cache state service, which calls back into InternalLoadAsync.
 * LoadAsync reaches that service only while the session is valid and otherwise clears the list.
 * The Offers setter raises a change notification only when the new list differs in coupon code,
 * validity dates or redeemed flag.
 */
using System.Collections.Concurrent;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;

using CommunityToolkit.Mvvm.ComponentModel;

using OBDATEC.Mobile.CX.Maui.Services.Offers;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;

namespace OBDATEC.Mobile.CX.Maui.Services.Cache;

public class OfferCouponCodeCacheService : ObservableObject, IOfferCouponCodeCacheService
{
	private readonly IOffersService offersService;
	private readonly ICacheStateService cacheStateService;
	private readonly ISecurityContextProvider securityContext;

	public bool IncludeRedeemed { get; set; }

	public OfferCouponCodeCacheService(IOffersService offersService, ICacheStateService cacheStateService, ISecurityContextProvider securityContext)
	{
		this.offersService = offersService;
		this.cacheStateService = cacheStateService;
		this.securityContext = securityContext;

		// Registers the loader that cacheStateService.LoadAsync invokes to fetch offers.
		this.cacheStateService.InternalLoadAsync = InternalLoadAsync;
	}

	public async Task LoadAsync(bool cacheOnly, bool forceRefresh)
	{
		if (securityContext.IsSessionValid)
		{
			await this.cacheStateService.LoadAsync(cacheOnly, forceRefresh);
		}
		else
		{
			this.Offers = [];
		}
	}

	/// <summary>
	/// Matches the code ignoring case, and a null redeemed accepts either state. Because the list
	/// is sorted by code then ValidTo, the first match is the one with the earliest ValidTo.
	/// </summary>
	public Dtos.Offer? GetOffer(string couponCode, bool? redeemed)
	{
		return Offers?.FirstOrDefault(o =>
			string.Equals(couponCode, o.CouponCode, StringComparison.OrdinalIgnoreCase)
				&& (!redeemed.HasValue || redeemed == o.Redeemed));
	}

	private List<Dtos.Offer> _offers = [];
	public List<Dtos.Offer> Offers
	{
		get => _offers;
		set
		{
			// Lists of the same length holding equal offers in the same order count as unchanged
			// and raise no notification.
			if (!_offers.SequenceEqual(value, new OfferComparer()))
			{
				_offers = value;
				OnPropertyChanged(nameof(Offers));
			}
		}
	}

	async Task InternalLoadAsync(bool fromCache)
	{
		// IncludeRedeemed is read at load time; a null response becomes an empty list.
		Offers = (await offersService.GetMyOffersAsync(fromCache, IncludeRedeemed))?
			.OrderBy(o => o.CouponCode)
			.ThenBy(o => o.ValidTo)
			.ToList() ?? [];
	}

	private class OfferComparer : IEqualityComparer<Dtos.Offer>
	{
		public bool Equals(Dtos.Offer? x, Dtos.Offer? y) =>
 string.Equals(x?.CouponCode, y?.CouponCode, StringComparison.OrdinalIgnoreCase)
				&& x?.ValidFrom == y?.ValidFrom
				&& x?.ValidTo == y?.ValidTo
				&& x?.Redeemed == y?.Redeemed;
		public int GetHashCode(Dtos.Offer obj) => obj.GetHashCode();
	}
}
