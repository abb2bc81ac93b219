/*
 * Checks how BaseService.HandleApiExceptionAsync turns a failure into the AppException it throws:
 * its error code, message and metadata. Answer builds a Refit ApiException from a real request and
 * response, so the handler reads the status and the JSON body as a failed login call gives them.
 * Network exceptions and the app's own AppException are passed in directly.
 */
using System.Net;
using System.Text;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using Refit;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

/// <summary>How BaseService turns a failed call into the AppException whose code picks the user's message.</summary>
public class ErrorCodeTests
{
    /// <summary>
    /// Exposes the protected handler; the optional login goes with the failure so its email can end
    /// up in the metadata.
    /// </summary>
    sealed class Service : BaseService
    {
        public Task Fail(Exception e, LoginRequest login = null) => HandleApiExceptionAsync(e, login);
    }

    /// <summary>
    /// A null body becomes empty content. RequestMessage is set on the response as well as passed
    /// in, and ApiException.Create is awaited because it reads the content.
    /// </summary>
    static Task<ApiException> Answer(HttpStatusCode status, string body)
    {
        var request = new HttpRequestMessage(HttpMethod.Post, "http://127.0.0.1/accounts/login");
        var response = new HttpResponseMessage(status) { Content = new StringContent(body ?? "", Encoding.UTF8, "application/json"), RequestMessage = request };
        return ApiException.Create(request, HttpMethod.Post, response, new RefitSettings());
    }

    /// <summary>
    /// Cases: a known Code in the body wins over the status (4002 gives
    /// IncorrectUsernameOrPassword); an unknown number gives Unknown even with 400; an HTML body
    /// falls back to the status (408 gives ConnectionTimeout); an empty 424 gives FailedDependency.
    /// </summary>
    [Theory]
    [InlineData(HttpStatusCode.BadRequest, "{\"Code\":4002,\"Message\":\"Wrong password\"}", ErrorCode.IncorrectUsernameOrPassword)]
    [InlineData(HttpStatusCode.BadRequest, "{\"Code\":123456}", ErrorCode.Unknown)]
    [InlineData(HttpStatusCode.RequestTimeout, "<html>timeout</html>", ErrorCode.ConnectionTimeout)]
    [InlineData(HttpStatusCode.FailedDependency, "", ErrorCode.FailedDependency)]
    public async Task AFailedAnswerTakesTheBodysKnownCodeElseOneForItsStatus(HttpStatusCode status, string body, ErrorCode expected)
    {
        // The handler is expected to throw in every case; returning, or throwing another type,
        // fails the test.
        var failure = await Assert.ThrowsAsync<AppException>(async () => await new Service().Fail(await Answer(status, body)));

        Assert.Equal(expected, failure.ErrorCode);
    }

    [Fact]
    public async Task TheBodysMessageMetadataAndTheLoginGoWithTheCode()
    {
        // Code 108 carries a Metadata object whose mfaToken entry the AppException is expected to
        // keep.
        var answer = await Answer(HttpStatusCode.BadRequest, "{\"Code\":108,\"Message\":\"Code sent\",\"Metadata\":{\"mfaToken\":\"t-1\"}}");

        var failure = await Assert.ThrowsAsync<AppException>(() => new Service().Fail(answer, new LoginRequest { Email = "a@b.co", Password = "Secret123" }));

        Assert.Equal(ErrorCode.MultiFactorAuthenticationRequired, failure.ErrorCode);
        Assert.Equal("Code sent", failure.Message);
        Assert.Equal("t-1", failure.Metadata["mfaToken"]);
        // The login's email joins the body's metadata under its own key rather than replacing it.
        Assert.Equal("a@b.co", failure.Metadata[AppExceptionMetadataKeys.Email]);
    }

    [Fact]
    public async Task ANetworkFailureIsATimeoutOrACommunicationErrorAndAnAppErrorPassesAsItIs()
    {
        var service = new Service();
        var own = new AppException(ErrorCode.NoConnectivity);

        // A TaskCanceledException wrapped in an AggregateException still counts as a timeout; a
        // refused HttpRequestException is a communication error.
        Assert.Equal(ErrorCode.ConnectionTimeout, (await Assert.ThrowsAsync<AppException>(() => service.Fail(new AggregateException(new TaskCanceledException())))).ErrorCode);
        Assert.Equal(ErrorCode.HttpCommunicationError, (await Assert.ThrowsAsync<AppException>(() => service.Fail(new HttpRequestException("refused")))).ErrorCode);
        // Assert.Same: an AppException is rethrown as the same instance, not wrapped or rebuilt.
        Assert.Same(own, await Assert.ThrowsAsync<AppException>(() => service.Fail(own)));
    }
}
