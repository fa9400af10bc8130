/*
 * Sets the Hammer's navigation speed, acceleration, turn rate and headquarters damage. They are
 * assigned before base.Start(), so the base class reads them when it starts.
 */
using UnityEngine;

/// <summary>
/// Occupies information about Hammer
/// </summary>
public class HammerMove : AttackerMove
{
	private const float SPEED = 13.0f;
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
