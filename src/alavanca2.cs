/*
 * A toggle lever. While a player-tagged collider is inside its trigger, each E press switches the
 * animator between on and off. It also tweens alvo over two seconds by 1.3 times deslocamemto,
 * forward or back. desligado records which way the next press goes, so presses alternate.
 */
using UnityEngine;
using Holoville.HOTween;


public class alavanca2 : MonoBehaviour {
	public bool encostou;
	public bool desligado;
	public GameObject alvo;
	public Vector3 deslocamemto;
	public Animator anim;
	
	// Use this for initialization
	void Start () {
		desligado=true;
		anim=GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if (encostou == true) {
			if (Input.GetKeyDown (KeyCode.E)) {
				if (desligado) {
					
					anim.SetBool ("ligado", true);
					anim.SetBool ("desligado", false);
					HOTween.To (alvo.transform, 2.0f, "localPosition", alvo.transform.localPosition + deslocamemto * 1.3f);
					desligado = false;
				} else if (!desligado) {
					
					anim.SetBool ("ligado", false);
					anim.SetBool ("desligado", true);
					// This is the opposite of the on offset, so once both tweens finish, an
					// on-then-off pair puts the target back where it began.
					HOTween.To (alvo.transform, 2.0f, "localPosition", alvo.transform.localPosition + deslocamemto * -1.3f);
					desligado = true;
				}
				
			}
			
		}
	}
	
	
	
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "player") {
			encostou = true;
		} 
	}
	void OnTriggerExit2D(Collider2D hit) {
		if (hit.gameObject.tag == "player") {
			encostou = false;
		} 
		
	}
	
}
