/*
 * Moves the DAF's shooting transform back and forth between two points, 0.13 local units to either
 * side of its rest position. It can also return the transform to that rest position.
 */
using UnityEngine;

public class ShotingDAFz23 : Shoting, Shoot.IMultiGunsShoting
{
	private enum shotPosState { left, right };
	private Vector3 defPos;
	private Vector3 leftPos;
	private Vector3 rightPos;
	private float offset = 0.13f;

	private shotPosState posState;

	/// <summary>
	/// Call this before PreferenceShotPos, or leftPos and rightPos are still zero vectors. Call it
	/// while the transform is at rest, because the current position is what gets stored as defPos.
	/// </summary>
	public void InitializeShotPos ()
	{
		defPos = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
		leftPos = new Vector3(transform.localPosition.x - offset, transform.localPosition.y, transform.localPosition.z);
		rightPos = new Vector3(transform.localPosition.x + offset, transform.localPosition.y, transform.localPosition.z);
	}

	public void PreferenceShotPos ()
	{
		// posState starts as left, so the calls go left, right, left and so on; with a rest x of
		// 1, the x positions are 0.87, 1.13, 0.87.
		switch (posState)
		{
			case shotPosState.left:
				transform.localPosition = leftPos;
				posState = shotPosState.right;
				break;

			case shotPosState.right:
				transform.localPosition = rightPos;
				posState = shotPosState.left;
				break;
		}
	}

	public void PreferenceDefShotPos ()
	{
		transform.localPosition = defPos;
	}
}
