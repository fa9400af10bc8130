/*
 * Pitches a gun part toward the current target while BaseAI reports a lock, and back to a raised
 * rest point otherwise, through the two handlers subscribed in Start. GetTargetVerticalRotate
 * clears the x component, so only pitch in the parent's frame is applied.
 */
using UnityEngine;

public class RotateVertical : RotateObject
{
    public float speedRotation = 4f;
    public float verticalOffset = 3;

    private Vector3 defaultPos;

    protected override void Start()
    {
        base.Start();

        // The rest point is the base body's local position lifted by verticalOffset.
        defaultPos = baseBody.localPosition;
        defaultPos.y += verticalOffset;

        baseAI.OnTargetLocked += RotateToTarget;
        baseAI.OnTargetUnlocked += RotateToDefaulth;
    }

    protected virtual void RotateToTarget()
    {
        if (baseAI.currentTarget != null)
        {
            BaseAI targetAI = baseAI.currentTarget.GetComponent<BaseAI>();
            // Aims at the target's targetGO when it is set, else at its transform; the target must
            // carry BaseAI.
            Vector3 enemyTarget = targetAI.targetGO != null ? targetAI.targetGO.transform.position : baseAI.currentTarget.transform.position;

            this.transform.localRotation = Quaternion.Lerp(this.transform.localRotation,
                                                           GetTargetVerticalRotate(enemyTarget),
                                                           speedRotation * Time.deltaTime);
        }
    }

    protected virtual void RotateToDefaulth()
    {
        this.transform.localRotation = Quaternion.Lerp(this.transform.localRotation,
                                                           GetTargetVerticalRotate(defaultPos),
                                                           speedRotation * Time.deltaTime);
    }
}
