using UnityEngine;

/// <summary>
/// Some convenient vector extensions.
/// </summary>
public static class VectorExtensions
{
	/// <summary>
	/// Extension for doing a scalar > check on a vector3.
	/// </summary>
	public static bool LargerThan(this Vector3 thisVec, Vector3 otherVec, bool x = true, bool y = true, bool z = true)
	{
		return (!x || thisVec.x > otherVec.x) &&
				(!y || thisVec.y > otherVec.y) &&
				(!z || thisVec.z > otherVec.z);
	}

	/// <summary>
	/// Vector projected onto a vector, producing a scalar out.
	/// </summary>
	public static float ProjectScalar(this Vector3 thisVec, Vector3 vecToProjectOnto)
	{
		return Vector3.Dot(thisVec, vecToProjectOnto) / vecToProjectOnto.magnitude;
	}

	/// <summary>
	/// Vector projected onto a vector, producing a vector out.
	/// </summary>
	public static Vector3 ProjectVector(this Vector3 thisVec, Vector3 vecToProjectOnto)
	{
		return vecToProjectOnto.normalized * thisVec.ProjectScalar(vecToProjectOnto);
	}

	/// <summary>
	/// Clamp a vector3 component-wise.
	/// </summary>
	public static Vector3 Clamp(this Vector3 theVector3, Vector3 min, Vector3 max)
	{
		float x = Mathf.Clamp(theVector3.x, min.x, max.x);
		float y = Mathf.Clamp(theVector3.y, min.y, max.y);
		float z = Mathf.Clamp(theVector3.z, min.z, max.z);

		return new Vector3(x, y, z);
	}
}
