/*
 * Answers a yes/no dialog: yes opens a fixed store URL, and no does nothing.
 */
using UnityEngine;

public class DialogObjectReceiver : MonoBehaviour 
{
	
	public void OnFunctionYes( string message ) 
	{
	
		Application.OpenURL ("https://play.google.com/store/apps/details?id=nl.meldalio.fysio");
	}
		
	public void OnFunctionNo(string message)
	{

	}

}
