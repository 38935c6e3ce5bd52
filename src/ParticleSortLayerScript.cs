using UnityEngine;

public class ParticleSortLayerScript : MonoBehaviour

{
	// Use this for initialization
	void Start ()
	{    // Set the sorting layer to an existing layer by name
		// The name must match a sorting layer defined in the project settings.
		particleSystem.renderer.sortingLayerName = "Particles";
	}  
}
