/*
 * Checks the rules the app's forms put on their fields, and how ValidatableObject applies them.
 * Field wraps a value with its rules. Validate returns whether the value passes and, unless
 * silent, fills Errors with the messages of only the rules that fail.
 */
using OBDATEC.Mobile.CX.Maui.Validations;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

/// <summary>The field checks the app's forms (sign up, sign in code, profile, add a visit) arrange on their fields.</summary>
public class FormValidationTests
{
    /// <summary>
    /// The params array becomes the field's rule list, so a field built with no rules has an empty
    /// list.
    /// </summary>
    static ValidatableObject<string> Field(string value, params IValidationRule<string>[] rules) =>
        new() { Value = value, Validations = rules.ToList() };

    [Theory]
    [InlineData("phone", "", true)]               // the phone number is optional
    [InlineData("phone", "(555) 123-4567", true)]
    [InlineData("phone", "555-1234", false)]
    [InlineData("name", "Mary-Jo O'Neil", true)]
    [InlineData("name", "R2D2", false)]
    [InlineData("zip", "12345-6789", true)]
    [InlineData("zip", "1234", false)]
    [InlineData("password", "secret123", true)]
    [InlineData("password", "secretpass", false)]
    [InlineData("password", "abc1", false)]
    [InlineData("code", "123-456", true)]
    [InlineData("code", "12345", false)]
    public void EachFieldTakesWhatItsRuleAllows(string field, string value, bool valid)
    {
        // "code" falls to the default arm, so any field name not matched above gets CodeRule.
        IValidationRule<string> rule = field switch
        {
            "phone" => new PhoneRule(),
            "name" => new NameRule<string>(),
            "zip" => new ZipCodeRule(),
            "password" => new IsValidPasswordRule<string>(),
            _ => new CodeRule()
        };
        // With one rule on the field, Validate gives that rule's verdict alone.
        Assert.Equal(valid, Field(value, rule).Validate());
    }

    [Fact]
    public void ASilentCheckShowsNoMessageAndAShownOneNamesOnlyTheFailingRules()
    {
        var email = Field("", new IsNotNullOrEmptyRule<string> { ValidationMessage = "enter" }, new EmailRule { ValidationMessage = "invalid" });

        // A silent check still returns false, but leaves Errors empty, so nothing shows under the
        // field.
        Assert.False(email.Validate(silent: true));
        Assert.Empty(email.Errors);

        // "a@b" is not empty, so only the email rule fails and only its message is listed.
        email.Value = "a@b";
        Assert.False(email.Validate());
        Assert.Equal(["invalid"], email.Errors);

        // Spaces around an otherwise valid address don't make it fail, and a passing check clears
        // the earlier message.
        email.Value = " a@b.co ";
        Assert.True(email.Validate());
        Assert.Empty(email.Errors);
    }

    [Fact]
    public void AConfirmationFollowsItsPasswordAndChecksAgainOnEachChangeOnceAsked()
    {
        // The password field has no rules of its own; the match rule reads its value.
        var password = Field("Secret123");
        var confirm = Field("Secret123", new MatchPairValidationRule<string>(password) { ValidationMessage = "mismatch" });

        // performOnPropertyChanged makes each later change of Value validate again: the next line
        // sets IsValid to false and fills Errors without a call to Validate.
        Assert.True(confirm.Validate(performOnPropertyChanged: true));
        confirm.Value = "Secret12";
        Assert.False(confirm.IsValid);
        Assert.Equal(["mismatch"], confirm.Errors);

        // Once the password changes to match, a call to Validate on the confirmation passes.
        password.Value = "Secret12";
        Assert.True(confirm.Validate());
    }
}
