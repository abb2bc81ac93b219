/*
 * Keeps the tracking state of privacy-aware SDKs in step with consent status cached on disk.
 * InitSdkStatus loads the registered SDKs from the service provider, reads sdkStatusChanges.json
 * from an ONETRUST folder under local application data, and switches each SDK's tracking on or
 * off. SetSdkStatusChanges saves new status JSON to that file, replaces the in-memory status and
 * applies it again. GetSdkStatus falls back to the cached file while no status is loaded. The file
 * helpers can write JSON behind a JavaScript variable prefix and strip that prefix again on read.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Models.OneTrust;
using OBDATEC.Mobile.CX.Maui.Services.OneTruest;
using ServicesProvider=OBDATEC.Mobile.CX.Client.Services.Providers.ServicesProvider;

namespace OBDATEC.Mobile.CX.Maui.Services.OneTrust;

public abstract class BaseOneTrustService
{
    /// <summary>
    /// Empty until InitSdkStatus fills it, so SetSdkTrackingStatus changes no SDK before that call.
    /// </summary>
    private List<IPrivacyConfiguration> trackingSdks = new List<IPrivacyConfiguration>();
    /// <summary>
    /// Null while nothing is loaded or the cache file was missing or unreadable.
    /// </summary>
    protected SdkStatusChanges? sdkStatusChanges;
    /// <summary>
    /// Lets a saved file be loaded as a script, while ReadJsonFromFile strips it so the same file
    /// still parses as JSON.
    /// </summary>
    protected const string jsonVariablePrefix = "var jsonDataFromFile = ";

    protected abstract string GetUserAgent();

    protected abstract void Log(string value);

    public SdkStatus? GetSdkStatus(string sdkName)
    {
        // While the status stays null, each call reads the cache file again.
        if (sdkStatusChanges is null)
        {
            sdkStatusChanges = GetSdkStatusFromCache();
        }

        return sdkStatusChanges?.GetSdkStatus(sdkName);
    }

    /// <summary>
    /// Load SDK Status from previous Launch and use it until OneTrust SDK completion event raised.
    /// </summary>
    protected void InitSdkStatus()
    {
        // The SDK list must be filled before SetSdkTrackingStatus runs, or no SDK is switched.
        trackingSdks = ServicesProvider.GetRequiredService<IEnumerable<IPrivacyConfiguration>>().ToList();
        sdkStatusChanges = GetSdkStatusFromCache();
        SetSdkTrackingStatus(sdkStatusChanges);
    }

    protected SdkStatusChanges? GetSdkStatusFromCache()
    {
        try
        {
            return ReadJsonFromFile<SdkStatusChanges>("sdkStatusChanges.json");
        }
        catch
        {
            // ReadJsonFromFile already returns null for a missing or unparsable file; this catch
            // also covers errors from building the path.
            return null;
        }
    }

    protected void SetSdkTrackingStatus(SdkStatusChanges? sdkStatusChanges)
    {
        foreach (var trackingSdk in trackingSdks)
        {
            try
            {
                // An SDK with no recorded status, or every SDK when the status is null, counts as
                // Active and keeps tracking on; only a recorded non-Active status turns it off.
                // The empty catch lets the other SDKs still be updated when one throws.
                trackingSdk.SetTrackingStatus(
                    (sdkStatusChanges?.GetSdkStatus(trackingSdk.GetTrackingSdkName())
                        ?? SdkStatus.Active) == SdkStatus.Active);
            }
            catch { }
        }
    }

    protected SdkStatusChanges? SetSdkStatusChanges(JObject value)
    {
        try
        {
            // Saved as plain JSON with no variable prefix, before parsing, so a value that then
            // fails ToObject is still on disk while the in-memory status stays unchanged and null
            // is returned.
            WriteJsonToFile("sdkStatusChanges.json", value, false);

            SdkStatusChanges? result = value.ToObject<SdkStatusChanges>();

            this.sdkStatusChanges = result;

            SetSdkTrackingStatus(result);
            return result;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// OneTrustConfig.MobileAppId and SdkVersion must be non-null here, since their Value is read
    /// through the null-forgiving operator.
    /// </summary>
    protected virtual Dictionary<string, string> GetSdkParams(OneTrustConfig oneTrustConfig)
    {
        return new Dictionary<string, string>
        {
            {"domaindata_url",  "https://mobile-data.onetrust.io/bannersdk/v2/applicationdata"},
            {"storageLocation" , oneTrustConfig.CdnLocation},
            {"domainIdentifier" , oneTrustConfig.MobileAppId!.Value},
            {"languageCode" , "en"},
            {"apiVersion" , oneTrustConfig.SdkVersion!.Value}
        };
    }

    #region Helpers

    protected void LogJson(object value)
    {
    }

    /// <summary>
    /// Get full path to a file in Application Data.
    /// </summary>
    protected string GetLocalApplicationDataPath(string filename)
    {
        return Path.Combine(GetLocalApplicationDataPath(), filename);
    }

    /// <summary>
    /// Get full path to a file in Application Data. Creates folder if not exists.
    /// </summary>
    protected string GetLocalApplicationDataPath()
    {
        // A failed folder creation is ignored and the path is still returned, so a later write
        // into it throws instead.
        string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ONETRUST");

        if (!Directory.Exists(directory))
        {
            try
            {
                Directory.CreateDirectory(directory);
            }
            catch (Exception)
            {
                //ignore
            }
        }
        return directory;
    }

    protected void UpdateKeyPath(JObject data, string key, string filename)
    {
        if (data.ContainsKey(key))
        {
            // Mutates data in place, swapping the key's value for the copied local path, then
            // saves the whole object with the variable prefix.
            data[key] = CopyFileToApplicationDataPath(data[key]!.ToString());
            WriteJsonToFile(filename, data);
        }
        else
        {
            Log($"Key ({key}) not found!");
        }
    }

    protected string CopyFileToApplicationDataPath(string filename)
    {
        // Only an existing file is copied; anything else, such as an empty string or a URL, comes
        // back unchanged.
        if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
        {
            // Keeps only the file name, so same-named files from different folders overwrite each
            // other here.
            string localPath = Path.Combine(GetLocalApplicationDataPath(), Path.GetFileName(filename));
            File.Copy(filename, localPath, true);
            return localPath;
        }
        return filename;
    }

    protected void WriteJsonToFile(string filename, JObject data, bool includeVariable = true)
    {
        var text = data.ToString(Formatting.None);

        if (includeVariable)
        {
            text = jsonVariablePrefix + text;
        }
        // Replaces any existing file in the ONETRUST folder.
        File.WriteAllText(GetLocalApplicationDataPath(filename), text);
    }

    protected T? ReadJsonFromFile<T>(string filename)
    {
        filename = GetLocalApplicationDataPath(filename);
        
        if(File.Exists(filename))
        {
            try
            {
                var text = File.ReadAllText(filename);
                // For example "var jsonDataFromFile = {\"a\":1}" becomes "{\"a\":1}"; text without
                // the prefix is parsed as is.
                if (text.StartsWith(jsonVariablePrefix))//1st line Variable removed.
                {
                    text = text.Substring(jsonVariablePrefix.Length);
                }

                return JsonConvert.DeserializeObject<T>(text);
            }
            catch (Exception)
            {
            }
        }

        // Reached for a missing file or when reading or deserializing throws.
        return default;
    }

    #endregion
}
