/*
 * Sets the LAW25's speed of 7, acceleration of 2, turn rate of 55 and headquarters damage of 1050.
 * They are assigned before base.Start() so that the base class starts with them.
 */
using UnityEngine;

/// <summary>
/// Occupies information about Law25
/// </summary>
public class Law25Move : AttackerMove
{
	private const float ROTATION_TURRET_SPEED = 7.0f;
	private const float SPEED = 7.0f;
	private const float ACCELERATION = 2.0f;
	private const float ANGULAR_SPEED = 55.0f;
	private const int DEFAULT_DAMAGE_TO_HQ = 1050;

	protected override void Start()
	{
		speed = SPEED;
		acceleration = ACCELERATION;
		angularSpeed = ANGULAR_SPEED;
		DefaultDmgToHQ = DEFAULT_DAMAGE_TO_HQ;

		base.Start();
	}
}
