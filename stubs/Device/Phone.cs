// Stands in for the phone: starts the app's launcher activity, prints the top screen as text and
// takes typed taps, one command a line: type ID TEXT, tap ID, menu ID (or home), page ID N, back.
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content.Res;
using Android.Preferences;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;

public static class Phone {
	public static Activity Top { get { return Activity.Stack.LastOrDefault(); } }

	public static void Main() {
		Start();
		Console.WriteLine(Screen());
		string line;
		while (Top != null && (line = Console.ReadLine()) != null) {
			Console.WriteLine("> " + line);
			Console.WriteLine(Run(line) + Screen());
		}
	}

	/// <summary>A new install: nothing saved, and the launcher activity alone on the stack.</summary>
	public static void Start() {
		Activity.Stack.Clear();
		PreferenceManager.Saved.Clear();
		var launcher = Assembly.Load("BodyIndex").GetTypes().Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
		Activity.Start(launcher);
	}

	/// <summary>Carries out one command; says why when it can't, else returns "".</summary>
	public static string Run(string line) {
		string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries).Concat(new[] { "", "", "" }).ToArray();
		string command = words[0], id = words[1], text = words[2];
		IMenuItem item = id == "home" ? new MenuItem(Android.Resource.Id.Home) : Top.Menu.FirstOrDefault(i => Name(i.ItemId) == id);
		var view = Top.Content.Tree().FirstOrDefault(v => v.Id != 0 && Name(v.Id) == id);
		if (command == "back")
			Top.Finish();
		else if (command == "menu" && item != null)
			Top.OnOptionsItemSelected(item);
		else if (command == "type" && view is EditText edit) {
			edit.Text = text;
			edit.Error = null;
		} else if (command == "tap" && view != null)
			view.PerformClick();
		else if (command == "page" && view is ViewPager pager && int.TryParse(text, out int page))
			pager.CurrentItem = page;
		else
			return (item == null && view == null && id != "" ? "unknown id: " + id : "unknown command: " + line) + "\n";
		return "";
	}

	public static string Screen() {
		if (Top == null)
			return "(the app has closed)";
		var screen = new StringBuilder("== " + Top.GetType().Name + "\n");
		Print(Top.Content, screen);
		return screen.Append("menu: home " + string.Join(" ", Top.Menu.Select(i => Name(i.ItemId))) + "\n").ToString();
	}

	static string Name(int id) { return Top.Resources.GetResourceEntryName(id); }

	static void Print(View view, StringBuilder screen) {
		string line = view switch {
			Toolbar bar => "bar: " + bar.Title + " " + (bar.Background?.ToString() ?? "default"),
			DrawerLayout drawer => "drawer: " + (drawer.Open ? "open" : "closed"),
			ViewPager pager => "pager: page " + pager.CurrentItem + " (0 to " + (pager.Adapter.Count - 1) + "), " + pager.Adapter.GetPageTitleFormatted(pager.CurrentItem),
			WebView web => Name(web.Id) + ": " + WebUtility.HtmlDecode(Regex.Replace(web.Data ?? "", @"(<[^>]*>|\s)+", " ")).Trim(),
			RadioButton radio => Name(radio.Id) + ": " + (radio.Checked ? "(x) " : "( ) ") + radio.Text,
			TextView text when view.Id != 0 => Name(text.Id) + ": " + (string.IsNullOrEmpty(text.Text) && text.Hint != null ? "[" + text.Hint + "]" : text.Text)
				+ (text.TextColor != null ? " " + text.TextColor : "") + (text.Error != null ? " error: " + text.Error : ""),
			_ => null,
		};
		if (line != null)
			screen.Append(line + "\n");
		// A closed drawer shows only its content, the first child.
		var shown = view is DrawerLayout closed && !closed.Open ? view.Children.Take(1) : view.Children;
		foreach (var child in shown)
			Print(child, screen);
	}
}
