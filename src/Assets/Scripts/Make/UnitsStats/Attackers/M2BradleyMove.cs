/*
 * Gives the M2 Bradley speed 6, acceleration 1.5, angular speed 60 and headquarters damage of
 * 1200. They are set before base.Start() runs, so the base class startup sees them.
 */
using UnityEngine;

/// <summary>
/// Occupies information about M2Bradley
/// </summary>
public class M2BradleyMove : AttackerMove
{
	private const float ROTATION_TURRET_SPEED = 7.0f;
	private const float SPEED = 6.0f;
	private const float ACCELERATION = 1.5f;
	private const float ANGULAR_SPEED = 60.0f;
	private const int DEFAULT_DAMAGE_TO_HQ = 1200;

	protected override void Start()
	{
		speed = SPEED;
		acceleration = ACCELERATION;
		angularSpeed = ANGULAR_SPEED;
		DefaultDmgToHQ = DEFAULT_DAMAGE_TO_HQ;

		base.Start();
	}
}
