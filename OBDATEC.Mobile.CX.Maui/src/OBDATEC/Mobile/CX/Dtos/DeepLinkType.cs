/*
 * The link format a DeepLinkInfo holds; LegacyDeepLink is 0.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum DeepLinkType
{
    LegacyDeepLink,
    FirebaseDynamicLink
}
