using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels
{
    /// <summary>
    /// The shell's view model: the Order tab's first page and the navigation hooks.
    /// </summary>
    public partial class AppShellViewModel : BaseViewModel
    {
        /// <summary>
        /// Called from the shell's constructor, before the shell is the window's page, so the
        /// Order tab (store selection, or the cart when it holds items) is set once the main
        /// thread is free.
        /// </summary>
        public void SetOrderContent()
        {
            Application.Current.Dispatcher.Dispatch(Navigation.SetOrderTabView);
        }

        /// <summary>
        /// Runs on every appearance of the shell; the navigation events are hooked the first time
        /// only, once the shell has shown its first page (that navigation comes from no page).
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            if (!IsInitialized)
            {
                Shell.Current.Navigated += OnFirstNavigated;
            }
        }

        private async void OnFirstNavigated(object sender, ShellNavigatedEventArgs e)
        {
            Shell.Current.Navigated -= OnFirstNavigated;
            await Navigation.InitializeAsync();
        }
    }
}
