/*
 * Moves this object back and forth forever between its starting position and dir, taking 3 seconds
 * for each leg.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class testeMover : MonoBehaviour
{
    public Vector3 dir;

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, and each yielded StartCoroutine waits for
    /// that leg to finish before the next one begins.
    /// </summary>
    public IEnumerator Start()
    {
        Vector3 pointA = transform.position;
        Vector3 pointB = dir;

        while (true)
        {
            yield return StartCoroutine(MoveObject(transform, pointA, pointB, 3.0f));
            yield return StartCoroutine(MoveObject(transform, pointB, pointA, 3.0f));
        }
    }

    public IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0.0f;
        float rate = 1.0f / time;
        while (i < 1.0f)
        {
            // rate is 1/time, so with time 3 the value of i grows by about 0.333 per second; the
            // last step may pass 1, and Lerp clamps that to endPos.
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }
}
