using System.Reflection;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests;

[Collection(AppCollection.Name)]
public class PagesTests(AppFixture app)
{
    /// <summary>
    /// Navigation pushes a page by its view model's name: each such page is built from the app's
    /// services as the shell builds it, with its XAML's resources, and shows that view model.
    /// </summary>
    [Fact]
    public async Task EveryPageNavigationPushesOpensWithItsViewModel()
    {
        // The routes MauiProgram registered (MAUI keeps them to itself).
        var routes = ((System.Collections.IDictionary)typeof(Routing).GetField("s_routes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
            .Keys.Cast<string>().Where(r => r.EndsWith("ViewModel")).ToList();
        // Opened inside the customer-care flow only, once SelectYourTopic has filled its CustomerCare.
        string[] afterTopic = ["SelectYourRestaurantViewModel", "YourExperienceViewModel", "ShareContactInformationViewModel", "SubmitFeedbackViewModel"];
        routes = routes.Except(afterTopic).ToList();

        var failed = await OnMain(() => routes.Select(route =>
        {
            try
            {
                var page = (Page)Routing.GetOrCreateContent(route, Get<IServiceProvider>());
                return page.BindingContext?.GetType().Name == route ? null : $"{route}: {page.GetType().Name} shows {page.BindingContext?.GetType().Name}";
            }
            catch (Exception e)
            {
                return $"{route}: {e.GetBaseException()}";
            }
        }).Where(f => f != null).ToList());

        Assert.True(failed.Count == 0, string.Join("\n", failed));
    }
}
