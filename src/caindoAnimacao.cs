using System;
using UnityEngine;

[Serializable]
public class caindoAnimacao : MonoBehaviour
{
    public float tempo;

    // Use this for initialization
    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        transform.Translate(0, -15 * Time.deltaTime, 0);

        tempo = tempo + Time.deltaTime; 

        // Falling 15 units per second, about 90 units down, then cena3 loads.
        if(tempo >=6 )
        {
            Application.LoadLevel("cena3");
        }
    }
}
