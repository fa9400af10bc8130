/*
 * Sets the Leopard's slow movement stats (speed 4, acceleration 1, turn rate 40) and its
 * headquarters damage of 1500. They are assigned before base.Start() so the base class reads them.
 */
using UnityEngine;

/// <summary>
/// Occupies information about Leopard
/// </summary>
public class LeopardMove : AttackerMove
{
	private const float SPEED = 4.0f;
	private const float ACCELERATION = 1.0f;
	private const float ANGULAR_SPEED = 40.0f;
	private const int DEFAULT_DAMAGE_TO_HQ = 1500;

	protected override void Start()
	{
		speed = SPEED;
		acceleration = ACCELERATION;
		angularSpeed = ANGULAR_SPEED;
		DefaultDmgToHQ = DEFAULT_DAMAGE_TO_HQ;

		base.Start();
	}
}
