/// <summary>
/// One rating in the timeline. TimelineID counts up; Date is stored as "dd:MM:yyyy".
/// </summary>
public class Timeline
{
	public int TimelineID { get; set; }
	public int Smile { get; set; }
	public int Pain { get; set; }
	public string Notes { get; set; }
	public string Exercise { get; set; }
	public string Date { get; set; }
	public int Catagory { get; set; }
}
