/*
 * Content page that loads its XAML layout, then uses the given TutorialViewModel as its binding
 * source.
 */
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups;

public partial class TutorialView : BaseContentPage
{
	public TutorialView(TutorialViewModel tutorialViewModel)
	{
		InitializeComponent();
		BindingContext = tutorialViewModel;
	}
}
