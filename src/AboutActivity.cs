/*
 * Shows the app's About page. On creation it sets the action bar title, applies a theme color and
 * loads an HTML asset into a WebView. Choosing Terms from the menu starts that screen and finishes
 * this one, so the two screens replace each other instead of stacking.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using V7 = Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using Android.Util;
using Android.Content.PM;
using Android.Support.V7.Widget;


namespace BodyIndex
{

	[Activity(Label = "Body Index", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/AppBaseTheme", ScreenOrientation=ScreenOrientation.Portrait)]			
	public class AboutActivity : BaseActivity
	{
		string _themeColor = "";

		protected override int LayoutResource
		{
			get { return Resource.Layout.AboutLayout; }
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SupportActionBar.Title = "About";

			TypedValue.ApplyDimension (ComplexUnitType.Dip, 4, Resources.DisplayMetrics);

			_themeColor = GetString ("themeColor");
			// A null or empty lookup falls back to a fixed green, so Color.ParseColor always gets
			// a hex string.
			if (string.IsNullOrEmpty(_themeColor)) 
			{
				_themeColor = "#689F38";
			}
			ChangeColor(Color.ParseColor(_themeColor));

			WebView text = FindViewById<WebView>(Resource.Id.text);
			string html;

			// The using block closes the asset stream once the whole page has been read into one
			// string.
			using (StreamReader sr = new StreamReader(Application.Context.Assets.Open("Pages/About.html"))) {
				html = sr.ReadToEnd ();
			}

			text.Settings.JavaScriptEnabled = true;
			text.LoadData (html  , "text/html", "UTF-8");
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			int id = item.ItemId;

			switch (id) {

			// Choosing About while already on it is handled here, so nothing else happens.
			case Resource.Id.about:
				return true;
			case Resource.Id.terms:
				StartActivity (new Intent (this , typeof (TermsActivity)) );
				Finish ();
				return true;
			default:
				// The Up/home button has no case of its own, so it is matched by its resource
				// entry name. Any other unmatched item goes to the base handler.
				string resId = this.Resources.GetResourceEntryName (item.ItemId);
				if (resId == "home") {
					Finish ();
					return true;

				}
				break;
			}

			return base.OnOptionsItemSelected (item);
		}
	}
}
