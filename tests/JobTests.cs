/*
 * Drives the app by text commands and asserts on the screen dump that Do returns, with some direct
 * reads of the data manager, PlayerPrefs and scene objects. Each test begins with Start, which
 * builds a Player over the test's own temporary data folder. A second Start in the middle of a
 * test acts as a relaunch, so anything checked after it has come back from storage. Do fails at
 * the first command that answers with text, and when the engine has logged an error, so a refused
 * step fails at that command and not at a later assertion.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of shared/JOBS.md, run through the player's commands and read off its screen.
/// </summary>
public class JobTests : PlayerTest
{
	/// <summary>
	/// This is only the start of the hotspot line. A Contains check with it passes when hotspots
	/// are on and ShoulderColliderLeft is listed first; the off state prints "hotspots: off"
	/// instead.
	/// </summary>
	const string AllHotspots = "hotspots: ShoulderColliderLeft";

	[Fact]
	public void StartShowsHelpAndLoadsStoredRows()
	{
		Start();
		P.Scene.DM.CreateNewScheduleItem(new Schedule { Exercise = "Katrollen", Category = 0 });
		P.Scene.DM.CreateNewTimeLineItem(new Timeline { Smile = 4, Exercise = "Zagen", Date = "01:02:2026" });

		// This restart makes the grids below get built from the rows stored just above.
		var screen = Start().Show();
		Assert.Contains("HelpPanel", screen);
		Assert.DoesNotContain("HomeButton", screen);
		Assert.DoesNotContain("RadialButton", screen);
		Assert.Contains("hotspots: off", screen);
		// Each grid has one child per stored row: the Katrollen schedule row and the Zagen rating.
		Assert.Equal(1, Find("ScheduleGrid").transform.childCount);
		Assert.Equal(1, Find("TimelineGrid").transform.childCount);
	}

	[Fact]
	public void TapDismissesHelpInPortraitOnly()
	{
		Start();
		var screen = Do("orient landscape-left", "tap");
		Assert.Contains("HelpPanel", screen);

		// A new Player begins the portrait case, in which one tap dismisses the help and turns the
		// hotspots and the dragger on.
		Start();
		screen = Do("tap");
		Assert.DoesNotContain("HelpPanel", screen);
		Assert.Contains("HomeButton", screen);
		Assert.Contains("RadialButton04", screen);
		Assert.Contains(AllHotspots, screen);
		// The trailing comma pins the value to exactly 180, so a dump showing 1800 or 180.5 would
		// not match.
		Assert.Contains("yaw 180,", screen);
		Assert.True(P.Scene.Dragger.enabled);
	}

	[Fact]
	public void HorizontalDragTurnsTheFigure()
	{
		Start();
		Do("tap");
		// A drag whose first value is zero leaves the yaw at 180. "drag -300" turns it to 34.31,
		// so the assertion pins the exact result of the turning rule, not just a change.
		Assert.Contains("yaw 180,", Do("drag 0 -300"));
		Assert.Contains("yaw 34.31,", Do("drag -300"));
	}

	[Theory]
	[InlineData("ShoulderColliderRight", "Shoulder", "01 Pulleys", 10)]
	[InlineData("BackCollider", "Back", "01 Round back", 14)]
	[InlineData("NeckCollider", "Neck", "01 Neck bending", 8)]
	[InlineData("ElbowColliderLeft", "Wrist", "01 Forearm stretch", 2)]
	[InlineData("KneeColliderRight", "Knee", "01 Squat", 4)]
	[InlineData("CalveColliderLeft", "Calf", "01 Calf stretch", 2)]
	[InlineData("HipColliderRight", "Hip", "01 Inner thigh stretch", 4)]
	[InlineData("AnkleColliderLeft", "Ankle", "01 Balance on one leg", 1)]
	public void RegionTapListsItsExercises(string collider, string header, string first, int count)
	{
		Start();
		// The last tap, on NeckCollider, must not replace the open list: the header still names
		// the first region. A region tap while the exercise panel is showing is therefore ignored.
		var screen = Do("tap", "tap " + collider, "tap NeckCollider");
		Assert.Contains("ExerciseHeader \"" + header + "\"", screen);
		// The first button's label sits on the next line, one level deeper, so the exact newline
		// and indent are part of the match.
		Assert.Contains("Button01\n          Label \"" + first + "\"", screen);
		// This counts lines with an eight-space indent followed by "Button" and two digits, which
		// are the exercise buttons. BackCollider, for example, must give 14.
		Assert.Equal(count, Regex.Matches(screen, @"\n        Button\d\d").Count);
		// All buttons but one are drawn grey; with 10 shoulder buttons, 9 must be grey.
		Assert.Equal(count - 1, Regex.Matches(screen, @"Button\d\d colour \(0.5, 0.5, 0.5, 1\)").Count);
	}

	[Fact]
	public void ExerciseButtonPlaysTheExercise()
	{
		Start();
		var screen = Do("tap", "tap ShoulderColliderLeft", "click Button01");
		Assert.DoesNotContain("ExercisePanel", screen);
		Assert.Contains("HeaderLabel \"Pulleys\"", screen);
		Assert.Contains("figure: playing Katrollen, yaw 180, props HandleLeft HandleRight Stool Elastics02", screen);
		Assert.Contains("hotspots: off", screen);
		// Once an exercise plays, no LensFlare under the human stays enabled.
		Assert.DoesNotContain(P.Scene.Human.GetComponentsInChildren<LensFlare>(), f => f.enabled);
		Assert.Contains("camera: fov 43.5, position (0, 0.23, -1.768), rotation (4, 0, 0)", screen);

		// While the exercise plays, a region tap opens no list.
		screen = Do("tap KneeColliderLeft");
		Assert.DoesNotContain("ExercisePanel", screen);

		// Two Home clicks open and close the menu without choosing anything, so hotspots stay off
		// and the calf tap still opens nothing.
		screen = Do("click HomeButton", "click HomeButton", "tap CalveColliderLeft");
		Assert.Contains("hotspots: off", screen);
		Assert.DoesNotContain("ExercisePanel", screen);
	}

	[Fact]
	public void InfoButtonTogglesTheInstructions()
	{
		Start();
		var screen = Do("tap", "tap BackCollider", "click Button01", "click InfoButton");
		Assert.Contains("InfoHeader \"Round back\"", screen);
		Assert.Contains("InfoSprite [Bolletje maken]", screen);
		Assert.Contains("InfoText \"Round back: move slowly, repeat 10 times.\"", screen);
		Assert.DoesNotContain("MeasureButton", screen);

		// The second click closes the instructions, brings the measure button back and leaves
		// Caster enabled.
		screen = Do("click InfoButton");
		Assert.DoesNotContain("InfoPanel", screen);
		Assert.Contains("MeasureButton", screen);
		Assert.True(P.Scene.Caster.enabled);
	}

	[Fact]
	public void RatingGoesIntoTimelineAndDatabase()
	{
		Start();
		var screen = Do("tap", "tap BackCollider", "click Button01", "click MeasureButton", "click MeasureDone");
		// Done with no smiley chosen gives a one-button dialog, and nothing is stored.
		Assert.Contains("dialog: \"Please choose a smiley first.\" [1] OK", screen);

		// "dialog 1" presses the dialog's single OK button before the rating is filled in.
		screen = Do("dialog 1", "click 3", "slide Slider 0.457", "type Notes ging goed");
		Assert.Contains("3 colour white", screen);
		// 0.457 shows as 45%, not 46%, so the percentage is cut down, not rounded.
		Assert.Contains("SliderLabel \"45%\"", screen);

		screen = Do("click MeasureDone");
		Assert.DoesNotContain("MeasurePanel", screen);
		var row = P.Scene.DM.GetTimelineItems().Single();
		// The rating is stored under the name that the Round back info sprite carries, with
		// Catagory 1 for Back and Pain 45 from the slider.
		Assert.Equal((3, 45, "ging goed", "Bolletje maken", 1), (row.Smile, row.Pain, row.Notes, row.Exercise, row.Catagory));
		Assert.Equal(1, Find("TimelineGrid").transform.childCount);

		Do("click MeasureButton", "click 5", "click MeasureDone");
		// With no notes typed, the stored notes are a single space, not an empty string.
		Assert.Equal(" ", P.Scene.DM.GetTimelineItems().Last().Notes);
	}

	[Fact]
	public void TimelineShowsNewestRatingFirst()
	{
		Start();
		Do("tap", "tap BackCollider", "click Button01", "click MeasureButton", "click 2", "slide Slider 0.1", "type Notes eerste", "click MeasureDone",
		   "click HomeButton", "click RadialButton01", "tap NeckCollider", "click Button01", "click MeasureButton", "click 6", "slide Slider 0.8",
		   "type Notes tweede", "click MeasureDone");
		// The neck rating was stored second, yet it is listed first under the name 99997; the
		// older back rating follows as 99998.
		var screen = Do("click HomeButton", "click RadialButton02");
		// This builds the day without a leading zero and the full English month name, matching the
		// English date label.
		var today = DateTime.Now.Day + " " + DateTime.Now.ToString("MMMM", System.Globalization.CultureInfo.InvariantCulture);
		// The pattern walks the newest row line by line: icon, one unchecked line, smiley, date,
		// notes, exercise label, category, pain, then the older row's icon.
		Assert.Matches("99997\n.*Icon \\[Buigen nek\\]\n.*\n.*Smiley \\[Gelukkig\\]\n.*Date \"" + today + " at \\d\\d:\\d\\d\"\n.*Notes \"tweede\"\n"
			+ ".*Exercise \"01 Neck bending\"\n.*Category \"Neck\"\n.*Pain \"80%\"\n.*99998\n.*Icon \\[Bolletje maken\\]", screen);

		Start();
		screen = Do("tap", "click HomeButton", "click RadialButton02");
		// After the restart the order comes back from storage: six lines between each row name and
		// its category, neck above back.
		Assert.Matches("99997\n(.*\n){6}.*Category \"Neck\"\n.*\n.*99998\n(.*\n){6}.*Category \"Back\"", screen);
	}

	[Fact]
	public void RadialMenuOpensAndSwitchesPanels()
	{
		Start();
		var screen = Do("tap", "click HomeButton");
		// RadialButton04 is disabled until an exercise has been chosen from a region.
		Assert.Contains("RadialButton04 disabled", screen);
		Assert.Equal(new Vector3(-13.5f, 195f, 0).ToString(), Find("RadialButton01").transform.localPosition.ToString());
		// While the menu is open, the hotspot list runs from KneeColliderRight straight to
		// CalveColliderRight.
		Assert.Contains("hotspots: ShoulderColliderLeft ShoulderColliderRight BackCollider NeckCollider ElbowColliderLeft ElbowColliderRight KneeColliderLeft KneeColliderRight CalveColliderRight", screen);

		screen = Do("click RadialButton02", "click HomeButton", "click RadialButton03");
		Assert.Contains("SchedulePanel", screen);
		Assert.DoesNotContain("TimelinePanel", screen);
		// After RadialButton03 the menu is closed again, with RadialButton01 back at the origin.
		Assert.Equal(Vector3.zero.ToString(), Find("RadialButton01").transform.localPosition.ToString());

		screen = Do("click HomeButton", "click RadialButton01", "tap HipColliderLeft", "click Button01", "click HomeButton");
		// Choosing an exercise from the hip list enables RadialButton04.
		Assert.DoesNotContain("RadialButton04 disabled", screen);
		screen = Do("click RadialButton01");
		// RadialButton01 returns the figure to idle and hides the exercise headers.
		Assert.Contains("figure: playing idle, yaw 180", screen);
		Assert.DoesNotContain("Header", screen);

		screen = Do("click HomeButton", "click RadialButton04");
		// RadialButton04 reopens the list of the last region used, here Hip.
		Assert.Contains("ExerciseHeader \"Hip\"", screen);

		screen = Do("click HomeButton", "click RadialButton01", "click HomeButton", "tap BackCollider");
		Assert.Contains("ExerciseHeader \"Back\"", screen);
		// Back on the figure, the hotspot list once more includes CalveColliderLeft ahead of
		// CalveColliderRight.
		Assert.Contains("CalveColliderLeft CalveColliderRight HipColliderLeft HipColliderRight AnkleColliderLeft", screen);
	}

	[Fact]
	public void ChosenExercisesMakeTheSchedule()
	{
		Start();
		var screen = Do("tap", "click HomeButton", "click RadialButton03", "click SelectExercises", "tap ShoulderColliderLeft", "click ScheduleButton02");
		Assert.Contains("ScheduleHeader \"Shoulder\"", screen);
		// A click on ScheduleButton02 in the shoulder table leaves it unmarked.
		Assert.DoesNotContain("ScheduleButton02 colour white", screen);
		screen = Do("click ScheduleButton01", "click SelectDone", "tap KneeColliderLeft", "click ScheduleButton01", "click SelectDone", "click ChooserDone");
		// The first chosen exercise becomes row 99998, with a Mark and its label; the second
		// becomes 99997.
		Assert.Contains("99998 [Row]\n          Icon [Katrollen]\n          Mark\n          Label \"01 Pulleys\"", screen);
		Assert.Contains("99997 [Row]\n          Icon [Squat]", screen);
		Assert.Equal(new[] { "Katrollen", "Squat" }, P.Scene.DM.GetExerciseList());
		// Choosing exercises sets the Notif preference to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Notif"));

		Start();
		screen = Do("tap", "click HomeButton", "click RadialButton03", "click SelectExercises", "tap ShoulderColliderLeft");
		// After the restart, the stored Katrollen row marks ScheduleButton01 in the shoulder
		// table.
		Assert.Contains("ScheduleButton01 colour white", screen);
		// Clicking the marked button again unchooses it, and ChooserDone removes its row.
		screen = Do("click ScheduleButton01", "click SelectDone", "click ChooserDone");
		Assert.DoesNotContain("Pulleys", screen);
		Assert.Equal(new[] { "Squat" }, P.Scene.DM.GetExerciseList());
		// After the unchoosing, Notif reads 0 although Squat stays in the schedule.
		Assert.Equal(0, PlayerPrefs.GetInt("Notif"));
	}

	[Fact]
	public void ScheduleRowsPlaySlideAndDelete()
	{
		Start();
		P.Scene.DM.CreateNewScheduleItem(new Schedule { Exercise = "Katrollen", Category = 0 });
		P.Scene.DM.CreateNewScheduleItem(new Schedule { Exercise = "Kuit rekken", Category = 5 });
		Start();
		Do("tap", "click HomeButton", "click RadialButton03", "swipe 99997 250 0");
		// A swipe of 250 leaves the row at x 100, so its slide stops short of the full swipe.
		Assert.Equal(100f, Find("99997").transform.localPosition.x);

		// Delete inside a row removes that row's stored exercise, here the Category 5 row that was
		// added second.
		var screen = Do("click 99997/Delete");
		Assert.DoesNotContain("99997", screen);
		Assert.Equal(new[] { "Katrollen" }, P.Scene.DM.GetExerciseList());

		// Clicking a row body plays its exercise and closes the schedule panel.
		screen = Do("click 99998");
		Assert.Contains("figure: playing Katrollen", screen);
		Assert.Contains("HeaderLabel \"Pulleys\"", screen);
		Assert.DoesNotContain("SchedulePanel", screen);

		screen = Do("click HomeButton", "click RadialButton03", "click ScheduleDone");
		Assert.DoesNotContain("SchedulePanel", screen);

		// This row is added before the restart, so the new Player lists it as 99997, and Delete
		// removes it.
		P.Scene.DM.CreateNewScheduleItem(new Schedule { Exercise = "KSquat", Category = 4 });
		Start();
		screen = Do("tap", "click HomeButton", "click RadialButton03", "click 99997/Delete");
		Assert.DoesNotContain("Squat", screen);
		Assert.Equal(new[] { "Katrollen" }, P.Scene.DM.GetExerciseList());
	}

	[Fact]
	public void LandscapeHidesTheInterfaceAndReframes()
	{
		Start();
		Do("tap", "tap BackCollider", "click Button05");
		var screen = Do("orient landscape-left");
		// Turning to landscape during an exercise hides the main panel and the hotspots and
		// switches to the landscape framing.
		Assert.DoesNotContain("MainPanel", screen);
		Assert.Contains("hotspots: off", screen);
		Assert.Contains("camera: fov 23, position (0.1, 1.2, -1.746), rotation (23.76, 0, 0)", screen);

		screen = Do("orient portrait");
		Assert.Contains("MainPanel", screen);
		// Back in portrait, the panel returns along with the portrait field of view.
		Assert.Contains("camera: fov 63,", screen);
	}

	[Fact]
	public void BuyButtonOffersTheStorePage()
	{
		Start();
		var screen = Do("tap", "tap BackCollider", "click BuyButton");
		Assert.Contains("dialog: \"This is the Lite version. Buy the full version for all exercises.\" [1] No, thanks [2] Buy", screen);
		screen = Do("dialog 1");
		// "No, thanks" closes the dialog without opening any page.
		Assert.DoesNotContain("dialog", screen);
		Assert.DoesNotContain("url:", screen);

		// Only the Buy button of the dialog opens a page, which the dump shows on a "url:" line.
		screen = Do("click BuyButton", "dialog 2");
		Assert.Contains("url: https://play.google.com/store/apps/details?id=nl.meldalio.fysio", screen);
	}

	[Fact]
	public void TextsFollowTheDeviceLanguage()
	{
		// Start sets LANG before building the Player, and that selects the Dutch texts.
		Start("nl_NL.UTF-8");
		Assert.Contains("Tik om te beginnen.", P.Show());
		var screen = Do("tap", "tap BackCollider");
		Assert.Contains("ExerciseHeader \"Rug\"", screen);
		Assert.Contains("Label \"01 Bolletje maken\"", screen);
		Assert.Contains("BuyButton\n      Title \"Volledige versie\"", screen);
		Start();
		Assert.Contains("Tap to start.", P.Show());

		// The source folders are found relative to the test binaries' folder.
		var src = Path.Combine(AppContext.BaseDirectory, "../../../../src");
		// Group 2 of the pattern is the literal key given to Language.Get or as the second
		// argument of Localized, and it is collected from both source folders.
		var keys = Directory.GetFiles(src, "*.cs").Concat(Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "../../../../player"), "*.cs"))
			.SelectMany(f => Regex.Matches(File.ReadAllText(f), "(Language\\.Get *\\(|Localized\\([^,]+,) *\"([^\"]+)\"").Select(m => m.Groups[2].Value))
			.Distinct().ToList();
		// The scan must find more than 140 keys. An empty scan would make every Except below empty
		// and let the language checks pass without checking anything.
		Assert.True(keys.Count > 140);
		foreach (var lang in new[] { "EN", "NL" })
		{
			// Each line's key is its text before the first "="; a line without one counts as a
			// whole key.
			var file = File.ReadAllLines(Path.Combine(src, "Resources/Languages", lang + ".txt")).Select(l => l.Split('=')[0]);
			Assert.Empty(keys.Except(file));
		}
	}

	[Fact]
	public void ElasticLinesFollowTheirHandles()
	{
		Start();
		var screen = Do("tap", "tap ShoulderColliderLeft", "click Button09");
		Assert.Contains("figure: playing Elastieken binnen", screen);
		Assert.Contains("line Line01: (0.3, 0.05, 0) -> (0.6, 0.2, 0)", screen);
		Assert.DoesNotContain("KatLine", screen);

		Find("HandleRight").transform.localPosition = new Vector3(0.4f, 0.3f, 0);
		// After the handle moves and one frame of 1/60 s runs, the line's first point follows it
		// while the second stays put.
		P.Frames(1f / 60);
		Assert.Contains("line Line01: (0.4, 0.25, 0) -> (0.6, 0.2, 0)", P.Show());
	}

	[Fact]
	public void ScreenSizeClassesFrameDifferently()
	{
		// Starts at the given screen size, plays the fifth Back exercise and returns just the
		// camera line of the dump.
		string Camera(int width, int height)
		{
			Start("en_US.UTF-8", width, height);
			return Regex.Match(Do("tap", "tap BackCollider", "click Button05"), "camera: .*").Value;
		}
		var large = Camera(1080, 1920);
		Assert.Equal("camera: fov 63, position (0.1, 1.131, -1.746), rotation (15.7, 0, 0)", large);
		// 1080 by 1920 and 720 by 1280 get the same framing; 480 by 800 gets its own.
		Assert.Equal(large, Camera(720, 1280));
		Assert.Equal("camera: fov 56.2, position (0, 0.85, -1.768), rotation (9.42, 1.84, 0)", Camera(480, 800));
	}
}
