/*
 * Removes its GameObject one second after it starts, because Unity runs an IEnumerator Start as a
 * coroutine.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class endLvlShape : MonoBehaviour
{
    public endLvlShape()
    {
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1);

        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
