/*
 * Spins the object about its z axis at Speed degrees per second; Clockwise negates the direction.
 */
using UnityEngine;

public class RotateSprite : MonoBehaviour
{
    public float Speed;
    public bool Clockwise = false;

    void Update()
    {
        transform.Rotate(new Vector3(0, 0, (Clockwise) ? -Speed : Speed) * Time.deltaTime);
    }
}
