/*
 * Builds a MyDrawerToggle with open and close string resources, registers it as the drawer's
 * listener, and only then calls SyncState on it.
 */
using Android.Support.V7.App;
using Android.Support.V4.Widget;

namespace BodyIndex.Classes {
	public class DrawerToggle {
		public MyDrawerToggle Toggle;
		DrawerLayout Drawer;
		public DrawerToggle(AppCompatActivity activity, DrawerLayout drawer) {
			Drawer = drawer;
			Toggle = new MyDrawerToggle(activity, Drawer, Resource.String.open_drawer, Resource.String.close_drawer);
			Drawer.AddDrawerListener(Toggle);
			Toggle.SyncState();
		}
	}
}
