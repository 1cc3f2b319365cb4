/*
 * shake is a coroutine. Each frame for duration seconds, it sets the local x and y to random
 * values between minus and plus magnitude and keeps z. At the end it puts back the local position
 * it started from.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cameShake : MonoBehaviour
{
    public IEnumerator shake(float duration, float magnitude) {
        Vector3 originalpos = transform.localPosition;
        float elasped = 0f;
        while(elasped < duration) {
            float x = Random.Range(-1f, 1f) * magnitude;
            float y = Random.Range(-1f, 1f) * magnitude;
            transform.localPosition = new Vector3(x, y, originalpos.z);
            elasped += Time.deltaTime;
            yield return null;
        }
        transform.localPosition = originalpos;
    }
}
