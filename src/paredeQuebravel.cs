/*
 * Destroys its own GameObject when E is pressed while an object tagged "player" is in collision
 * contact.
 */
using System;
using UnityEngine;

[Serializable]
public class paredeQuebravel : MonoBehaviour
{
    public bool encostou;
    public bool desligado;

    public void Start()
    {
        desligado = true;
    }

    public void Update()
    {
        if (encostou == true && Input.GetKeyDown(KeyCode.E))
        {
            if (desligado == true)
            {
                desligado = false;
                // Unity defers Destroy until the end of the current frame, so the rest of this
                // Update still runs.
                Destroy(gameObject);
            }
        }
    }

    public void OnCollisionEnter2D(Collision2D hit)
    {
        if (hit.gameObject.tag == "player")
        {
            encostou = true;
        }
    }

    public void OnCollisionExit2D(Collision2D hit)
    {
        if (hit.gameObject.tag == "player")
        {
            encostou = false;
        }
    }
}
