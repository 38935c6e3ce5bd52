/*
 * Acts as a one-way switch: pressing E while touching an object tagged "player" sets "ligado" on
 * this Animator and on the target's Animator once.
 */
using System;
using UnityEngine;

[Serializable]
public class alavancasimples : MonoBehaviour
{
    public bool encostou;
    public Animator anim;
    public bool desligado;
    public GameObject alvo;
    public Animator animAlvo;

    public void Start()
    {
        anim = GetComponent<Animator>();
        // alvo must be assigned and carry an Animator.
        animAlvo = alvo.GetComponent<Animator>();

        desligado = true;
    }

    public void Update()
    {
        if (encostou == true && Input.GetKeyDown(KeyCode.E))
        {
            // No branch sets desligado back to true, so every press after the first does nothing.
            if (desligado == true)
            {
                anim.SetBool("ligado", true);

                animAlvo.SetBool("ligado", true);

                desligado = false;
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
