/*
 * Tab alternates troca between 1 and 2 and moves the "player" tag to the GameObject it names,
 * tagging the other one "inativo"; player1 and cameraAcompanha then act on whichever object holds
 * "player".
 */
using System;
using UnityEngine;

[Serializable]
public class trocaPlayer : MonoBehaviour
{
    public int troca = 1;
    public GameObject playerAtivo;
    public GameObject playerInativo1;

    // Use this for initialization
    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
	if(Input.GetKeyDown(KeyCode.Tab))
        {
		    troca = troca + 1; 
		    // A value of 3 wraps back to 1, so starting from 1 the first Tab selects player2.
		    if(troca > 2) troca = 1;
 
		    switch (troca) { 
 
				case 1:
					// GameObject.Find matches only active objects with exactly this name.
					playerAtivo = GameObject.Find("player1");
				    playerAtivo.tag = "player";
					playerInativo1 = GameObject.Find("player2");
				    playerInativo1.tag = "inativo";
				    break;
				case 2:
					playerAtivo = GameObject.Find("player2");
				    playerAtivo.tag = "player";
					playerInativo1 = GameObject.Find("player1");
				    playerInativo1.tag = "inativo";
				    break; 
		    } 
	    } 
    }
}
