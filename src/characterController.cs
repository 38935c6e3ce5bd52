using UnityEngine;

/// <summary>
/// Empty behaviour with no fields; it does nothing when attached.
/// </summary>
public class characterController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
