/*
 * Backs the sign-in/sign-up popup. The constructor maps each supported SocialType to an external
 * authentication service, each wired to this view model's busy indicator and terms-and-conditions
 * popup. ApplyQueryAttributes stores the SignInSignUpContext whose Route decides where to navigate
 * after a successful sign-in; without a route the popup is simply closed. SocialAsync runs the
 * chosen provider and then, only if SecurityContext.User was set, records the user id and
 * analytics before navigating. The protected helpers give derived view models validation and
 * email/password login.
 */
using System;
using System.Linq;
using VelteLix;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.TNC;
using static OBDATEC.Mobile.CX.Maui.Services.Analytics.AnalyticsScreen;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups {
  public partial class LogInSignUpViewModel : BaseViewModel {
    protected readonly IAccountService AccountService;
    private readonly IApplicationService ApplicationService;
    /// <summary>
    /// Holds exactly three entries (Apple, Facebook, Google); these services are built once per
    /// view model instance.
    /// </summary>
    private Dictionary<SocialType, IExternalAuthenticationService> externalAuthenticationHandler;

    protected SignInSignUpContext Context { get; set; }

    public LogInSignUpViewModel(IAccountService accountService, IApplicationService applicationService) {
      AccountService = accountService;
      ApplicationService = applicationService;
      externalAuthenticationHandler = new Dictionary<SocialType, IExternalAuthenticationService> {
                { SocialType.Apple, GetAppleAuthenticationService() },
                { SocialType.Facebook, GetFacebookAuthenticationService() },
                { SocialType.Google, GetGoogleAuthenticationService() },
            };
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query) {
      if (query != null && query.TryGetValue("SignInSignUpContext", out object obj) && obj is SignInSignUpContext signInSignUpContext) {
        Context = signInSignUpContext;
      }

      query?.Clear();
    }

    [RelayCommand]
    async Task CloseAsync() {
      await Navigation.PopAsync();
    }

    [RelayCommand]
    public async Task SocialAsync(SocialType socialType) {
      try {
        // A SocialType missing from the map throws KeyNotFoundException here, which the general
        // catch below passes to ExceptionHandler.
        await externalAuthenticationHandler[socialType].OnAuthenticateAsync();
        // If authentication finished without producing a user, the popup stays open and nothing is
        // logged.
        if (SecurityContext.User == null) {
          return;
        }

        try {
          // Any failure from Radar.SetUserId is swallowed so that it cannot stop the sign-in flow.
          Radar.SetUserId();
        } catch {
        }

        string userType = SecurityContext.User.MainAccountType;
        // The account's MainAccountType is passed as both of the last two arguments.
        FirebaseAnalytics.SignIn(nameof(AnalyticsScreen.SignIn), userType, userType);

        if (string.IsNullOrEmpty(Context?.Route)) {
          await Navigation.PopAsync();
          return;
        }

        // The nested Context, not the SignInSignUpContext itself, is the navigation parameter for
        // the next page.
        await Navigation.NavigateToAsync(Context?.Route, Context?.Context, animated: true);
      } catch (OperationCanceledException) {
        Console.WriteLine("Login canceled.");
      } catch (Exception ex) {
        // Clears the busy state before deciding how to report the error.
        await SetIsBusyAsync(false);
        // Exception messages containing "1001" are treated like a cancellation: they are only
        // logged, and no error is shown.
        if (ex.Message.Contains("1001")) {
          Console.WriteLine("Login canceled.");
          return;
        }

        await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
      }
    }

    private AppleAuthenticationService GetAppleAuthenticationService() {
      return new AppleAuthenticationService(AccountService, AppSettings, DeviceInfo, Dialog, Navigation) {
        IsBusyAsync = async (isbusy) => {
          if (isbusy) {
            await SetIsBusyAsync(true);
          } else {
            await SetIsBusyAsync(false);
          }
        },
        ShowTermAndConditionAsync = ShowTermAndConditionAsync,
      };
    }

    private FacebookAuthenticationService GetFacebookAuthenticationService() {
      return new FacebookAuthenticationService(AccountService, AppSettings, DeviceInfo, Dialog, Navigation) {
        IsBusyAsync = async (isbusy) => {
          if (isbusy) {
            await SetIsBusyAsync(true);
          } else {
            await SetIsBusyAsync(false);
          }
        },
        ShowTermAndConditionAsync = ShowTermAndConditionAsync,
      };
    }

    private GoogleAuthenticationService GetGoogleAuthenticationService() {
      return new GoogleAuthenticationService(AccountService, AppSettings, DeviceInfo, Dialog, Navigation) {
        IsBusyAsync = async (isbusy) => {
          if (isbusy) {
            await SetIsBusyAsync(true);
          } else {
            await SetIsBusyAsync(false);
          }
        },
        ShowTermAndConditionAsync = ShowTermAndConditionAsync,
      };
    }

    protected async Task<bool> ShowTermAndConditionAsync() {
      string content = await ApplicationService.GetTermsContentAsync("terms-conditions");
      // Removes the span between the Header Start and Header End markers before the content is
      // displayed.
      content = content.RemoveContentBetweenPattern("<!--Header Start -->.*?<!--Header End -->");
      string html = "<html lang='en'><head><meta charset='UTF-8'><meta name='viewport' content='width=device-width, initial-scale=1, maximum-scale=1' /></head><body>{0}</body></html>";
      // The content is a Format argument rather than the format string, so braces inside it are
      // not parsed as format items.
      string tnc = string.Format(html, content);
      // Clears the busy indicator before the modal is shown. The method returns the bool the terms
      // popup produces.
      await SetIsBusyAsync(false);
      return await Navigation.ShowModalPopupAsync<TermAndConditionViewModel, string, bool>(tnc);
    }

    protected void SilentlyValidateInputs(params ValidatableObject<string>[] inputs) {
      // Calls Validate(true) on every input passed in; with no inputs, nothing happens.
      inputs.ForEach(x => x.Validate(true));
    }

    /// <summary>
    /// Intent defaults to null when no LoginIntent is given.
    /// </summary>
    protected LoginRequest GetLoginRequest(string email, string password, LoginIntent? loginIntent = null) {
      return new LoginRequest {
        Email = email,
        Password = password,
        Intent = loginIntent
      };
    }

    protected Task LoginAsync(LoginRequest loginRequest) {
      // The task is returned without awaiting, so any failure surfaces at the caller's await.
      return AccountService.LoginAsync(loginRequest);
    }
  }
}
