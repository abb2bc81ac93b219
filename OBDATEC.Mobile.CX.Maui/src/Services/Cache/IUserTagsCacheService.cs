/*
 * Declares a change-notifying cache that holds the user's tags as a settable list, filled by
 * LoadAsync.
 */
using System.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Cache;

public interface IUserTagsCacheService
{
    event PropertyChangedEventHandler PropertyChanged;
    List<Tag> UserTags { get; set; }
    Task LoadAsync(bool cacheOnly, bool forceRefresh);
}
