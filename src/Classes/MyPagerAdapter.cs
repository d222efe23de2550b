/*
 * Feeds a FragmentPagerAdapter from two public lists. Titles sets the page count and each page's
 * title, and Fragments supplies the page at the same index, so Fragments needs at least as many
 * entries as Titles.
 */
using System.Collections.Generic;
using Android.Runtime;
using Android.Support.V4.App;
using Java.Lang;

namespace BodyIndex.Classes {
	public class MyPagerAdapter : FragmentPagerAdapter {
		public string[] Titles = { "" };
		public List<Fragment> Fragments = new List<Fragment>();

		public MyPagerAdapter(FragmentManager fm) : base(fm) { }

		public override ICharSequence GetPageTitleFormatted(int position) {
			// Wraps the title in a Java string, because this override must return an
			// ICharSequence.
			return new String(Titles[position]);
		}

		public override int Count {
			get { return Titles.Length; }
		}

		public override Fragment GetItem(int position) {
			return Fragments[position];
		}
	}
}
