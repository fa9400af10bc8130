/*
 * Sets the T72's speed of 4, acceleration of 2, turn rate of 45 and headquarters damage of 1000.
 * They are assigned before base.Start() so the base class reads them.
 */
using UnityEngine;

/// <summary>
/// Occupies information about T72
/// </summary>
public class T72Move : AttackerMove
{
	private const float SPEED = 4.0f;
	private const float ACCELERATION = 2.0f;
	private const float ANGULAR_SPEED = 45.0f;
	private const int DEFAULT_DAMAGE_TO_HQ = 1000;

	protected override void Start()
	{
		speed = SPEED;
		acceleration = ACCELERATION;
		angularSpeed = ANGULAR_SPEED;
		DefaultDmgToHQ = DEFAULT_DAMAGE_TO_HQ;

		base.Start();
	}
}
