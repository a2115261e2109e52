using UnityEngine;

public class GetBounds : MonoBehaviour {

	public float height=0;
	public float width=0;
	public float length=0;
	public Vector3 center=Vector3.zero;

	// Use this for initialization
	void Start () 
	{
		width = 0;
		height = 0;
		length = 0;
		center = Vector3.zero;
	}
	
	// Update is called once per frame
	void LateUpdate () 
	{
		// The renderer bounds are read every frame, so the values follow movement and scaling in
		// world space. This needs a MeshRenderer on the same object.
		Bounds bounds;
		bounds = GetComponent<MeshRenderer>().bounds;
		center = bounds.center;
		height = bounds.size.y;
		width = bounds.size.x;
		length = bounds.size.z;
	}
}
