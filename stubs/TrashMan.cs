// Stand-in for the TrashMan pooling add-on: spawn makes a copy of the prefab at the position and
// rotation given, without pooling.
using UnityEngine;

public static class TrashMan
{
    public static GameObject spawn(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        return Object.Instantiate(prefab, position, rotation);
    }
}
