using System;
using UnityEngine;

[Serializable]
public class personagemCena1 : MonoBehaviour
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

        // Moves left one unit per second for the first four seconds, then stops.
        if (tempo <= 4)
        {
            transform.Translate(-Time.deltaTime, 0, 0);
        }
    }
}
