/*
 * Seeds rows or chooses them through the chooser, then checks the region-specific display of one
 * stored rating's date and region, which chooser button is marked when a region is reopened, and
 * the separate framing of one exercise.
 */
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Per-region rules of the timeline, the schedule's button table and the camera framing.
/// </summary>
public class RegionRuleTests : PlayerTest
{
	[Fact]
	public void StoredRatingShowsItsOwnDateAndRegion()
	{
		Start();
		// The stored date holds no time, so the label shows 00:00. Catagory 2 is shown as Neck.
		P.Scene.DM.CreateNewTimeLineItem(new Timeline { Smile = 1, Pain = 30, Exercise = "Draaien nek", Date = "05:03:2024", Catagory = 2 });
		Start();
		var screen = Do("tap", "click HomeButton", "click RadialButton02");
		Assert.Contains("Date \"5 March at 00:00\"", screen);
		Assert.Contains("Category \"Neck\"", screen);
	}

	[Theory]
	[InlineData("ShoulderColliderLeft")]
	[InlineData("BackCollider")]
	[InlineData("NeckCollider")]
	[InlineData("ElbowColliderRight")]
	[InlineData("KneeColliderLeft")]
	[InlineData("CalveColliderRight")]
	[InlineData("HipColliderLeft")]
	[InlineData("AnkleColliderRight")]
	public void ReopenedRegionMarksItsChosenButton(string collider)
	{
		Start();
		Do("tap", "click HomeButton", "click RadialButton03", "click SelectExercises", "tap " + collider, "click ScheduleButton01", "click SelectDone");
		// Reopening the same region marks only the button chosen before.
		var screen = Do("tap " + collider);
		Assert.Single(Regex.Matches(screen, "colour white"));
		Assert.Contains("ScheduleButton01 colour white", screen);
	}

	[Fact]
	public void SquatChosenInBackMarksItsBackSlot()
	{
		Start();
		// Squat is stored under Category 1, Back, not Knee.
		P.Scene.DM.CreateNewScheduleItem(new Schedule { Exercise = "Squat", Category = 1 });
		Start();
		var screen = Do("tap", "click HomeButton", "click RadialButton03", "click SelectExercises", "tap BackCollider");
		Assert.Single(Regex.Matches(screen, "colour white"));
		// The marked slot follows the stored category: Squat takes ScheduleButton14, the last of
		// Back's 14 buttons, not the Knee table's first button.
		Assert.Contains("ScheduleButton14 colour white", screen);
	}

	[Fact]
	public void ForearmStretchHasItsOwnFraming()
	{
		Start();
		// This exercise gets field of view 48, not the 63 seen for the Back exercise.
		Assert.Contains("camera: fov 48,", Do("tap", "tap ElbowColliderLeft", "click Button01"));
	}
}
