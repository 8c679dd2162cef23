/*
 * Stretches a line from HalterPointLeft to Lineholder, updating both ends every frame in which
 * LineRenderObject is active.
 */
using UnityEngine;

public class LineRendererKat02 : MonoBehaviour 
{ 
	
	public GameObject HalterPointLeft;	
	public GameObject Lineholder;
	public LineRenderer lrr;
	public GameObject LineRenderObject;
	public Vector3[] PosArray;

	void Start()
	{
		lrr.SetPosition(0, HalterPointLeft.transform.position);
	}

	void Update() 
	{
		if(LineRenderObject.activeSelf)
		{
			// PosArray must hold at least two entries; index 0 follows HalterPointLeft, index 1
			// follows Lineholder.
			PosArray[0] = HalterPointLeft.transform.position;
			PosArray[1] = Lineholder.transform.position;
			
			lrr.SetPosition(0, PosArray[0]);
			lrr.SetPosition(1, PosArray[1]);
		}
	}
}
