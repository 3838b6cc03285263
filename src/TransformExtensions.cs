using UnityEngine;

/// <summary>
/// Some convenient transform extensions.
/// </summary>
public static class TransformExtensions
{
	public static float ProjectScalar(this Transform theTransform, Transform otherTransform, Vector3 direction)
	{
		Vector3 thisVector = otherTransform.position - theTransform.position;

		return thisVector.ProjectScalar(direction);
	}

	public static Vector3 ProjectVector(this Transform theTransform, Transform otherTransform, Vector3 direction)
	{
		Vector3 thisVector = otherTransform.position - theTransform.position;
		
		return thisVector.ProjectVector(direction);
	}

	/// <summary>
	/// Rotate the transform around its own X axis.
	/// </summary>
	public static void RotateAroundX(this Transform theTransform, float angle)
	{
		theTransform.RotateAround(theTransform.position, theTransform.right, angle);
	}

	/// <summary>
	/// Rotate the transform around its own Y axis.
	/// </summary>
	public static void RotateAroundY(this Transform theTransform, float angle)
	{
		theTransform.RotateAround(theTransform.position, theTransform.up, angle);
	}

	/// <summary>
	/// Rotate the transform around its own Z axis.
	/// </summary>
	public static void RotateAroundZ(this Transform theTransform, float angle)
	{
		theTransform.RotateAround(theTransform.position, theTransform.forward, angle);
	}
}
