/*
 * Opens a map app with directions to a coordinate. The constructor fixes a platform-specific list
 * of candidate links, and GetExternalMapLinks filters that list through IsLinkAvailableAsync.
 * OpenExternalMapAsync then either lets the user pick among the named links that remain in an
 * action sheet or opens the first one directly. In both cases it formats the link's URL with
 * GetMapsUrl before handing it to the launcher.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Client.Services.Providers.Launcher;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Platform;

namespace OBDATEC.Mobile.CX.Maui.Services.Maps
{
    public class ExternalMapsService : IExternalMapsService
    {
        private readonly IDeviceInfoProvider deviceInfoProvider;
        private readonly List<ExternalMapLink> externalMapLinks;
        private readonly IActionSheetService actionSheetService;
        private readonly ILauncherProvider launcherProvider;

        public ExternalMapsService(IDeviceInfoProvider deviceInfoProvider, IActionSheetService actionSheetService, ILauncherProvider launcherProvider)
        {
            this.deviceInfoProvider = deviceInfoProvider;
            this.actionSheetService = actionSheetService;
            this.launcherProvider = launcherProvider;

            // Android gets a single unnamed link, which makes OpenExternalMapAsync skip the action
            // sheet. The other platform gets three named links, two of them gated by URL schemes
            // that must be openable.
            if (deviceInfoProvider.IsAndroid)
            {
                externalMapLinks =
                [
                    new ExternalMapLink { Url = "http://maps.google.com/maps?daddr={0},{1}" }
                ];
            }
            else
            {
                externalMapLinks =
                [
                    new ExternalMapLink { Name = AppStrings.OpenInAppleMaps, Url = "http://maps.apple.com/?daddr={0},{1}" },
                    new ExternalMapLink { Name = AppStrings.OpenInGoogleMaps, Url = "comgooglemaps://maps.google.com/maps?f=d&daddr={0},{1}", Scheme = "comgooglemaps://" },
                    new ExternalMapLink { Name = AppStrings.OpenInWaze, Url = "waze://?ll={0},{1}&navigate=yes", Scheme = "waze://" },
                ];
            }
        }

        public async Task OpenExternalMapAsync(double latitude, double longitude)
        {
            List<ExternalMapLink> mapLinks = await GetExternalMapLinks();
            // Names drive the choice: if any available link has a Name the user picks one,
            // otherwise the first available link opens, and an empty list opens nothing.
            if (mapLinks.Any(p => !string.IsNullOrEmpty(p.Name)))
            {
                string[] names = mapLinks.Where(p => !string.IsNullOrEmpty(p.Name)).Select(p => p.Name).ToArray();
                string action = await actionSheetService.DisplayActionSheetAsync(null, AppStrings.CancelButton, null, [.. names]);
                if (!string.IsNullOrEmpty(action))
                {
                    // Ordinal match of the returned text back to its link; text that matches no
                    // name yields null, which the overload below ignores.
                    var externalMapLink = mapLinks.FirstOrDefault(p => string.Equals(p.Name, action, StringComparison.Ordinal));
                    await OpenExternalMapAsync(externalMapLink, latitude, longitude);
                }
            }
            else
            {
                await OpenExternalMapAsync(mapLinks.FirstOrDefault(), latitude, longitude);
            }
        }

        public async Task OpenExternalMapAsync(ExternalMapLink externalMapLink, double latitude, double longitude)
        {
            if (externalMapLink == null)
                return;

            var url = GetMapsUrl(externalMapLink, latitude, longitude);
            // A link with an empty or null Url formats to that same value and is skipped here.
            if (!string.IsNullOrEmpty(url))
            {
                await launcherProvider.OpenUriAsync(url);
            }
        }

        /// <summary>
        /// Url is a format string with {0} as latitude and {1} as longitude, e.g. 40.7, -74.0 gives
        /// "daddr=40.7,-74.0". The numbers are formatted with the invariant culture.
        /// </summary>
        public string GetMapsUrl(ExternalMapLink externalMapLink, double latitude, double longitude)
        {
            return !string.IsNullOrEmpty(externalMapLink?.Url)
                ? string.Format(CultureInfo.InvariantCulture, externalMapLink.Url, latitude, longitude)
                : externalMapLink?.Url;
        }

        public async Task<bool> IsLinkAvailableAsync(ExternalMapLink externalMapLink)
        {
            // The checks run in order and stop at the first failure: a Url is required, a Scheme
            // must be openable by the launcher, and a PackageName must be installed. Links without
            // a Scheme or PackageName pass on their Url alone, like the Apple Maps entry.
            if (string.IsNullOrEmpty(externalMapLink?.Url))
                return false;

            if (!string.IsNullOrEmpty(externalMapLink.Scheme) && !await launcherProvider.CanOpenAsync(externalMapLink.Scheme))
                return false;

            if (!string.IsNullOrEmpty(externalMapLink.PackageName) && !deviceInfoProvider.IsAppInstalled(externalMapLink.PackageName))
                return false;

            return true;
        }

        public async Task<List<ExternalMapLink>> GetExternalMapLinks()
        {
            var availableMapLinks = new List<ExternalMapLink>();
            // Links are checked one at a time in constructor order, so the action sheet lists apps
            // in that same order.
            foreach (var mapsLink in externalMapLinks)
            {
                if (await IsLinkAvailableAsync(mapsLink))
                    availableMapLinks.Add(mapsLink);
            }
            return availableMapLinks;
        }
    }
}
