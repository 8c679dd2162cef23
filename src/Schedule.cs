/// <summary>
/// One schedule row: a chosen exercise with its category and reminder. The row named "Schedule"
/// holds the reminder of the whole schedule.
/// </summary>
public class Schedule
{
	public string Exercise { get; set; }
	public int Category { get; set; }
	public string Repeat { get; set; }
	public string StartTime { get; set; }
}
