/*
 * Releasing Escape toggles a pause: it shows the canvas and freezes time, and the next release
 * hides the canvas and restores normal speed.
 */
using System;
using UnityEngine;

[Serializable]
public class Pause : MonoBehaviour
{
    public bool pause;
    public GameObject canvas;

    public void Start()
    {
        canvas.SetActive(false);
    }

    public void Update()
    {
        if (pause == false && Input.GetKeyUp(KeyCode.Escape))
        {
            canvas.SetActive(true);

            // Update keeps running at zero time scale, so the next Escape release can still reach
            // the resume branch.
            Time.timeScale = 0;

            pause = true;

            GUI.enabled = true;
        }
        else if (pause == true && Input.GetKeyUp(KeyCode.Escape))
        {
            canvas.SetActive(false);

            Time.timeScale = 1;

            pause = false;
        }
    }
}
