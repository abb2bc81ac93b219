/*
 * An empty class with no members, so only its type carries meaning.
 */
namespace OBDATEC.Mobile.CX.Maui;

public class AppSentToBackgroundMessage
{
}
