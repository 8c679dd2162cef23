// Stand-in for the IP pickers plug-in: a date picker, a number picker and a text picker that hold a
// value. A reset or a pick sets it and runs the picker's notify delegates.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class IPPickerBase : MonoBehaviour
{
	public List<EventDelegate> onPickerValueUpdated = new List<EventDelegate>();

	protected void Notify() { EventDelegate.Execute(onPickerValueUpdated); }
}

public class IPDatePicker : IPPickerBase
{
	public DateTime CurrentDate { get; private set; } = DateTime.Today;

	public bool TryResetPickerAtDateTime(DateTime date)
	{
		CurrentDate = date.Date;
		Notify();
		return true;
	}
}

public class IPNumberPicker : IPPickerBase
{
	public int min, max, initValue;
	public int CurrentValue { get; private set; }

	public void ResetPicker() { ResetPickerAtValue(initValue); }

	public bool ResetPickerAtValue(int value)
	{
		if (value < min || value > max) return false;
		CurrentValue = value;
		Notify();
		return true;
	}
}

public class IPTextPicker : IPPickerBase
{
	public string[] labels = new string[0];
	public string CurrentLabelText { get; private set; }

	public bool ResetPickerAtText(string text)
	{
		if (Array.IndexOf(labels, text) < 0) return false;
		CurrentLabelText = text;
		Notify();
		return true;
	}
}
