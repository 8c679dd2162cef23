/*
 * Draws a one-pixel, blank GUI button at the screen's top-left on every GUI pass; pressing it does
 * nothing.
 */
using UnityEngine;

public class CrashFix : MonoBehaviour
{
		void OnGUI()
		{
			if (GUI.Button(new Rect(0, 0, 1, 1), " " ))
			{
			}
		}
}
