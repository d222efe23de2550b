/*
 * Shows the Terms page the same way the About screen does: it sets the title, applies the theme
 * color with the same green fallback, and loads Pages/Terms.html into a WebView without enabling
 * JavaScript. Choosing About from the menu starts that screen and finishes this one, choosing
 * Terms does nothing further, and the home item closes the screen.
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
	[Activity(Label = "Body Index", MainLauncher = false, Icon = "@drawable/ic_launcher", Theme = "@style/AppBaseTheme", ScreenOrientation=ScreenOrientation.Portrait)]			
	public class TermsActivity : BaseActivity
	{
		string _themeColor = "";

		protected override int LayoutResource
		{
			get { return Resource.Layout.TermsLayout; }
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SupportActionBar.Title = "Terms";

			TypedValue.ApplyDimension (ComplexUnitType.Dip, 4, Resources.DisplayMetrics);

			_themeColor = GetString ("themeColor");
			if (string.IsNullOrEmpty(_themeColor)) 
			{
				_themeColor = "#689F38";
			}
			ChangeColor(Color.ParseColor(_themeColor));

			WebView text = FindViewById<WebView>(Resource.Id.text);
			string html;
			using (StreamReader sr = new StreamReader(Application.Context.Assets.Open("Pages/Terms.html"))) {
				html = sr.ReadToEnd ();
			}

			// The markup goes in directly, with the MIME type and encoding given explicitly.
			text.LoadData (html, "text/html", "UTF-8");

		}
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			int id = item.ItemId;

			switch (id) {

			case Resource.Id.about:
				StartActivity (new Intent (this , typeof (AboutActivity)) );
				// Finishing after the start means Back from About does not return to this screen.
				Finish ();
				return true;
			case Resource.Id.terms:
				return true;
			default:
				// Home is found by its entry name rather than by an id constant. Any other item
				// goes to the base handler.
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
