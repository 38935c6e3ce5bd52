/*
 * Moves horizontally by the "Horizontal" axis times velocidade, and only while this object holds
 * the "player" tag.
 */
using System;
using UnityEngine;

[Serializable]
public class player1 : MonoBehaviour
{
    public float velocidade;

    public void Start()
    {
    }

    public void Update()
    {
        if(gameObject.tag == "player")
        {
            transform.Translate(transform.right * Input.GetAxis("Horizontal") * velocidade);
        }
    }
}
