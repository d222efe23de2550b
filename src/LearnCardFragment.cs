/*
 * Shows one bundled HTML page in a WebView, chosen by a position index. NewInstance stores the
 * position in the fragment's Arguments bundle. OnCreateView reads the position back, picks a path
 * from the list built in the constructor, reads that asset into a string and loads it as HTML.
 */
using System.Collections.Generic;
using System.IO;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Webkit;

namespace BodyIndex {
	public class LearnCardFragment : Fragment {

		View _root;

		public List<string> FilePaths;
		/// <summary>
		/// The position travels in the Arguments bundle under the key "position", which
		/// OnCreateView reads back.
		/// </summary>
		public static LearnCardFragment NewInstance(int position) {
			var fragment = new LearnCardFragment();
			Bundle bundle = new Bundle();
			bundle.PutInt("position", position);
			fragment.Arguments = bundle;
			return fragment;
		}

		public LearnCardFragment() {
			FilePaths = new List<string>();
			FilePaths.Add("Pages/Learn_BMR.html");
			FilePaths.Add("Pages/Learn_BFP.html");
			FilePaths.Add("Pages/Learn_BMI.html");
			FilePaths.Add("Pages/Learn_CI.html");
			FilePaths.Add("Pages/Learn_LBM.html");
			FilePaths.Add("Pages/Learn_WHtR.html");
			FilePaths.Add("Pages/Learn_WHR.html");
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			_root = inflater.Inflate(Resource.Layout.learn_cards, container, false);

			var webView = _root.FindViewById<WebView>(Resource.Id.webView);
			int position = Arguments.GetInt("position");

			// Positions at or past the end of the list fall back to the first page.
			string path = FilePaths[0];
			if (position < FilePaths.Count)
				path = FilePaths[position];


			string content;

			// Both the stream and the reader are disposed once the whole asset has been read into
			// content.
			using (Stream stream = Context.Assets.Open(path))
			using (StreamReader reader = new StreamReader(stream)) {
				content = reader.ReadToEnd();
			}

			// The page is passed as a string rather than loaded from a path.
			webView.LoadData(content, "text/html", "UTF-8");

			ViewCompat.SetElevation(_root, 50);

			return _root;
		}
	}
}
