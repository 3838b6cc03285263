/*
 * Destroys the assigned ObjectToDestroy when KillItWithFire is called, and does nothing if no
 * object is set.
 */
using UnityEngine;

public class DestroyObjectEvent : MonoBehaviour
{
    public GameObject ObjectToDestroy;

    public void KillItWithFire()
    {
        if(ObjectToDestroy != null)
        {
            Destroy(ObjectToDestroy);
        }
    }
}
