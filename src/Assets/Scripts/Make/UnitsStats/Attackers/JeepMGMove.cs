/*
 * Sets the machine-gun jeep's speed, acceleration, angular speed and headquarters damage. They are
 * assigned ahead of base.Start() so the base class picks them up at startup.
 */
using UnityEngine;

/// <summary>
/// Occupies information about Jeep
/// </summary>
public class JeepMGMove : AttackerMove
{
	private const float SPEED = 18.0f;
	private const float ACCELERATION = 5.0f;
	private const float ANGULAR_SPEED = 55.0f;
	private const int DEFAULT_DAMAGE_TO_HQ = 600;

	protected override void Start()
	{
		speed = SPEED;
		acceleration = ACCELERATION;
		angularSpeed = ANGULAR_SPEED;
		DefaultDmgToHQ = DEFAULT_DAMAGE_TO_HQ;

		base.Start();
	}
}
