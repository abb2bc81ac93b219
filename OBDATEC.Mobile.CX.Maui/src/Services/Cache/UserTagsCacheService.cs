/*
 * Keeps the current user's tags as an observable list ordered by creation time. It loads them
 * through a shared cache state service that calls back into InternalLoadAsync. Without a valid
 * session, LoadAsync clears the list instead. The UserTags setter notifies only when names,
 * compared ignoring case, or creation times change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;

using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;

namespace OBDATEC.Mobile.CX.Maui.Services.Cache;

public class UserTagsCacheService : ObservableObject, IUserTagsCacheService
{
	private readonly IAccountService accountService;
	private readonly ICacheStateService cacheStateService;
	private readonly ISecurityContextProvider securityContext;

	private List<Tag> _userTags = [];

	public UserTagsCacheService(IAccountService accountService, ICacheStateService cacheStateService, ISecurityContextProvider securityContext)
	{
		this.accountService = accountService;
		this.cacheStateService = cacheStateService;
		this.securityContext = securityContext;

		// Hands the loader to cacheStateService, which invokes it from its own LoadAsync.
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
			UserTags = [];
		}
	}

	public List<Tag> UserTags
	{
		get => _userTags;
		set
		{
			if (!_userTags.SequenceEqual(value, new TagComparer()))
			{
				_userTags = value;
				OnPropertyChanged(nameof(UserTags));
			}
		}
	}

	async Task InternalLoadAsync(bool fromCache)
	{
		// A null tag gives a null sort key, which OrderBy places first; a null response becomes an
		// empty list.
		UserTags = (await accountService.GetUserTagsAsync(fromCache))?
					.OrderBy(t => t?.CreatedAtUtc)
					.ToList() ?? [];
	}

	private class TagComparer : IEqualityComparer<Tag>
	{
		/// <summary>
		/// Tags match when their names agree ignoring case and their creation times are equal; two
		/// null tags also match.
		/// </summary>
		public bool Equals(Tag? x, Tag? y) =>
			string.Equals(x?.Name, y?.Name, StringComparison.OrdinalIgnoreCase)
				&& x?.CreatedAtUtc == y?.CreatedAtUtc;
		public int GetHashCode(Tag obj) => obj.GetHashCode();
	}
}
