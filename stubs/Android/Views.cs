// Stands in for the Xamarin.Android framework on a phone (Mono.Android and the Android Support
// libraries): views built from the app's layout files, menus, widgets, the drawer and the pager.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace Android.Views {
	public interface IMenu { }

	public interface IMenuItem {
		int ItemId { get; }
	}

	class Menu : List<IMenuItem>, IMenu { }

	record MenuItem(int ItemId) : IMenuItem;

	public class MenuInflater {
		public void Inflate(int menuRes, IMenu menu) {
			foreach (var item in XElement.Load(Resources.FileOf(menuRes)).Elements("item"))
				((Menu)menu).Add(new MenuItem(LayoutInflater.IdOf(item)));
		}
	}

	public class View {
		internal readonly List<View> Children = new List<View>();
		internal View Parent;
		internal Color? Background;

		public int Id { get; set; }
		public Context Context { get; internal set; }
		public event EventHandler Click;

		public void SetBackgroundColor(Color color) { Background = color; }

		public virtual bool PerformClick() {
			Click?.Invoke(this, EventArgs.Empty);
			return true;
		}

		public T FindViewById<T>(int id) where T : View { return (T)Tree().FirstOrDefault(view => view.Id == id); }

		internal IEnumerable<View> Tree() { return Children.SelectMany(child => child.Tree()).Prepend(this); }

		internal void Add(View child) {
			child.Parent = this;
			Children.Add(child);
		}
	}

	public class ViewGroup : View { }

	/// <summary>Creates a view per element of a layout file, by the element's type name.</summary>
	public class LayoutInflater {
		static readonly XNamespace Ns = "http://schemas.android.com/apk/res/android";
		Context _context;

		public static LayoutInflater From(Context context) { return new LayoutInflater { _context = context }; }

		/// <summary>
		/// Ignores root and attachToRoot and always returns the view unattached. Android adds the
		/// view to root when attachToRoot is true.
		/// </summary>
		public View Inflate(int resource, ViewGroup root, bool attachToRoot) {
			return Create(XElement.Load(Resources.FileOf(resource)));
		}

		View Create(XElement element) {
			string name = element.Name.LocalName.Split('.').Last();
			// Only id, text and hint are read from each element. An @string reference stays as raw
			// text, where Android would resolve it.
			var view = (View)Activator.CreateInstance(typeof(View).Assembly.GetTypes().First(type => type.Name == name));
			view.Context = _context;
			view.Id = IdOf(element);
			if (view is TextView text) {
				text.Text = (string)element.Attribute(Ns + "text");
				text.Hint = (string)element.Attribute(Ns + "hint");
			}
			foreach (var child in element.Elements())
				view.Add(Create(child));
			return view;
		}

		internal static int IdOf(XElement element) {
			string id = (string)element.Attribute(Ns + "id");
			string name = id?.Substring(id.IndexOf('/') + 1);
			return id == null ? 0 : (int)Resources.Fields().First(f => f.DeclaringType.Name == "Id" && f.Name == name).GetValue(null);
		}
	}
}

namespace Android.Widget {
	public class TextView : View {
		internal Color? TextColor;
		internal string Hint;

		public string Text { get; set; }
		public string Error { get; set; }

		public void SetTextColor(Color color) { TextColor = color; }
	}

	public class EditText : TextView { }

	public class Button : TextView { }

	/// <summary>A tap checks the button and unchecks the others in its group.</summary>
	public class RadioButton : Button {
		public bool Checked { get; set; }

		public override bool PerformClick() {
			// Unchecks every sibling whatever the parent is. In Android, only a RadioGroup makes
			// its buttons exclusive.
			foreach (var sibling in Parent.Children.OfType<RadioButton>())
				sibling.Checked = false;
			Checked = true;
			return base.PerformClick();
		}
	}

	public class RadioGroup : ViewGroup { }

	public class LinearLayout : ViewGroup { }
}

namespace Android.Webkit {
	public class WebSettings {
		public bool JavaScriptEnabled { get; set; }
	}

	public class WebView : ViewGroup {
		internal string Data;

		public WebSettings Settings { get; } = new WebSettings();

		public void LoadData(string data, string mimeType, string encoding) { Data = data; }
	}
}

namespace Android.Support.V7.Widget {
	public class Toolbar : ViewGroup {
		public string Title { get; set; }
	}
}

namespace Android.Support.V7.App {
	public class ActionBar {
		internal Toolbar Toolbar;

		public string Title { get { return Toolbar.Title; } set { Toolbar.Title = value; } }

		/// <summary>
		/// Does nothing in this stub; in Android it shows the up arrow on the bar.
		/// </summary>
		public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
	}

	public class AppCompatActivity : Activity {
		public ActionBar SupportActionBar { get; private set; }
		public FragmentManager SupportFragmentManager { get; } = new FragmentManager();

		/// <summary>The toolbar becomes the action bar, titled with the activity's label.</summary>
		public void SetSupportActionBar(Toolbar toolbar) {
			SupportActionBar = new ActionBar { Toolbar = toolbar, Title = GetType().GetCustomAttribute<ActivityAttribute>().Label };
		}
	}

	/// <summary>The home item opens the drawer when it is closed and closes it when it is open.</summary>
	public class ActionBarDrawerToggle : DrawerLayout.IDrawerListener {
		readonly DrawerLayout _drawer;

		public ActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes) {
			_drawer = drawerLayout;
		}

		public void SyncState() { }

		public bool OnOptionsItemSelected(IMenuItem item) {
			if (item.ItemId != Android.Resource.Id.Home)
				return false;
			_drawer.Open = !_drawer.Open;
			return true;
		}

		public virtual void OnDrawerOpened(View drawerView) { }
		public virtual void OnDrawerClosed(View drawerView) { }
	}
}

namespace Android.Support.V4.Widget {
	/// <summary>The first child is the content; the second is the drawer that opens over it.</summary>
	public class DrawerLayout : ViewGroup {
		readonly List<IDrawerListener> _listeners = new List<IDrawerListener>();
		bool _open;

		public interface IDrawerListener {
			void OnDrawerOpened(Android.Views.View drawerView);
			void OnDrawerClosed(Android.Views.View drawerView);
		}

		public void AddDrawerListener(IDrawerListener listener) { _listeners.Add(listener); }

		internal bool Open {
			get { return _open; }
			set {
				_open = value;
				foreach (var listener in _listeners)
					if (value) listener.OnDrawerOpened(Children[1]); else listener.OnDrawerClosed(Children[1]);
			}
		}
	}
}

namespace Android.Support.V4.App {
	public class Fragment {
		public Bundle Arguments { get; set; }
		public Context Context { get; internal set; }

		public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
	}

	public class FragmentManager { }

	public abstract class FragmentPagerAdapter : PagerAdapter {
		protected FragmentPagerAdapter(FragmentManager fm) { }

		public abstract Fragment GetItem(int position);
	}
}

namespace Android.Support.V4.View {
	public abstract class PagerAdapter {
		public abstract int Count { get; }

		public virtual ICharSequence GetPageTitleFormatted(int position) { return null; }
	}

	/// <summary>Shows the view of the current page's fragment, made with the pager's context.</summary>
	public class ViewPager : ViewGroup {
		PagerAdapter _adapter;
		int _current;

		public PagerAdapter Adapter { get { return _adapter; } set { _adapter = value; Show(0); } }
		public int CurrentItem { get { return _current; } set { Show(value); } }

		void Show(int position) {
			// An adapter with no pages throws here, because Math.Clamp refuses a maximum below its
			// minimum. Android shows an empty pager instead.
			_current = Math.Clamp(position, 0, _adapter.Count - 1);
			var fragment = ((FragmentPagerAdapter)_adapter).GetItem(_current);
			fragment.Context = Context;
			Children.Clear();
			Add(fragment.OnCreateView(LayoutInflater.From(Context), this, null));
		}
	}

	public static class ViewCompat {
		/// <summary>
		/// Does nothing here; Android raises the view by this elevation.
		/// </summary>
		public static void SetElevation(Android.Views.View view, float elevation) { }
	}
}
