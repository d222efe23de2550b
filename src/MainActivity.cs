/*
 * Builds the main screen and runs the calculation. On creation it sets up the drawer toggle, fills
 * the pager with one learn-card fragment per title, and wires the calculate button. Calculate
 * parses the four fields and marks every one that is not a number. If all four parse, it builds
 * the BMI, body-fat, CI and WHtR results from them and the chosen sex, and writes each result in
 * its colour. It then tints the toolbar with the BMI colour and saves that colour. Menu items go
 * to the drawer toggle first and otherwise open About or Terms.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using BodyIndex.Classes;

namespace BodyIndex
{
	[Activity(Label = "Body Index", MainLauncher = true, Icon = "@drawable/icon", Theme = "@style/AppBaseTheme", ScreenOrientation = ScreenOrientation.Portrait)]
	public class MainActivity : BaseActivity
	{
		DrawerToggle _drawerToggle;

		protected override int LayoutResource
		{
			get { return Resource.Layout.MainLayout; }
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			_drawerToggle = new DrawerToggle(this, FindViewById<DrawerLayout>(Resource.Id.drawer));

			// The titles follow the order of LearnCardFragment.FilePaths.
			var adapter = new MyPagerAdapter(SupportFragmentManager);
			adapter.Titles = new[] { "BMR", "BFP", "BMI", "CI", "LBM", "WHtR", "WHR" };
			// Card i gets index i, so the length of the titles array sets how many cards the pager
			// holds.
			for (int i = 0; i < adapter.Titles.Length; i++)
				adapter.Fragments.Add(LearnCardFragment.NewInstance(i));
			FindViewById<ViewPager>(Resource.Id.pager).Adapter = adapter;

			FindViewById<Button>(Resource.Id.calculate).Click += (sender, e) => Calculate();
		}

		void Calculate()
		{
			int age, weight, waist;
			double height;
			// Every field is read, so that each bad one is marked at once.
			bool valid = Check(Resource.Id.age, int.TryParse(Text(Resource.Id.age), out age))
				& Check(Resource.Id.weight, int.TryParse(Text(Resource.Id.weight), out weight))
				& Check(Resource.Id.height, double.TryParse(Text(Resource.Id.height), out height))
				& Check(Resource.Id.waist, int.TryParse(Text(Resource.Id.waist), out waist));
			// Returns before any result is written, so the earlier results, the toolbar colour and
			// the saved colour all stay as they were.
			if (!valid)
				return;

			// Male gives 1; female, or no button checked, gives 0.
			int gender = FindViewById<RadioButton>(Resource.Id.male).Checked ? 1 : 0;
			var bmi = new BmiStruct(weight, height);
			// Body fat takes the finished BMI value, so the BMI must be built first; with weight
			// 250 and height 70 that value shows as 35.9.
			var bf = new BfStruct(age, gender, weight, bmi.Value);
			var ci = new CiStruct(weight, height);
			var whtr = new WhtrStruct(age, gender, waist, height);

			// The values are formatted in the current culture, with one decimal place for BMI,
			// body fat and CI and two for WHtR.
			Show(Resource.Id.bmi, string.Format("BMI {0:0.0}", bmi.Value), bmi.Color);
			Show(Resource.Id.bf, string.Format("Body fat {0:0.0} %, fat {1:0.0} lb, lean {2:0.0} lb", bf.Percentage, bf.Fat, bf.Lean), bf.Color);
			Show(Resource.Id.ci, string.Format("CI {0:0.0}", ci.Value), ci.Color);
			Show(Resource.Id.whtr, string.Format("WHtR {0:0.00}", whtr.Value), whtr.Color);

			// The same colour string, such as "#C74B46", tints the bar and is stored under
			// "themeColor" in the default preferences, where it outlives this activity.
			ChangeColor(Color.ParseColor(bmi.Color));
			SetString("themeColor", bmi.Color);
		}

		string Text(int id)
		{
			return FindViewById<EditText>(id).Text;
		}

		/// <summary>
		/// Only sets an error when parsing failed; it never clears one.
		/// </summary>
		bool Check(int id, bool isNumber)
		{
			if (!isNumber)
				FindViewById<EditText>(id).Error = "Enter a number";
			return isNumber;
		}

		void Show(int id, string text, string color)
		{
			var view = FindViewById<TextView>(id);
			view.Text = text;
			view.SetTextColor(Color.ParseColor(color));
		}

		/// <summary>
		/// The drawer toggle sees every item first. Only items it does not claim reach the About
		/// and Terms cases, and anything else goes to the base class.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (_drawerToggle.Toggle.OnOptionsItemSelected(item))
				return true;

			switch (item.ItemId) {
			case Resource.Id.about:
				StartActivity(new Intent(this, typeof(AboutActivity)));
				return true;
			case Resource.Id.terms:
				StartActivity(new Intent(this, typeof(TermsActivity)));
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}
	}
}
