/*
 * Sets the dump truck's movement stats and the largest headquarters damage in this group, 5000.
 * They are assigned before base.Start() so the base class uses them from the start.
 */
using UnityEngine;

/// <summary>
/// Occupies information about MoveBelaz
/// </summary>
public class MoveBelaz : AttackerMove
{
    private const float SPEED = 5.0f;
    private const float ACCELERATION = 1.0f;
    private const float ANGULAR_SPEED = 35.0f;
    private const int DEFAULT_DAMAGE_TO_HQ = 5000;

	protected override void Start()
	{
		speed = SPEED;
		acceleration = ACCELERATION;
		angularSpeed = ANGULAR_SPEED;
		DefaultDmgToHQ = DEFAULT_DAMAGE_TO_HQ;

		base.Start();
	}
}
