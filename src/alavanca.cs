/*
 * Acts as a lever that the player toggles with E while touching it. Each press flips this object's
 * Animator and the target's Animator between the "ligado" and "desligado" bools, and desligado
 * records the current state. Contact is tracked through 2D collision enter and exit with objects
 * tagged "player".
 */
using System;
using UnityEngine;

[Serializable]
public class alavanca : MonoBehaviour
{
    public bool encostou;
    public Animator anim;
    public bool desligado;
    public GameObject alvo;
    public Animator animAlvo;

    public void Start()
    {
        anim = GetComponent<Animator>();
        // alvo must be assigned and carry an Animator, because every toggle writes to animAlvo.
        animAlvo = alvo.GetComponent<Animator>();

        // The lever starts off, so the first press takes the turn-on branch.
        desligado = true;
    }

    public void Update()
    {
        // GetKeyDown is true only on the frame E goes down, so holding E toggles once.
        if (encostou == true && Input.GetKeyDown(KeyCode.E))
        {
            if (desligado == true)

            {
                anim.SetBool("ligado", true);
                anim.SetBool("desligado", false);
                desligado = false;

                animAlvo.SetBool("ligado", true);
                animAlvo.SetBool("desligado", false);
            }

            else if (desligado == false)
            {
                anim.SetBool("desligado", true);
                anim.SetBool("ligado", false);
                desligado = true;

                animAlvo.SetBool("ligado", false);    
                animAlvo.SetBool("desligado", true);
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
