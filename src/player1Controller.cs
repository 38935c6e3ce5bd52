// Player 1's walk; geraFantasmaC stops it for 8 s by setting maxSpeed to 0.
using UnityEngine;

public class player1Controller : MonoBehaviour {
	public static float maxSpeed = 3;

	// Update is called once per frame
	void Update () {
		// Moves only while tagged "player"; maxSpeed is static and shared by all instances.
		if (gameObject.tag == "player") {
			transform.Translate (transform.right * Input.GetAxis ("Horizontal") * maxSpeed * Time.deltaTime, Space.World);
		}
	}
}
