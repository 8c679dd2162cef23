/*
 * Writes schedule and timeline rows through the data manager, then calls Start again so a new
 * Player reads them back from the same temporary data folder; every read assertion therefore also
 * checks that the rows outlived a restart.
 */
using System.Linq;
using Xunit;

public class DatabaseTests : PlayerTest
{
	[Fact]
	public void ScheduleRowsAreKeptFoundListedAndDeleted()
	{
		Start();
		var dm = P.Scene.DM;
		dm.CreateNewScheduleItem(new Schedule { Exercise = "Katrollen", Category = 0 });
		dm.CreateNewScheduleItem(new Schedule { Exercise = "Schedule", Repeat = "Every day", StartTime = "24-12-2026 09:05" });
		dm.CreateNewScheduleItem(new Schedule { Exercise = "Squat", Category = 4 });

		dm = Start().Scene.DM;
		Assert.Null(dm.GetScheduleItem("Zagen"));
		Assert.Equal("24-12-2026 09:05", dm.GetScheduleItem("Schedule").StartTime);
		Assert.Equal(4, dm.GetScheduleItem("Squat").Category);
		// GetExerciseList leaves out the row named "Schedule", while GetScheduleItem and
		// GetScheduleItems still return it.
		Assert.Equal(new[] { "Katrollen", "Squat" }, dm.GetExerciseList());

		dm.DeleteScheduleItem("Katrollen");
		Assert.Null(dm.GetScheduleItem("Katrollen"));
		// Rows come back in insertion order, and the deleted name no longer appears.
		Assert.Equal(new[] { "Schedule", "Squat" }, dm.GetScheduleItems().Select(s => s.Exercise));
	}

	[Fact]
	public void TimelineRowsComeBackInOrderWithCountingKeys()
	{
		Start();
		P.Scene.DM.CreateNewTimeLineItem(new Timeline { Smile = 2, Pain = 10, Exercise = "Zagen", Date = "01:02:2026", Catagory = 0 });
		P.Scene.DM.CreateNewTimeLineItem(new Timeline { Smile = 5, Pain = 80, Exercise = "Squat", Date = "03:02:2026", Catagory = 4 });

		var rows = Start().Scene.DM.GetTimelineItems();
		// TimelineID is assigned on insert, counting up from 1.
		Assert.Equal(new[] { 1, 2 }, rows.Select(r => r.TimelineID));
		Assert.Equal(new[] { "Zagen", "Squat" }, rows.Select(r => r.Exercise));
		Assert.Equal(4, rows[1].Catagory);
		Assert.Equal(80, rows[1].Pain);
	}
}
