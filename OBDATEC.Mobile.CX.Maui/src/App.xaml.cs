/*
 * Sets a light theme, shows an AppShell as the main page and replaces the window content mapping.
 * Lifecycle events are tied to services: start loads app data and checks version availability
 * through the view model, resume opens a new insights session, and sleep flushes collected
 * insights.
 */
#nullable disable
using Microsoft.Maui.Handlers;
using TinyInsights;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.ViewModels;
using OBDATEC.Mobile.CX.Maui.Views.More;

namespace OBDATEC.Mobile.CX.Maui
{
    public partial class App : Application
    {
        private readonly AppViewModel appViewModel;

        public App(AppViewModel appViewModel)
        {
            this.appViewModel = appViewModel;
            UserAppTheme = AppTheme.Light;
            InitializeComponent();
            MainPage = new AppShell();
            // ModifyMapping passes the previous mapping to OnWorkaround as its third argument. The
            // handler ignores that argument and calls MapContent directly, so only the stock
            // content mapping runs.
            WindowHandler.Mapper.ModifyMapping(nameof(IWindow.Content), OnWorkaround);
        }

        void OnWorkaround(IWindowHandler arg1, IWindow arg2, Action<IElementHandler, IElement> arg3)
        {
            WindowHandler.MapContent(arg1, arg2);
        }

        protected override void OnStart()
        {
            appViewModel.SetAppDataAsync();
            appViewModel.CheckVersionAvailability();
        }

        protected override void OnResume()
        {
            base.OnResume();

            ServicesProvider.GetRequiredService<IInsights>().CreateNewSession();
        }

        protected override async void OnSleep()
        {
            base.OnSleep();

            await ServicesProvider.GetRequiredService<IInsights>().FlushAsync();
        }
    }
}
