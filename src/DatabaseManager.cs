using System.Collections.Generic;
using SimpleSQL;
using UnityEngine;

/// <summary>
/// Keeps the schedule and timeline rows in the SimpleSQL database. The tables are created in Awake,
/// so every Start can read them.
/// </summary>
public class DatabaseManager : MonoBehaviour
{
	public SimpleSQLManager dbManager;

	void Awake()
	{
		dbManager.Execute("CREATE TABLE IF NOT EXISTS Schedule (Exercise TEXT, Category INTEGER, Repeat TEXT, StartTime TEXT)");
		dbManager.Execute("CREATE TABLE IF NOT EXISTS Timeline (TimelineID INTEGER PRIMARY KEY AUTOINCREMENT, Smile INTEGER, Pain INTEGER, Notes TEXT, Exercise TEXT, Date TEXT, Catagory INTEGER)");
	}

	public List<Schedule> GetScheduleItems()
	{
		return dbManager.Query<Schedule>("SELECT * FROM Schedule ORDER BY rowid");
	}

	/// <summary>
	/// Null when the exercise has no row.
	/// </summary>
	public Schedule GetScheduleItem(string exercise)
	{
		List<Schedule> items = dbManager.Query<Schedule>("SELECT * FROM Schedule WHERE Exercise = ?", exercise);
		return items.Count > 0 ? items[0] : null;
	}

	/// <summary>
	/// The exercise names of the schedule rows, without the "Schedule" row; empty, never null.
	/// </summary>
	public List<string> GetExerciseList()
	{
		List<string> list = new List<string>();
		foreach (Schedule item in GetScheduleItems())
		{
			if (item.Exercise != "Schedule")
				list.Add(item.Exercise);
		}
		return list;
	}

	public void CreateNewScheduleItem(Schedule item)
	{
		dbManager.Execute("INSERT INTO Schedule (Exercise, Category, Repeat, StartTime) VALUES (?, ?, ?, ?)",
		                  item.Exercise, item.Category, item.Repeat, item.StartTime);
	}

	public void UpdateScheduleItem(Schedule item)
	{
		dbManager.Execute("UPDATE Schedule SET Category = ?, Repeat = ?, StartTime = ? WHERE Exercise = ?",
		                  item.Category, item.Repeat, item.StartTime, item.Exercise);
	}

	public void DeleteScheduleItem(string exercise)
	{
		dbManager.Execute("DELETE FROM Schedule WHERE Exercise = ?", exercise);
	}

	public List<Timeline> GetTimelineItems()
	{
		return dbManager.Query<Timeline>("SELECT * FROM Timeline ORDER BY TimelineID");
	}

	public void CreateNewTimeLineItem(Timeline item)
	{
		dbManager.Execute("INSERT INTO Timeline (Smile, Pain, Notes, Exercise, Date, Catagory) VALUES (?, ?, ?, ?, ?, ?)",
		                  item.Smile, item.Pain, item.Notes, item.Exercise, item.Date, item.Catagory);
	}
}
