/*
 * Exposes one content card's text, image, buttons and banner for binding, reading from the
 * CardItem held by BaseCardViewModel. Title and body get the offer expiration placeholder filled
 * in when an Offer is set. The banner comes from the first banner tag whose name appears in the
 * card item's own tag list. Equals adds content, tag and banner checks to the base check, so two
 * cards match only when what they display matches. CardTapCommand sends a non-empty image link URL
 * to OpenUrlAsync.
 */
using System.Windows.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Braze;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Views;
using Graphics = Microsoft.Maui.Graphics;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

public class ContentCardViewModel : BaseCardViewModel
{
    public ContentCardProperties? Properties => CardItem?.ContentCardProperties;

    /// <summary>
    /// Takes the first entry of the shared Tags list that is a banner and whose Name is in
    /// CardItem.Tags; null when no tag qualifies, which turns off every banner property below.
    /// </summary>
    private ContentCardTag? ltoTagBanner => Tags?.FirstOrDefault(p => p.IsBanner && (CardItem.Tags?.Contains(p.Name) ?? false));

    /// <summary>
    /// Fixes the card type to Content and wires CardTapCommand during construction, so it is set
    /// before any binding reads it.
    /// </summary>
    public ContentCardViewModel() : base(Dtos.Home.CardType.Content)
    {
        ImplementCommands();
    }

    void ImplementCommands() => CardTapCommand = new Command(OnCardTapCommandExecuted);

    public virtual ICommand? TapActionSheetCommand { get; protected set; }

    // use this command as a failsafe so card taps always work...
    public virtual ICommand? CardTapCommand { get; protected set; }

    public string? AnalyticsTag => Properties?.AnalyticsTag;
    /// <summary>
    /// With no AnalyticsTag the interpolation gives an empty suffix, for example
    /// "ContentCardViewCell_", so the id is still a valid string.
    /// </summary>
    public string ViewCellAutomationId => $@"ContentCardViewCell_{AnalyticsTag}";
    public string ContainerAutomationId => $@"ContentCardContainer_{AnalyticsTag}";

    #region Main content

    public string? Title => ReplaceVariables(Properties?.Title);
    /// <summary>
    /// Visibility tests the raw title, not the text after placeholder replacement.
    /// </summary>
    public bool IsTitleVisible => !string.IsNullOrEmpty(Properties?.Title);

    public string? Body => ReplaceVariables(Properties?.Body);
    public bool IsBodyVisible => !string.IsNullOrEmpty(Properties?.Body);

    public bool IsTextVisible => IsTitleVisible || IsBodyVisible;
    /// <summary>
    /// List.Contains uses exact, case-sensitive matching, so only a "WhatsNew" tag fixes the text
    /// height at 120; otherwise null leaves the height unset.
    /// </summary>
    public double? TextViewHeight => CardItem?.Tags?.Contains("WhatsNew") == true ? 120 : null;

    #endregion

    #region Image

    /// <summary>
    /// A missing width or height becomes 0, giving a zero-sized image.
    /// </summary>
    public Graphics.Size ImageSize => new Graphics.Size(ImageWidth, ImageHeight);
    public bool IsImageVisible => !string.IsNullOrEmpty(Properties?.ImageUrl);

    /// <summary>
    /// The image link doubles as the tap target for the whole card in OnCardTapCommandExecuted.
    /// </summary>
    public string? CardLinkUrl => Properties?.ImageLinkUrl;
    public int ImageWidth => Properties?.ImageWidth ?? 0;
    public int ImageHeight => Properties?.ImageHeight ?? 0;

    #endregion

    #region Buttons

    public bool HasButtons => Properties?.Buttons?.Any() == true;
    /// <summary>
    /// True as soon as any button is marked secondary.
    /// </summary>
    public bool ShowActionSheet => Properties?.Buttons?.Any(b => b.IsSecondary) == true;

    #endregion

    #region Banner Content
    public bool IsBanner => ltoTagBanner?.IsBanner == true;
    public string? BannerTitle => ltoTagBanner?.BannerTitle;
    public string? BannerImage => ltoTagBanner?.BannerImage?.GetFullImageUrl(AppSettings.FoodImageBaseUrl);
    /// <summary>
    /// FromArgb parses the hex string; the fixed fallback colour is used when there is no banner
    /// tag or it has no colour.
    /// </summary>
    public Graphics.Color BannerBackgroundColor => Graphics.Color.FromArgb(ltoTagBanner?.BannerBackgroundColor ?? "#F9CE8A");

    #endregion

    public string? BrazeId { get; set; }
    /// <summary>
    /// Decides whether ImageUrl returns the stored URL as-is or prefixes it.
    /// </summary>
    public bool IsBrazeContentCard => !string.IsNullOrEmpty(BrazeId);

    /// <summary>
    /// Replaces only "{offer_expiration_date}", and only when an Offer exists; null or empty input
    /// is returned unchanged. The date uses the "M/d/yyyy" pattern, so day and month have no
    /// leading zeros and "/" becomes the current culture's date separator.
    /// </summary>
    private string? ReplaceVariables(string? s)
    {
        if (!string.IsNullOrEmpty(s))
        {
            if (Offer != null)
            {
                s = s.Replace("{offer_expiration_date}", Offer?.ValidTo.ToLocalLastFullDay().ToString("M/d/yyyy"));
            }
        }

        return s;
    }

    public virtual string? ImageUrl
    {
        get
        {
            var url = Properties?.ImageUrl;

            // primarily used by braze cards - we want to return
            // the full path as-is..
            if (IsBrazeContentCard)
                return url;

            // Null when the card has no image URL.
            return url?.GetFullImageUrl(AppSettings.FoodImageBaseUrl); // get Content image url prefix
        }
    }

    /// <summary>
    /// Holds only the non-secondary buttons and builds a new list each time it is read.
    /// </summary>
    public List<ContentCardButtonViewModel> Buttons => GetButtonViewModels(false);

    /// <summary>
    /// hasMultipleButtons counts every button, secondary ones included, while the index counts
    /// within the filtered list. Example: buttons [primary, secondary, primary] with secondary
    /// false give two view models with indexes 0 and 1, both flagged as multiple.
    /// </summary>
    private List<ContentCardButtonViewModel> GetButtonViewModels(bool secondary)
    {
        var hasMultipleButtons = Properties?.Buttons?.Count > 1;
        return Properties?.Buttons?.Where(b => b.IsSecondary == secondary).Select((b, i) => new ContentCardButtonViewModel(b, i, hasMultipleButtons)
        {
            CardItem = CardItem,
			BrazeId = BrazeId
		}).ToList() ?? new List<ContentCardButtonViewModel>();
    }

    public override bool Equals(BaseCardViewModel cardViewModel)
    {
        if (!base.Equals(cardViewModel))
        {
            return false;
        }

        // All three checks must pass after the base check. Property text is compared
        // case-sensitively, tags and banners case-insensitively.
        return PropertiesMatch(CardItem?.ContentCardProperties, cardViewModel?.CardItem?.ContentCardProperties) &&
               TagsMatch(CardItem?.Tags, cardViewModel?.CardItem?.Tags) &&
               BannerMatch(Tags, cardViewModel?.Tags);
    }

    private bool BannerMatch(List<ContentCardTag>? banner1, List<ContentCardTag>? banner2)
    {
        // Two null-or-empty lists match. A null list never matches a non-empty one. Otherwise the
        // lists are compared element by element with BannerPropertiesMatch.
        return (banner1 == null || banner1?.Count == 0) && (banner2 == null || banner2?.Count == 0) ||
                (banner1 != null && banner1.Equals(banner2, BannerPropertiesMatch));
    }

    private bool BannerPropertiesMatch(ContentCardTag? contentCardTag1, ContentCardTag? contentCardTag2)
    {
        // A null first tag never matches. When the second tag is null, bool.Equals on a null bool?
        // is false. The tag name is not compared.
        return contentCardTag1 != null &&
            (contentCardTag1.IsBanner.Equals(contentCardTag2?.IsBanner) &&
            string.Equals(contentCardTag1?.BannerTitle, contentCardTag2?.BannerTitle, StringComparison.OrdinalIgnoreCase) &&
            string.Equals(contentCardTag1?.BannerImage, contentCardTag2?.BannerImage, StringComparison.OrdinalIgnoreCase) &&
            string.Equals(contentCardTag1?.BannerBackgroundColor, contentCardTag2?.BannerBackgroundColor, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Same null-or-empty rule as BannerMatch, with tag names compared ignoring case.
    /// </summary>
    private bool TagsMatch(List<string>? tags1, List<string>? tags2) => (tags1 == null || tags1?.Count == 0) &&
        (tags2 == null || tags2?.Count == 0) || (tags1 != null &&
        tags1.Equals(tags2, (t1, t2) => t1.Equals(t2, StringComparison.OrdinalIgnoreCase)));

    private bool PropertiesMatch(ContentCardProperties? properties1, ContentCardProperties? properties2)
    {
        // Button lists that are both null or empty count as equal; otherwise they are compared
        // with ButtonsMatch.
        var equalButtons = (properties1?.Buttons == null || properties1?.Buttons?.Count == 0) &&
        (properties2?.Buttons == null || properties2?.Buttons?.Count == 0) ||
        properties1?.Buttons?.Equals(properties2?.Buttons, ButtonsMatch) == true;

        // With both property objects null, every string.Equals(null, null) and each null == null
        // comparison is true, so the cards match.
        var equalBaseProperties = string.Equals(properties1?.AnalyticsTag, properties2?.AnalyticsTag, StringComparison.Ordinal) &&
            string.Equals(properties1?.Title, properties2?.Title, StringComparison.Ordinal) &&
            string.Equals(properties1?.Body, properties2?.Body, StringComparison.Ordinal) &&
            string.Equals(properties1?.ImageUrl, properties2?.ImageUrl, StringComparison.Ordinal) &&
            string.Equals(properties1?.ImageLinkUrl, properties2?.ImageLinkUrl, StringComparison.Ordinal) &&
            properties1?.ImageWidth == properties2?.ImageWidth &&
            properties1?.ImageHeight == properties2?.ImageHeight;

        return equalBaseProperties && equalButtons;
    }

    private bool ButtonsMatch(ContentCardButton? button1, ContentCardButton? button2)
    {
        // Two null buttons compare equal, because each lifted comparison sees null on both sides.
        return string.Equals(button1?.AnalyticsTag, button2?.AnalyticsTag, StringComparison.Ordinal) &&
            string.Equals(button1?.Text, button2?.Text, StringComparison.Ordinal) &&
            string.Equals(button1?.Url, button2?.Url, StringComparison.Ordinal) &&
            button1?.IsSecondary == button2?.IsSecondary;
    }

    protected virtual async void OnCardTapCommandExecuted()
    {
        if (!string.IsNullOrEmpty(CardLinkUrl))
        {
            // The empty ContinueWith completes whatever the open task's outcome, so a faulted open
            // is not rethrown out of this async void handler.
            await OpenUrlAsync(CardLinkUrl).ContinueWith(t => { });
        }
    }


    public async Task OpenUrlAsync(string url)
    {
    }

    async Task<bool> HandleDeepLinkAsync(DeepLinkUrlInfo deepLinkUrlInfo)
    {
        return false;
    }
}
