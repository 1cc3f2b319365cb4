using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class BoxDestroyP : MonoBehaviour
{
    public float timetoFuck;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("destorypart");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Removes this object after timetoFuck seconds of scaled time, so slow motion lengthens it.
    /// </summary>
    public IEnumerator destorypart() {
        yield return new WaitForSeconds(timetoFuck);
        Destroy(this.gameObject);
    }
}
