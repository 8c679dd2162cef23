// Stand-ins for the native dialog plug-in (DialogHelper) and the notification plug-in
// (ELANNotification). A dialog stays open until the player presses one of its buttons; a button
// sends its method, with its label, to the object of its name. Plain dialogs have one OK button.
using UnityEngine;

public class DialogHelper
{
	public class Dialog
	{
		public string message;
		/// <summary>Each: label, method, receiving object; none for a plain OK dialog.</summary>
		public string[][] buttons;
	}

	public static Dialog open;

	public void ShowNativeDialog(string message)
	{
		open = new Dialog { message = message, buttons = new string[0][] };
	}

	public void ShowNativeDialog(string message, string[] button1, string[] button2)
	{
		open = new Dialog { message = message, buttons = new[] { button1, button2 } };
	}

	/// <summary>Presses button n (from 1); false when there is no such button.</summary>
	public static bool Press(int n)
	{
		if (open == null || n < 1 || n > System.Math.Max(1, open.buttons.Length)) return false;
		var dialog = open;
		open = null;
		if (dialog.buttons.Length == 0) return true;
		var button = dialog.buttons[n - 1];
		var receiver = GameObject.Find(button[2]);
		if (receiver != null) receiver.SendMessage(button[1], button[0]);
		return true;
	}
}

public class ELANNotification : MonoBehaviour { }
