/*
 * When a player-tagged collider touches this trigger, it spawns fantasma at its own position and
 * rotation and sets player1Controller.maxSpeed to zero. After eight seconds it restores the speed
 * to 3 and destroys itself.
 */
using UnityEngine;

public class geraFantasmaC : MonoBehaviour {
	public GameObject fantasma;
	public GameObject player;

		public bool desativa;
		public float tempo;

		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
			if (desativa == true) {
				tempo = tempo + Time.deltaTime;
				player1Controller.maxSpeed = 0;
				if (tempo >= 8.0f) {
					player1Controller.maxSpeed = 3;
					Destroy (gameObject);
				}
				
				
				
			}
		}
		
		
		
		
		
		void OnTriggerEnter2D(Collider2D other) {
			if (other.gameObject.tag == "player") {
				Instantiate (fantasma,transform.position,transform.rotation);
				desativa=true;
			} 
					
		}
}
