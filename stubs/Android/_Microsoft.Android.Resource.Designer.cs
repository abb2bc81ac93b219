// Stand-in for the _Microsoft.Android.Resource.Designer assembly that .NET for Android generates
// from the app's resources (only the ids the code names).
namespace _Microsoft.Android.Resource.Designer
{
	public partial class Resource
	{
	}

	public partial class ResourceConstant
	{
		public partial class Drawable
		{
			public const int wb_background = 0x7f080000;
			public const int wb_notif = 0x7f080001;
		}
	}
}
