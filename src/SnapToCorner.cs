using UnityEngine;

/// <summary>
/// Places this object at a corner in world units derived from the main camera's orthographic size;
/// only top_left is handled, other values log a warning.
/// </summary>
public class SnapToCorner : MonoBehaviour {

	//Details
	public enum AlignCorner {
		top_left, top_right, bottom_left, bottom_right
	}

	//Parameters
	public AlignCorner aligh;

	//Initialization
	private void Start () {
		float halfHeight = Camera.main.orthographicSize;

		//Change position
		if(aligh == AlignCorner.top_left)
			transform.localPosition = new Vector3(halfHeight / Screen.height * Screen.width,-halfHeight,0.0f);
		else
			Debug.LogWarning("Not completed script");
	}
	
	//Update is called once per frame
	private void Update () {
	
	}
}
