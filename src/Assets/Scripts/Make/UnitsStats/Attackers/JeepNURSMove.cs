/*
 * Sets the rocket jeep's movement stats. It stops the jeep while its BaseAI has a target locked
 * and lets it drive again when the target is released.
 */
using UnityEngine;

/// <summary>
/// Occupies information about JeepNURS
/// </summary>
public class JeepNURSMove : AttackerMove
{
	private const float SPEED = 18.0f;
	private const float ACCELERATION = 5.0f;
	private const float ANGULAR_SPEED = 55.0f;
	private const int DEFAULT_DAMAGE_TO_HQ = 600;

	private BaseAI bAI;

	protected override void Start()
	{
		speed = SPEED;
		acceleration = ACCELERATION;
		angularSpeed = ANGULAR_SPEED;
		DefaultDmgToHQ = DEFAULT_DAMAGE_TO_HQ;

		base.Start();

		bAI = GetComponent<BaseAI>();
		bAI.OnTargetLocked += StopMove;
		bAI.OnTargetUnlocked += ResumeMove;
	}

	private void StopMove ()
	{
		navAgent.speed = 0.0f;
	}

	private void ResumeMove()
	{
		// This restores the SPEED constant rather than the speed field, so the jeep always resumes
		// at 18 units.
		navAgent.speed = SPEED;
	}

}
