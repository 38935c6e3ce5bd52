using UnityEngine;


public class movimentoPlayer : MonoBehaviour {
	// Use this for initialization
	public float velocidade;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

			// Only the object currently tagged "player" responds to horizontal input.
			if (gameObject.tag == "player") {
			transform.Translate (transform.right * Input.GetAxis ("Horizontal") * velocidade, Space.World);

			}
	}


}
