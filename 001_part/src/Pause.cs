using UnityEngine;

public class Pause : MonoBehaviour {
	private bool pause;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (pause == false && Input.GetKey (KeyCode.Escape)) {
			Time.timeScale = 0;
			pause = true;
		}
		if (pause == true && Input.GetKeyUp (KeyCode.Escape)) {
			Time.timeScale = 1;
			pause = false;
				}
	}
}
