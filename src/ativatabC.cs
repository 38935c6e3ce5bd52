/*
 * Once a player-tagged collider enters, player2 takes the player tag, player1 becomes inativo, and
 * player2Controller.maxSpeed is held at zero. From eight seconds on, the tags swap back and the
 * speed becomes 3. At ten seconds the cenafinal scene loads.
 */
using UnityEngine;

public class ativatabC : MonoBehaviour {
	public bool encostou;
	public GameObject playerAtivo;
	public GameObject playerInativo1;
	public float tempo;
	public GameObject plataforma;
	bool realizou;
	// Use this for initialization
	void Start () {
		realizou=false;
	}
	
	// Update is called once per frame
	void Update () {
		   
		if (encostou == true) {
			playerAtivo = GameObject.Find ("player1");
			playerAtivo.tag = "inativo";
			playerInativo1 = GameObject.Find ("player2");
			playerInativo1.tag = "player";
			// Nothing resets encostou, so the timer keeps counting after the entry frame. After 8
			// s each frame first re-applies the swap and then restores it.
			tempo = tempo + Time.deltaTime;
			player2Controller.maxSpeed = 0;
			if (tempo >= 8.0f) {
				player2Controller.maxSpeed = 3;
				playerAtivo = GameObject.Find ("player1");
				playerAtivo.tag = "player";
				playerInativo1 = GameObject.Find ("player2");
				playerInativo1.tag = "inativo";
			}
		
			if (tempo >= 10.0f) {
			Application.LoadLevel("cenafinal");
				}

		}
	}
	
	
	
	
	
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "player") {
			encostou = true;
		} 
	}
}
