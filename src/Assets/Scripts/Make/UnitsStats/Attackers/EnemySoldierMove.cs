/*
 * Gives the soldier its movement stats. Each frame it sets the "IsWalking" animator flag by
 * checking whether the unit's position changed since the previous frame.
 */
using UnityEngine;

/// <summary>
/// Occupies information about Soldier
/// </summary>
public class EnemySoldierMove : AttackerMove
{
    private const float SPEED = 4.0f;
    private const float ACCELERATION = 4.0f;
	private const float ANGULAR_SPEED = 90;
	private const int DEFAULT_DAMAGE_TO_HQ = 300;

    private Vector3 prevPosition;
    private Animator animator;

    protected override void Start()
	{
		// These are assigned before base.Start(), so the base class already sees them when it
		// runs.
		speed = SPEED;
		acceleration = ACCELERATION;
		angularSpeed = ANGULAR_SPEED;
		DefaultDmgToHQ = DEFAULT_DAMAGE_TO_HQ;

		animator = GetComponent<Animator>();

		base.Start();
	}

    protected override void Update()
    {
        base.Update();

        // prevPosition starts at Vector3.zero, so a soldier spawned away from the origin counts as
        // walking on its first frame.
        bool isWalking = prevPosition != gameObject.transform.position;
        animator.SetBool("IsWalking", isWalking);
        prevPosition = gameObject.transform.position;
    }
}
