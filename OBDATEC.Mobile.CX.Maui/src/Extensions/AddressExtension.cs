/*
 * Turns address models into display text, compares an input address with a standardized one field
 * by field, reads the target tab and route from a Shell navigation URI, and maps a Radar SDK
 * address onto the API DTO. The formatters differ in how they treat missing parts.
 * FormatDeliveryAddressWithInstructions builds on FormatDeliveryAddress and FormatInstructions.
 * The URI helpers work on the URI's string form using regular expressions.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using AutoMapper;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class AddressExtension
    {
        /// <summary>
        /// A null address gives an empty string. Line1 always takes its own line, even when empty,
        /// and Line2 takes one only when non-empty. The last line is "City, State Zip" with no
        /// checks, e.g. "1 Main St", "Austin", "TX", "78701" gives "1 Main St" + newline + "Austin,
        /// TX 78701".
        /// </summary>
        public static string FormattedAddress(this Address address)
        {
            if (address == null)
            {
                return string.Empty;
            }

            var builder = new StringBuilder();
            builder.AppendLine(address.Line1);

            if (!string.IsNullOrEmpty(address.Line2))
            {
                builder.AppendLine(address.Line2);
            }

            builder.Append(address.City);
            builder.Append(", ");
            builder.Append(address.State);
            builder.Append(" ");
            builder.Append(address.ZipCode);

            return builder.ToString();
        }

        // EXTENSION METHOD
        public static bool IsSameAddress(this Address inputAddress, Address standardizedAddress)
        {
            // Comparison is ordinal and ignores case. A null Line2 and an empty Line2 count as
            // equal on both sides. Equals is called on inputAddress's Line1, City, State and
            // ZipCode, so these must be non-null. A null field on the standardized side just makes
            // the result false.
            return inputAddress.Line1.Equals(standardizedAddress.Line1, StringComparison.OrdinalIgnoreCase) &&
                   (inputAddress.Line2 ?? "").Equals(standardizedAddress.Line2 ?? "", StringComparison.OrdinalIgnoreCase) &&
                   inputAddress.City.Equals(standardizedAddress.City, StringComparison.OrdinalIgnoreCase) &&
                   inputAddress.State.Equals(standardizedAddress.State, StringComparison.OrdinalIgnoreCase) &&
                   inputAddress.ZipCode.Equals(standardizedAddress.ZipCode, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Every field is optional here, and a null address gives "". Each separator is written
        /// with the part after it. With only State "TX" and Zip "78701" the result is ", TX 78701".
        /// Trim drops the trailing newline left when only Line1 or Line2 is present.
        /// </summary>
        public static string FormatDeliveryAddress(this DeliveryAddress deliveryAddress)
        {
            StringBuilder deliveryAddressText = new StringBuilder();

            if (!string.IsNullOrEmpty(deliveryAddress?.Line1))
            {
                deliveryAddressText.AppendLine(deliveryAddress.Line1);
            }

            if (!string.IsNullOrEmpty(deliveryAddress?.Line2))
            {
                deliveryAddressText.AppendLine(deliveryAddress.Line2);
            }

            if (!string.IsNullOrEmpty(deliveryAddress?.City))
            {
                deliveryAddressText.Append(deliveryAddress.City);
            }

            if (!string.IsNullOrEmpty(deliveryAddress?.State))
            {
                deliveryAddressText.Append(", ");
                deliveryAddressText.Append(deliveryAddress.State);
            }

            if (!string.IsNullOrEmpty(deliveryAddress?.ZipCode))
            {
                deliveryAddressText.Append(" ");
                deliveryAddressText.Append(deliveryAddress.ZipCode);
            }

            return deliveryAddressText.ToString().Trim();
        }

        public static string FormatDeliveryAddress(
            this ExpandedDeliveryAddressResponse expandedDeliveryAddressResponse)
        {
            // Line2 is joined onto Line1's line with ", " rather than put on a new line. The break
            // is a literal "\n", not Environment.NewLine. Example: "1 Main St", "Apt 2", "Austin",
            // "TX", "78701" gives "1 Main St, Apt 2\nAustin, TX 78701".
            var deliveryAddressText = new StringBuilder(expandedDeliveryAddressResponse.Line1);

            if (!string.IsNullOrWhiteSpace(expandedDeliveryAddressResponse.Line2))
            {
                deliveryAddressText.Append(", ");
                deliveryAddressText.Append(expandedDeliveryAddressResponse.Line2);
            }

            deliveryAddressText.Append("\n");

            deliveryAddressText.Append(expandedDeliveryAddressResponse.City);
            deliveryAddressText.Append(", ");
            deliveryAddressText.Append(expandedDeliveryAddressResponse.State);
            deliveryAddressText.Append(" ");
            deliveryAddressText.Append(expandedDeliveryAddressResponse.ZipCode);

            return deliveryAddressText.ToString().Trim();
        }
        
        /// <summary>
        /// Returns "" when the address is null or has no instructions. Otherwise returns a header
        /// line followed by the instructions.
        /// </summary>
        public static string FormatInstructions(
            this DeliveryAddress deliveryAddress)
        {
            var deliveryAddressText = new StringBuilder();

            if (!string.IsNullOrEmpty(deliveryAddress?.Instructions))
            {
                deliveryAddressText.AppendLine("Delivery Instructions:");
                deliveryAddressText.Append(deliveryAddress.Instructions);
            }

            return deliveryAddressText.ToString();
        }      
        
        public static string FormatDeliveryAddressWithInstructions(
            this DeliveryAddress deliveryAddress)
        {
            var deliveryAddressText = FormatDeliveryAddress(deliveryAddress);
            var deliveryAddressTextWithInstructions = FormatInstructions(deliveryAddress);

            // With an address present, a blank line separates it from the instructions. If there
            // are no instructions, the result ends with those two newlines.
            if (!string.IsNullOrEmpty(deliveryAddressText))
            {
                return deliveryAddressText + Environment.NewLine + Environment.NewLine+ 
                       deliveryAddressTextWithInstructions;
            }
            return deliveryAddressTextWithInstructions;
        }

        public static NavigationTabs ExtractTab(this Uri uri)
        {
            // None is returned when the pattern doesn't match or the first segment is neither a
            // known tab nor the shell name.
            var nextTab = NavigationTabs.None;
            var appShellString = nameof(AppShell);
            // Anchored at the end after a "//". Group 1 holds the path after "AppShell/", and
            // group 2 holds the whole path when that prefix is absent. A trailing slash is
            // allowed. "//AppShell/Orders/details" gives group 1 "Orders/details", so the first
            // segment is "Orders". "//AppShell" alone falls to group 2 as "AppShell", which maps
            // to Home below.
            var regexPattern = "//(?:" + appShellString + "/((?:[^/]+)(?:/[^/]+)*)|((?:[^/]+)(?:/[^/]+)*))/?$";

            // Match the regular expression against the input text  
            Match match = Regex.Match(uri.ToString(), regexPattern);

            if (match.Success)
            {
                Match firstMatch = !string.IsNullOrEmpty(match.Groups[1].Value)
                    ? Regex.Match(match.Groups[1].Value, @"[^/]+") // After AppShell
                    : Regex.Match(match.Groups[2].Value, @"[^/]+"); // Without AppShell

                // Parsing ignores case. IsDefined is needed because TryParse also accepts numeric
                // text such as "42" that names no member. The fallback comparison with the shell
                // name is case-sensitive.
                if (Enum.TryParse<NavigationTabs>(firstMatch.Groups[0].Value, true, out var enumValue) && 
                    Enum.IsDefined(typeof(NavigationTabs), enumValue))
                {
                    nextTab = enumValue;
                }
                else if (firstMatch.Groups[0].Value == appShellString)
                {
                    //if going to the main app
                    nextTab = NavigationTabs.Home;
                }
            }

            return nextTab;
        }

        public static string ExtractRoute(this Uri uri)
        {
            var nextRoute = string.Empty;
            // Takes the last run of non-slash characters at the very end.
            // "//AppShell/Orders/details" gives "details". A URI ending in "/" does not match, so
            // the result is "".
            var regexPattern = @"[^/]+$";

            // Match the regular expression against the input text  
            Match match = Regex.Match(uri.ToString(), regexPattern);
            if (match.Success)
            {
                nextRoute = match.Value;
            }

            return nextRoute;
        }

        public static RadarAddress RadarSDKAddressResponseToAPIDto(this VelteLix.RadarAddress sdkAddress)
        {
            // A new mapper configuration is built on each call. Members are copied by AutoMapper's
            // name matching into a fresh RadarAddress.
            var mapperConfig = new MapperConfiguration(cfg => cfg.CreateMap<VelteLix.RadarAddress, RadarAddress>());
            var mapper = mapperConfig.CreateMapper();
            return mapper.Map<VelteLix.RadarAddress, RadarAddress>(sdkAddress, new RadarAddress());
        }
    }
}
