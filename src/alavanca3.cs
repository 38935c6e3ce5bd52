/*
 * A one-way lever that moves two targets. While a player-tagged collider is inside its trigger,
 * the first E press sets the animator to on. It also tweens alvo1 and alvo2 over two seconds, each
 * by 1.3 times its own offset. desligado then stays false, so later presses are ignored.
 */
using UnityEngine;
using Holoville.HOTween;


public class alavanca3 : MonoBehaviour {
public bool encostou;
	public bool desligado;
	public GameObject alvo1;
	public Vector3 deslocamemto1;
	public GameObject alvo2;
	public Vector3 deslocamemto2;
	public Animator anim;
	// Use this for initialization
	void Start () {
		desligado=true;
		anim=GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
			if (encostou==true){		
				if (Input.GetKeyDown(KeyCode.E)){
					if (desligado==true){
						anim.SetBool("ligado",true);
						anim.SetBool("desligado",false);
						HOTween.To (alvo1.transform, 2.0f, "localPosition", alvo1.transform.localPosition + deslocamemto1*1.3f);
						HOTween.To (alvo2.transform, 2.0f, "localPosition", alvo2.transform.localPosition + deslocamemto2*1.3f);

						desligado=false;
					}
											
								}}
	}
		
		
				void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "player") {
			encostou = true;
		} 
	}
	/// <summary>
	/// Leaving the trigger blocks E until a player enters again.
	/// </summary>
	void OnTriggerExit2D(Collider2D hit) {
		if (hit.gameObject.tag == "player") {
			encostou = false;
		} 
		
	}


}
