/*
 * Turns numeric day and month values into localized names by picking a fixed key for each number
 * and looking it up through Language.Get; out-of-range numbers fall back to a default key instead
 * of failing.
 */
using UnityEngine;

public class DateManager : MonoBehaviour
{
	/// <summary>
	/// Expects 0 for Sunday through 6 for Saturday, the same order as the System.DayOfWeek values,
	/// so (int)someDate.DayOfWeek fits directly.
	/// </summary>
	public string GetDayOfWeek(int day)
	{
		switch (day)
		{
		case 0 : return Language.Get("Remember_Sunday");
		case 1 : return Language.Get("Remember_Monday");
		case 2 : return Language.Get("Remember_Tuesday");
		case 3 : return Language.Get("Remember_Wednesday");
		case 4 : return Language.Get("Remember_Thursday");
		case 5 : return Language.Get("Remember_Friday");
		case 6 : return Language.Get("Remember_Saturday");
		// Any value outside 0..6, such as 7 or -1, returns the Monday name.
		default : return Language.Get("Remember_Monday");
		}
	}

	/// <summary>
	/// Expects months 1..12; the leading zeros in the case labels are ordinary integer literals, so
	/// 01 and 1 match alike.
	/// </summary>
	public string GetFullMonth(int month)
	{
		switch (month)
		{
		case 01 : return Language.Get("FullMonth01");
		case 02 : return Language.Get("FullMonth02");
		case 03 : return Language.Get("FullMonth03");
		case 04 : return Language.Get("FullMonth04");
		case 05 : return Language.Get("FullMonth05");
		case 06 : return Language.Get("FullMonth06");
		case 07 : return Language.Get("FullMonth07");
		case 08 : return Language.Get("FullMonth08");
		case 09 : return Language.Get("FullMonth09");
		case 10 : return Language.Get("FullMonth10");
		case 11 : return Language.Get("FullMonth11");
		case 12 : return Language.Get("FullMonth12");
		// Values outside 1..12, including 0, resolve through this key.
		default : return Language.Get("FullMonth1");
		}
	}

	/// <summary>
	/// Month 1..12 maps to the Remember_Month01..12 keys, and anything else is treated as month 1.
	/// </summary>
	public string GetMonth(int month)
	{
		switch (month)
		{
		case 01 : return Language.Get("Remember_Month01");
		case 02 : return Language.Get("Remember_Month02");
		case 03 : return Language.Get("Remember_Month03");
		case 04 : return Language.Get("Remember_Month04");
		case 05 : return Language.Get("Remember_Month05");
		case 06 : return Language.Get("Remember_Month06");
		case 07 : return Language.Get("Remember_Month07");
		case 08 : return Language.Get("Remember_Month08");
		case 09 : return Language.Get("Remember_Month09");
		case 10 : return Language.Get("Remember_Month10");
		case 11 : return Language.Get("Remember_Month11");
		case 12 : return Language.Get("Remember_Month12");
		default : return Language.Get("Remember_Month01");
		}
	}
}
