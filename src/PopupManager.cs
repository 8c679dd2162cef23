/*
 * Shows native dialogs through one static DialogHelper created in Awake. ShowBuyPopup passes each
 * button's label together with a method name and a receiver object name.
 */
using UnityEngine;
public class PopupManager : MonoBehaviour {

	static DialogHelper dialogHelper = null;

	void Awake ()
	{
		dialogHelper = new DialogHelper ();
	}

	void Start(){
		// Attaches the current thread to the Java VM through AndroidJNI.
		AndroidJNI.AttachCurrentThread ();
	}

	public void ShowPopup(string title, string message){
		dialogHelper.ShowNativeDialog (message);
	}

	public void ShowBuyPopup(){
		dialogHelper.ShowNativeDialog(
			Language.Get("Lite_popup"),
			new string[]{ Language.Get("Lite_Button01"),"OnFunctionNo","DialogObjectReceiver" },
			new string[]{ Language.Get("Lite_Button02"),"OnFunctionYes","DialogObjectReceiver" });
		}

	public void OnFunctionYes(string message){
	}
}
