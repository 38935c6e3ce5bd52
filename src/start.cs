/*
 * Once at least 5 seconds have passed, releasing Space sets the player's "caindo" animator bool
 * and loads scene "cena2".
 */
using System;
using UnityEngine;

[Serializable]
public class start : MonoBehaviour
{
    public GameObject player;
    public Animator animPlayer;
    public float tempo;

    // Use this for initialization
    public void Start()
    {
        // player must be assigned and carry an Animator.
        animPlayer = player.GetComponent<Animator>();
    }

    // Update is called once per frame
    public void Update()
    {
        // tempo adds up scaled frame time since the component began updating.
        tempo = tempo + Time.deltaTime;

        if (tempo >= 5 && Input.GetKeyUp(KeyCode.Space))
        {
			tempo = tempo + Time.deltaTime;

            animPlayer.SetBool("caindo",true);			
			Application.LoadLevel("cena2");
        }
    }
}
