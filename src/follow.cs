using System;
using UnityEngine;

[Serializable]
public class follow : MonoBehaviour
{
	

    // Use this for initialization
    public void Start() {
    }
	
    // Update is called once per frame
    public void Update() {
    }

    /// <summary>
    /// Unity does not call Main as a message; every body here is empty.
    /// </summary>
    public void Main() {
    }
}
