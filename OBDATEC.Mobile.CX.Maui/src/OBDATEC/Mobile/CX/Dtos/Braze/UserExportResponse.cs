/*
 * A Braze export reply: its message and the exported users' fields.
 */
namespace OBDATEC.Mobile.CX.Dtos.Braze;

public class UserExportResponse
{
    public string Message { get; set; }
    public List<UserExportField> UserExportFields { get; set; }
}
