// Stand-in for the _Microsoft.Android.Resource.Designer assembly that .NET for Android generates.
namespace _Microsoft.Android.Resource.Designer
{
	public partial class Resource
	{
	}
}
