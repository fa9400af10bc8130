/*
 * Turns a turret about its vertical axis toward a predicted aim point while its BaseAI holds a
 * target, and back to a forward rest direction otherwise. Both handlers are subscribed to BaseAI
 * events in Start and so run from FixedUpdate. Each step estimates target motion from positions
 * saved on the previous step, projects it over the projectile's flight time and eases the local
 * rotation toward the result.
 */
using UnityEngine;

public class RotateHorizontal : RotateObject
{
    public float speedRotation = 4f;

    /// <summary>
    /// Rest aim point in parent space: the local position with x cleared and moved zOffset forward,
    /// so the rest direction points ahead along the parent's z axis.
    /// </summary>
    private Vector3 defaultPos;
    private const float zOffset = 10f;

    /// <summary>
    /// Positions from the previous handler call, giving a one-step displacement estimate.
    /// </summary>
    private Vector3 targetLastPos;
    private Vector3 transformLastPos;
    private GameObject lastTarget;

    protected override void Start()
    {
        base.Start();

        defaultPos = this.transform.localPosition;
        defaultPos.x = 0;
        defaultPos.z += zOffset;

        baseAI.OnTargetLocked += RotateToTarget;
        baseAI.OnTargetUnlocked += RotateToDefaulth;

        targetLastPos = Vector3.zero;
    }

    private void RotateToTarget()
    {
        if (baseAI.currentTarget != null)
        {
            Vector3 target = baseAI.currentTarget.transform.position;
            // Lead calculation: distance 200 gives dist 2, and ammo speed 4 gives time 0.5. With a
            // 0.02 s step, multiplicatorVelo is 25, so a per-step displacement of (1,0,0) moves
            // the aim point 25 units along x.
            float dist = Vector3.Distance(this.transform.position, target) / 100;
            float spAmmo = param.ammo.GetComponent<Ammo>().speed;
            float time = dist / spAmmo;
            float multiplicatorVelo = time / Time.deltaTime;

            Vector3 targetVelocity = Vector3.zero;

            // Resets the stored positions on a target change so that the first displacement is
            // zero.
            if (baseAI.currentTarget != lastTarget)
            {//новая цель: прошлые позиции принадлежат не ей
                lastTarget = baseAI.currentTarget;
                targetLastPos = target;
                transformLastPos = this.transform.position;
            }

            // Defenders use the target's own displacement; attackers use their own displacement
            // reversed, last minus current.
            if (baseAI is DefenderAI)
                targetVelocity = DefenderTargetVelocity(target);

            if (baseAI is AttackerAI)
                targetVelocity = AttackerTargetVelocity();

            Vector3 u = target + (targetVelocity) * multiplicatorVelo;

            // Saved after use so the next call measures one step of movement.
            targetLastPos = baseAI.currentTarget.transform.position;
            transformLastPos = this.transform.position;

            // Lerp with t = speedRotation * deltaTime, for example 4 * 0.02 = 0.08 of the
            // remaining angle per step. GetTargetHorizontalRotate flattens the direction in the
            // parent's frame.
            this.transform.localRotation = Quaternion.Lerp(this.transform.localRotation,
                                                           GetTargetHorizontalRotate(u),
                                                           speedRotation * Time.deltaTime);
        }
    }

    private Vector3 DefenderTargetVelocity(Vector3 targetPos)
    {
        return (targetPos - targetLastPos);
    }

    private Vector3 AttackerTargetVelocity()
    {
        return (this.transformLastPos - this.transform.position);
    }

    private void RotateToDefaulth()
    {
        this.transform.localRotation = Quaternion.Lerp(this.transform.localRotation,
                                                           Quaternion.LookRotation(defaultPos - this.transform.localPosition),
                                                           speedRotation * Time.deltaTime);
    }
}
