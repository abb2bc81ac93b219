// Stand-in for CommunityToolkit.Maui.Core.IPopupService: the app only declares a property of this type.
namespace CommunityToolkit.Maui.Core;

public interface IPopupService
{
}
