using System;
using UnityEngine;

[Serializable]
public class carregaCena : MonoBehaviour
{
    public float tempo;

    // Use this for initialization
    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        tempo = tempo + Time.deltaTime;

        // Counts scaled time, so Cena_teste loads after four unpaused seconds.
        if (tempo >=4 )
        {
            Application.LoadLevel("Cena_teste");
        }
    }
}
