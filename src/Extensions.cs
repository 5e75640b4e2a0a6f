/*
 * Returns a transform's total scale as the component-wise product of its own localScale and every
 * ancestor's, walking up recursively. Rotation is not taken into account.
 */
using UnityEngine;

public static class Extensions
{
	public static Vector3 scale(this Transform trans)
	{
		Vector3 localScale = trans.localScale;
		return Extensions.GetAllParentScales(trans, localScale);
	}

	private static Vector3 GetAllParentScales(Transform trans, Vector3 last)
	{
		Vector3 result;
		if (trans.parent != null)
		{
			result = Extensions.GetAllParentScales(trans.parent, new Vector3(last.x * trans.parent.localScale.x, last.y * trans.parent.localScale.y, last.z * trans.parent.localScale.z));
		}
		else
		{
			result = last;
		}
		return result;
	}
}
