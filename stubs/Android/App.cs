// Stands in for the Xamarin.Android framework on a phone (Mono.Android): activities, context,
// resources, preferences and the few value types that the app calls, in plain working form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

[assembly: InternalsVisibleTo("Device")]

namespace Android {
	public static class Resource {
		public static class Id {
			public const int Home = 16908332;
		}
	}
}

namespace Android.Runtime {
	[AttributeUsage(AttributeTargets.Assembly)]
	public class ResourceDesignerAttribute : Attribute {
		public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
		public string FullName { get; }
		public bool IsApplication { get; set; }
	}
}

namespace Android.Content.PM {
	public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.OS {
	public class Bundle {
		readonly Dictionary<string, int> _ints = new Dictionary<string, int>();
		public void PutInt(string key, int value) { _ints[key] = value; }
		public int GetInt(string key) { return _ints.GetValueOrDefault(key); }
	}
}

namespace Android.Util {
	public enum ComplexUnitType { Px, Dip }
	public class DisplayMetrics {
		/// <summary>
		/// Density is always 1 in this stub, so a dip value converts to the same number of pixels;
		/// on a phone it follows the screen.
		/// </summary>
		public float Density { get; } = 1;
	}
	public static class TypedValue {
		public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) {
			return unit == ComplexUnitType.Dip ? value * metrics.Density : value;
		}
	}
}

namespace Android.Graphics {
	public struct Color {
		int _rgb;
		/// <summary>
		/// Reads only the hex digits after the first character, unlike Android, which also accepts
		/// colour names such as red.
		/// </summary>
		public static Color ParseColor(string colorString) { return new Color { _rgb = Convert.ToInt32(colorString.Substring(1), 16) }; }
		public override string ToString() { return "#" + _rgb.ToString("X6"); }
	}
}

namespace Android.Content {
	public class Context {
		public AssetManager Assets { get; } = new AssetManager();
		public Resources Resources { get; } = new Resources();
		/// <summary>
		/// Creates the activity and runs its OnCreate and OnCreateOptionsMenu before returning.
		/// Android starts it later, through the system.
		/// </summary>
		public void StartActivity(Intent intent) { Android.App.Activity.Start(intent.Component); }
	}

	public class Intent {
		internal readonly Type Component;
		public Intent(Context packageContext, Type type) { Component = type; }
	}

	public interface ISharedPreferences {
		string GetString(string key, string defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor {
		ISharedPreferencesEditor PutString(string key, string value);
		void Apply();
	}
}

namespace Android.Preferences {
	/// <summary>The preferences live in memory for as long as the device runs.</summary>
	public static class PreferenceManager {
		internal static readonly Dictionary<string, string> Saved = new Dictionary<string, string>();

		public static ISharedPreferences GetDefaultSharedPreferences(Context context) { return new Preferences(); }

		class Preferences : ISharedPreferences, ISharedPreferencesEditor {
			public string GetString(string key, string defValue) { return Saved.GetValueOrDefault(key, defValue); }
			public ISharedPreferencesEditor Edit() { return this; }
			/// <summary>
			/// Writes straight into the shared dictionary, so a value is visible even without
			/// Apply, which does nothing here. In Android an edit takes effect only on Apply or
			/// Commit.
			/// </summary>
			public ISharedPreferencesEditor PutString(string key, string value) { Saved[key] = value; return this; }
			public void Apply() { }
		}
	}
}

namespace Android.Content.Res {
	public class AssetManager {
		public Stream Open(string fileName) { return File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName)); }
	}

	/// <summary>Names and files of the app's resources, from the Resource class that its assembly names.</summary>
	public class Resources {
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

		public string GetResourceEntryName(int resid) {
			return resid == Android.Resource.Id.Home ? "home" : Field(resid).Name;
		}

		static FieldInfo[] _fields;

		// Read once: the app's Resource class does not change while it runs.
		internal static IEnumerable<FieldInfo> Fields() {
			if (_fields == null) {
				var app = AppDomain.CurrentDomain.GetAssemblies().First(a => a.IsDefined(typeof(ResourceDesignerAttribute)));
				var table = app.GetType(app.GetCustomAttribute<ResourceDesignerAttribute>().FullName);
				_fields = table.GetNestedTypes().SelectMany(type => type.GetFields()).ToArray();
			}
			return _fields;
		}

		static FieldInfo Field(int resid) { return Fields().First(f => (int)f.GetValue(null) == resid); }

		/// <summary>The file of a layout or menu id: Resources/layout/NAME.axml, Resources/menu/NAME.xml.</summary>
		internal static string FileOf(int resid) {
			var field = Field(resid);
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", field.DeclaringType.Name.ToLowerInvariant());
			return Directory.GetFiles(folder, field.Name + ".*").Single();
		}
	}
}

namespace Android.App {
	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute {
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	public class Application : Context {
		public static Context Context { get; } = new Application();
	}

	/// <summary>Activities live on one back stack, the top one on screen.</summary>
	public class Activity : Context {
		internal static readonly List<Activity> Stack = new List<Activity>();
		internal readonly Menu Menu = new Menu();
		internal View Content;

		public MenuInflater MenuInflater { get { return new MenuInflater(); } }

		internal static void Start(Type type) {
			var activity = (Activity)Activator.CreateInstance(type);
			Stack.Add(activity);
			activity.OnCreate(null);
			activity.OnCreateOptionsMenu(activity.Menu);
		}

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		public virtual bool OnCreateOptionsMenu(IMenu menu) { return false; }
		public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
		public void SetContentView(int layoutResID) { Content = LayoutInflater.From(this).Inflate(layoutResID, null, false); }
		public T FindViewById<T>(int id) where T : View { return Content.FindViewById<T>(id); }
		public void Finish() { Stack.Remove(this); }
	}
}

namespace Java.Lang {
	public interface ICharSequence { }

	public class String : ICharSequence {
		readonly string _value;
		public String(string value) { _value = value; }
		public override string ToString() { return _value; }
	}
}
