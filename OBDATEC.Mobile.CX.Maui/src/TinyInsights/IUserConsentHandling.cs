/*
 * Grants, revokes and checks user consent separately for each data type.
 */
namespace TinyInsights;

public interface IUserConsentHandling
{
    void GrantConsent(DataType dataType);

    void RevokeConsent(DataType dataType);

    bool HasConsent(DataType dataType);
}
