using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CoroutineController : MonoBehaviour
{
    public Coroutine Run(IEnumerator coroutine)
    {
        return StartCoroutine(coroutine);
    }
}
