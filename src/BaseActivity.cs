using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;

namespace BodyIndex
{
	/// <summary>
	/// Sets the page's layout, makes its toolbar the action bar with the up arrow, inflates the
	/// options menu, and reads and writes the saved string preferences.
	/// </summary>
	public abstract class BaseActivity : AppCompatActivity
	{
		Toolbar _toolbar;

		protected abstract int LayoutResource { get; }

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(LayoutResource);
			_toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(_toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.main_menu, menu);
			return true;
		}

		protected void ChangeColor(Color color)
		{
			_toolbar.SetBackgroundColor(color);
		}

		// An unsaved key reads as "".
		protected string GetString(string key)
		{
			return PreferenceManager.GetDefaultSharedPreferences(this).GetString(key, "");
		}

		protected void SetString(string key, string value)
		{
			PreferenceManager.GetDefaultSharedPreferences(this).Edit().PutString(key, value).Apply();
		}
	}
}
