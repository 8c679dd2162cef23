/*
 * Drives the reminder screen in two modes. Opened from the schedule panel it edits the row named
 * "Schedule" for the whole schedule; after "send RememberManager SetScreenInfo" with an exercise
 * name it edits that exercise's own row. Done writes the start time as day-month-year
 * hours:minutes, together with the repeat label, and a restart shows both again.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The reminder screen: pickers one at a time, and Done keeping the start time and repeat.
/// </summary>
public class ReminderTests : PlayerTest
{
	[Fact]
	public void WholeScheduleReminderIsKept()
	{
		Start("nl_NL.UTF-8");
		var screen = Do("tap", "click HomeButton", "click RadialButton03", "click RememberButton", "click DateButton");
		Assert.Contains("CatagoryLabel \"Hele schema\"", screen);
		Assert.Contains("DatePicker", screen);
		// The date picker opens at a fixed local position.
		Assert.Equal(new Vector3(-30f, -350f, 0f).ToString(), Find("DatePicker").transform.localPosition.ToString());

		// Opening the repeat picker closes the date picker.
		screen = Do("pick Date 24-12-2026", "pick Hour 9", "pick Minute 5", "click RepeatButton");
		Assert.Contains("DateLabel \"donderdag 24 dec. 09:05\"", screen);
		Assert.DoesNotContain("DatePicker", screen);
		Assert.Contains("RepeatPicker", screen);

		screen = Do("pick Repeat Elke dag", "click RememberDone");
		Assert.DoesNotContain("RememberPanel", screen);
		Assert.Contains("SchedulePanel", screen);
		var row = P.Scene.DM.GetScheduleItem("Schedule");
		// The repeat is stored as its shown label text, here the Dutch one.
		Assert.Equal(("24-12-2026 09:05", "Elke dag"), (row.StartTime, row.Repeat));
		Assert.Equal(1, PlayerPrefs.GetInt("Notif"));
		// The "Schedule" row does not count as an exercise, so the exercise list stays empty.
		Assert.Empty(P.Scene.DM.GetExerciseList());

		Start("nl_NL.UTF-8");
		screen = Do("tap", "click HomeButton", "click RadialButton03", "click RememberButton");
		Assert.Contains("DateLabel \"donderdag 24 dec. 09:05\"", screen);
		Assert.Contains("RepeatLabel \"Elke dag\"", screen);
		Do("click RememberDone");
		Assert.Equal("24-12-2026 09:05", P.Scene.DM.GetScheduleItem("Schedule").StartTime);

		// RememberReset sets the label back to a time of 00:00 and drops the stored day from it.
		screen = Do("click RememberButton", "click RememberReset");
		Assert.Matches("DateLabel \".* 00:00\"", screen);
		Assert.DoesNotContain("24 dec", screen);
	}

	[Fact]
	public void ExerciseReminderUpdatesItsRow()
	{
		Start();
		P.Scene.DM.CreateNewScheduleItem(new Schedule { Exercise = "Katrollen", Category = 0 });
		Start();
		// The send command calls SetScreenInfo on RememberManager with Katrollen, which switches
		// the screen to that exercise's row.
		var screen = Do("tap", "click HomeButton", "click RadialButton03", "click RememberButton", "send RememberManager SetScreenInfo Katrollen");
		Assert.Contains("ExerciseLabel \"01 Pulleys\"", screen);
		Assert.Contains("RememberSprite [Katrollen]", screen);

		Do("click DateButton", "pick Date 01-02-2027", "pick Hour 14", "pick Minute 30", "click RepeatButton", "pick Repeat Every week", "click RememberDone");
		var row = P.Scene.DM.GetScheduleItem("Katrollen");
		// Done updates the existing Katrollen row and keeps its Category 0.
		Assert.Equal(("01-02-2027 14:30", "Every week", 0), (row.StartTime, row.Repeat, row.Category));
		// Editing an exercise's reminder creates no "Schedule" row.
		Assert.Null(P.Scene.DM.GetScheduleItem("Schedule"));

		Start();
		screen = Do("tap", "click HomeButton", "click RadialButton03", "click RememberButton", "send RememberManager SetScreenInfo Katrollen");
		// The English label reads weekday, day, abbreviated month and time, as the Dutch one did.
		Assert.Contains("DateLabel \"Monday 1 Feb. 14:30\"", screen);
		Assert.Contains("RepeatLabel \"Every week\"", screen);
	}
}
