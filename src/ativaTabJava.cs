/*
 * When an object tagged "player" enters this trigger, it starts spawning copies of tab at this
 * object's position and rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class ativaTabJava : MonoBehaviour
{
    public bool encostou;
    public GameObject tab;

    // Use this for initialization
    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        if (encostou == true)
        {
            // encostou is never set back to false, so a new copy is created on every frame after
            // the first contact.
            Instantiate(tab, transform.position, transform.rotation);
        }
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "player")
        {
            encostou = true;
        }
    }
}
