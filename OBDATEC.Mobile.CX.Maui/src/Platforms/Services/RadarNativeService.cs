/*
 * Sets the Radar SDK's foreground-service notification options used for continuous tracking,
 * pointing them at the current activity.
 */
using Android.Graphics;
using Android.Media;
using Android.Text;
using Android.Text.Style;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Services.Radar;
using VelteLix;
using Android.Content;
using Android.OS;
using Color = Android.Graphics.Color;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Services;

public class RadarNativeService : IRadarNativeService
{
	/// <summary>
	/// unit becomes the notification id. The activity is named by the current activity's
	/// LocalClassName, so a current activity must exist when this runs.
	/// </summary>
	void IRadarNativeService.ContinuousTracking(int unit)
	{
		var activity = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
		var className = activity.LocalClassName;
		var radarOptions = new RadarTrackingOptionsForegroundService();
		radarOptions.Id = unit;
		radarOptions.Title = "Obleno";
		radarOptions.Text = "Curbside tracking";
		radarOptions.Activity = className;
		radarOptions.UpdatesOnly = true;
		RadarSingleton.Radar.SetForegroundServiceOptions(radarOptions);
	}
}
