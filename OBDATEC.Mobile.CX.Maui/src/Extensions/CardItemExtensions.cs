/*
 * Each method reads one key/value pair and updates the CardItem only when the key is its own. Keys
 * are matched case-insensitively; Tags and Buttons match a key prefix instead of a whole key. A
 * null key or an empty value leaves the card unchanged. Because of this, a pair can be offered to
 * every method, and only the one that matches acts. The date and time setters also keep the old
 * value when parsing fails.
 */
using System;
using System.Collections.Generic;
using OBDATEC.Mobile.CX.Dtos.Home;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class CardItemExtensions
    {
        public static void Audience(this CardItem cardItem, string key, string value)
        {
            // Comparing with `!= true` treats a null key the same as a non-matching one.
            if (key?.Equals("Audience", StringComparison.OrdinalIgnoreCase) != true)
                return;

            if (string.IsNullOrEmpty(value))
                return;

            cardItem.Audience = value.ParseEnum<CardAudience>();
        }
        
        public static void AudienceRegions(this CardItem cardItem, string key, string value)
        {
            if (key?.Equals("AudienceRegions", StringComparison.OrdinalIgnoreCase) != true)
                return;

            if (string.IsNullOrEmpty(value))
                return;

            // The value is a list in one string, with ':' as the separator passed to
            // SplitAndFilter.
            cardItem.AudienceRegions = value.SplitAndFilter(':');
        }
        
        public static void ExcludedAudienceRegions(this CardItem cardItem, string key, string value)
        {
            if (key?.Equals("ExcludedAudienceRegions", StringComparison.OrdinalIgnoreCase) != true)
                return;

            if (string.IsNullOrEmpty(value))
                return;

            cardItem.ExcludedAudienceRegions = value.SplitAndFilter(':');
        }

        public static void StartTime(this CardItem cardItem, string key, string value)
        {
            if (key?.Equals("StartTime", StringComparison.OrdinalIgnoreCase) != true)
                return;

            if (string.IsNullOrEmpty(value))
                return;

            // Parsing is culture-aware, e.g. "08:30" becomes 8 h 30 min. Unparsable text leaves
            // StartTime as it was.
            if (TimeSpan.TryParse(value, out var timeValue))
                cardItem.StartTime = timeValue;
        }

        public static void EndTime(this CardItem cardItem, string key, string value)
        {
            if (key?.Equals("EndTime", StringComparison.OrdinalIgnoreCase) != true)
                return;
            
            if (string.IsNullOrEmpty(value))
                return;

            if (TimeSpan.TryParse(value, out var timeValue))
                cardItem.EndTime = timeValue;
        }

        public static void StartDateUtc(this CardItem cardItem, string key, string value)
        {
            if (key?.Equals("StartDateUtc", StringComparison.OrdinalIgnoreCase) != true)
                return;

            if (string.IsNullOrEmpty(value))
                return;

            // The parsed value is stored as parsed; no conversion to UTC is done here despite the
            // property name.
            if (DateTime.TryParse(value, out var dateValue))
                cardItem.StartDateUtc = dateValue;
        }

        public static void EndDateUtc(this CardItem cardItem, string key, string value)
        {
            if (key?.Equals("EndDateUtc", StringComparison.OrdinalIgnoreCase) != true)
                return;

            if (string.IsNullOrEmpty(value))
                return;

            if (DateTime.TryParse(value, out var dateValue))
                cardItem.EndDateUtc = dateValue;
        }
        
        public static void OfferCouponCode(this CardItem cardItem, string key, string value)
        {
            // The key checked is "CouponCode", not the property's name.
            if (key?.Equals("CouponCode", StringComparison.OrdinalIgnoreCase) != true)
                return;

            if (string.IsNullOrEmpty(value))
                return;

            cardItem.OfferCouponCode = value;
        }

        public static void RulesJavascript(this CardItem cardItem, string key, string value)
        {
            if (key?.Equals("RulesJavascript", StringComparison.OrdinalIgnoreCase) != true)
                return;

            if (string.IsNullOrEmpty(value))
                return;

            cardItem.RulesJavascript = value;
        }
        
        public static void Tags(this CardItem cardItem, string key, string value)
        {
            // Any key starting with "Tag:" adds its value, e.g. "Tag:1"="promo". The list is
            // created on first use, and repeated values are kept.
            if (key?.StartsWith("Tag:", StringComparison.OrdinalIgnoreCase) != true)
                return;

            if (string.IsNullOrEmpty(value))
                return;

            cardItem.Tags ??= new List<string>();
            cardItem.Tags.Add(value);
        }
        
        public static void Buttons(this CardItem cardItem, string key, string value)
        {
            if (key?.StartsWith("Button:", StringComparison.OrdinalIgnoreCase) != true)
                return;
            
            if (string.IsNullOrEmpty(value))
                return;
            
            // The button text comes from the key via GetValueAfter; the URL is the value.
            var text = key?.GetValueAfter(":", 1);
            
            // ContentCardProperties must already exist; only its Buttons list is created here.
            cardItem.ContentCardProperties.Buttons ??= new List<ContentCardButton>();
            cardItem.ContentCardProperties.Buttons.Add(new ContentCardButton() { Url = value, Text = text});
        }
    }
}
