/*
 * Wraps an Offer DTO for display. It builds a "Valid Through" label, an absolute banner URL and an
 * image size once, in the constructor.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Graphics;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward.Templates;

public partial class OfferItemViewModel : BaseItemViewModel
{
    [ObservableProperty]
    private bool hasBeenAddedToCart;

    [ObservableProperty]
    private string validThroughText;

    [ObservableProperty]
    private string absoluteImageUrl;

    [ObservableProperty]
    private Size imageSize;

    public Offer Offer { get; private set; }

    public OfferItemViewModel(string baseImageUrl, Offer offer)
    {
        // With a null offer, Offer and every property keep their default values.
        if (offer == null)
        {
            return;
        }

        Offer = offer;
        // The end date passes through ToLocalLastFullDay before the short date string is
        // formatted.
        var validToLocalIncludeFullDay = offer.ValidTo.ToLocalLastFullDay();
        ValidThroughText = $"Valid Through {validToLocalIncludeFullDay.ToShortDateString()}";
        if (!string.IsNullOrEmpty(Offer.BannerImageUrl))
        {
            var baseUri = new Uri(baseImageUrl);
            var uri = new Uri(baseUri, Offer.BannerImageUrl);
            AbsoluteImageUrl = uri.AbsoluteUri;
        }

        // If either dimension is zero or negative, the fixed 1005 by 597 size is used.
        if (Offer.ImageWidth <= 0 || Offer.ImageHeight <= 0)
        {
            ImageSize = new Size(1005, 597);
        }
        else
        {
            // This writes the backing field, so no ImageSize change notification is raised here.
            imageSize = new Size(Offer.ImageWidth, Offer.ImageHeight);
        }
    }
}
