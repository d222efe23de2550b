/*
 * Passes the activity, the drawer and the open and close description ids unchanged to
 * ActionBarDrawerToggle.
 */
using Android.Support.V4.Widget;
using Android.Support.V7.App;

namespace BodyIndex.Classes {
	public class MyDrawerToggle : ActionBarDrawerToggle {
		public MyDrawerToggle(AppCompatActivity activity, DrawerLayout drawer, int openDrawer, int closeDrawer)
			: base(activity, drawer, openDrawer, closeDrawer) { }
	}
}
