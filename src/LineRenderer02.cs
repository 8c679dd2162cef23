/*
 * Keeps a two-point line between HalterPoint01 and Lineholder, moving both ends each frame only
 * while LineRenderObject is active.
 */
using UnityEngine;

public class LineRenderer02 : MonoBehaviour 
{

	public GameObject HalterPoint01;

	public GameObject Lineholder;
	public LineRenderer lrr;
	public GameObject LineRenderObject;
	public Vector3[] PosArray;

	void Start()
	{
		lrr.SetPosition(0, HalterPoint01.transform.position);
	}

	void Update() 
	{
		if(LineRenderObject.activeSelf)
		{
			// While LineRenderObject is inactive the line keeps its last positions.
			PosArray[0] = HalterPoint01.transform.position;
			PosArray[1] = Lineholder.transform.position;
			
			lrr.SetPosition(0, PosArray[0]);
			lrr.SetPosition(1, PosArray[1]);
		}
	}
}
