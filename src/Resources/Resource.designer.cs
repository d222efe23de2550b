[assembly: global::Android.Runtime.ResourceDesignerAttribute("BodyIndex.Resource", IsApplication=true)]

namespace BodyIndex
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int about = 0x7f050000;
			public const int age = 0x7f050001;
			public const int bf = 0x7f050002;
			public const int bmi = 0x7f050003;
			public const int calculate = 0x7f050004;
			public const int ci = 0x7f050005;
			public const int drawer = 0x7f050006;
			public const int female = 0x7f050007;
			public const int height = 0x7f050008;
			public const int male = 0x7f050009;
			public const int pager = 0x7f05000a;
			public const int terms = 0x7f05000b;
			public const int text = 0x7f05000c;
			public const int toolbar = 0x7f05000d;
			public const int waist = 0x7f05000e;
			public const int webView = 0x7f05000f;
			public const int weight = 0x7f050010;
			public const int whtr = 0x7f050011;
		}

		public partial class Layout
		{
			public const int AboutLayout = 0x7f030000;
			public const int MainLayout = 0x7f030001;
			public const int TermsLayout = 0x7f030002;
			public const int learn_cards = 0x7f030003;
		}

		public partial class Menu
		{
			public const int main_menu = 0x7f060000;
		}

		public partial class String
		{
			public const int close_drawer = 0x7f070000;
			public const int open_drawer = 0x7f070001;
		}
	}
}
