/*
 * Each frame, it finds the object tagged "player", eases toward it with SmoothDamp, and then fixes
 * z at -30.
 */
using System;
using UnityEngine;

[Serializable]
public class cameraAcompanha : MonoBehaviour
{
    public GameObject player;
    public Transform posicao;
    public float smoothTime = 0.3F;
    private Vector3 velocity = Vector3.zero;

    // Use this for initialization
    public void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {
        // The search runs every frame, so the camera follows whichever object holds the tag, for
        // example after trocaPlayer moves it.
        player = GameObject.FindWithTag("player");

        posicao = player.transform;

        transform.position = Vector3.SmoothDamp(transform.position, posicao.position, ref velocity, smoothTime);
        Vector3 posicaoCamera = transform.position;
        // This replaces the smoothed z, so the depth stays at -30.
        posicaoCamera.z = -30;
        transform.position = posicaoCamera;
    }
}
