/*
 * Each frame, ties this object's width and texture scroll to its parent's x scale and height.
 */
using UnityEngine;

public class RepeatTile : MonoBehaviour {
	
	public float tempSpeed;

	// Update is called once per frame
	void Update () {
		transform.localScale = 20 * new Vector3(transform.parent.localScale.x, 1, 1);

		renderer.material.SetTextureOffset("_MainTex", new Vector2(0, tempSpeed * transform.parent.localPosition.y));
	}	
}
