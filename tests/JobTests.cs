/*
 * Drives the app as a user would, through Phone commands, and checks the printed screen text. The
 * constructor gives each test a fresh install, with an empty back stack and no saved preferences.
 * Parallel runs are turned off because the stack and the preferences are static and shared by
 * every test.
 */
using Android.Support.V4.View;
using BodyIndex;
using BodyIndex.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job as a new user does it on the device: Phone starts the launcher and takes the commands.
public class JobTests {
	const string Inputs = "type age 30|type weight 250|type height 70|type waist 40|tap male|tap calculate";

	public JobTests() { Phone.Start(); }

	static string Do(string commands) {
		foreach (string command in commands.Split('|'))
			Assert.Equal("", Phone.Run(command));
		return Phone.Screen();
	}

	[Fact]
	public void CalculateShowsEachIndexInItsColour() {
		string screen = Do(Inputs);
		Assert.Contains("bar: Body Index #C74B46", screen);
		Assert.Contains("bmi: BMI 35.9 #C74B46\nbf: Body fat 33.7 %, fat 84.4 lb, lean 165.6 lb #C74B46\nci: CI 20.2 #F4842D\nwhtr: WHtR 0.57 #EBBF21", screen);
	}

	[Fact]
	public void AnEmptyFieldIsMarkedAndNothingElseChanges() {
		string before = Do(Inputs);
		string after = Do("type weight|tap calculate");
		// The only change is the emptied weight field, which now shows its hint and error. The
		// results and the bar colour stay from the first calculation.
		Assert.Equal(before.Replace("weight: 250", "weight: [Weight (pounds)] error: Enter a number"), after);
	}

	[Fact]
	public void LearnCardsOpenInTheDrawerAndTurn() {
		string screen = Do("menu home|page pager 3");
		Assert.Contains("drawer: open", screen);
		Assert.Contains("pager: page 3 (0 to 6), CI\nwebView: Corpulence index (CI) CI is kilograms", screen);
		var pager = Phone.Top.FindViewById<ViewPager>(Resource.Id.pager);
		// Index 7 is one past the seven cards, and the screen then shows the first card, BMR.
		pager.Adapter = new MyPagerAdapter(null) { Titles = new[] { "past the end" }, Fragments = { LearnCardFragment.NewInstance(7) } };
		Assert.Contains("webView: Basal metabolic rate (BMR)", Phone.Screen());
		Assert.Contains("drawer: closed", Do("menu home"));
	}

	[Fact]
	public void AboutShowsItsPageAndGivesWayToTerms() {
		Assert.Contains("bar: About #689F38\ntext: About Body Index", Do("menu about"));
		Assert.StartsWith("== TermsActivity", Do("menu terms"));
		Assert.StartsWith("== MainActivity", Do("menu home"));
	}

	[Fact]
	public void TermsShowsItsPageInTheSavedColourAndGivesWayToAbout() {
		Do(Inputs);
		Assert.Contains("bar: Terms #C74B46\ntext: Terms of use", Do("menu terms"));
		Assert.StartsWith("== AboutActivity", Do("menu about"));
		Assert.StartsWith("== MainActivity", Do("menu home"));
	}
}
