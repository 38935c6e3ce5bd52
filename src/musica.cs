/*
 * Keeps its GameObject alive across scene loads; Main is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class musica : MonoBehaviour
{
    public void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }

    public void Main() {
    }
}
