using _Microsoft.Android.Resource.Designer;

namespace OBDATEC.Mobile.CX.Maui;

public partial class Resource : ResourceConstant
{
}
