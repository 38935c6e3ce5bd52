/*
 * Moves the object back and forth forever. Each half of loopDuration tweens it by 1.3 times
 * distance one way, then the same amount back.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
public class Test : MonoBehaviour {
	public float loopDuration;
	public Vector3 distance;

	// Use this for initialization
	void Start () {
		StartCoroutine (MoveCoroutine ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public IEnumerator MoveCoroutine() {     
		while(true)
		{
			HOTween.To(transform, loopDuration/2f, "localPosition", transform.localPosition + distance*1.3f);
			// Waiting out the tween's own duration lets the return leg start from where this leg
			// ends.
			yield return new WaitForSeconds(loopDuration/2f);
			HOTween.To(transform, loopDuration/2f, "localPosition", transform.localPosition + distance*-1.3f);
			yield return new WaitForSeconds(loopDuration/2f);
		}
	}
}
