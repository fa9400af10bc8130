/*
 * Sets the DAF truck's speed of 11, acceleration of 2, turn rate of 55 and headquarters damage of
 * 750. They are all assigned before the base Start runs.
 */
using UnityEngine;

/// <summary>
/// Occupies information about DAFz23
/// </summary>
public class MoveDAFz23 : AttackerMove
{
	private const float SPEED = 11.0f;
	private const float ACCELERATION = 2.0f;
	private const float ANGULAR_SPEED = 55.0f;
	private const int DEFAULT_DAMAGE_TO_HQ = 750;

	protected override void Start()
	{
		speed = SPEED;
		acceleration = ACCELERATION;
		angularSpeed = ANGULAR_SPEED;
		DefaultDmgToHQ = DEFAULT_DAMAGE_TO_HQ;

		base.Start();
	}
}
