/*
 * Empty abstract base that gives list-item view models change notification through
 * ObservableObject.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Base;

public abstract class BaseItemViewModel : ObservableObject
{
}
