using UnityEngine;

public class RotateObject : MonoBehaviour
{
    public Transform baseBody;
    public BaseAI baseAI;

    public UnitParameters param;

    /// <summary>
    /// When baseAI is left empty in the Inspector, baseBody must be set.
    /// </summary>
    protected virtual void Start()
    {
        if (baseAI == null)
        {
            baseAI = baseBody.GetComponent<BaseAI>();
        }

    }

    protected Quaternion GetTargetHorizontalRotate(Vector3 rotateTarget)
    {
        Vector3 attackTarget;

        attackTarget = rotateTarget - transform.position;
        attackTarget = Quaternion.Inverse(transform.parent.rotation) * attackTarget; // привязывание к вращению платформы
        // Zeroing y keeps only the turn about the vertical axis in the parent frame. The result is
        // meant for localRotation.
        attackTarget.y = 0;
        return Quaternion.LookRotation(attackTarget, Vector3.up);
    }

    /// <summary>
    /// Rotate turret on Vertical in 'x axis'
    /// Target position:
    /// <para> Vector3.x = 0; </para>
    /// Using quaternion.LookRotation
    /// </summary>
    protected Quaternion GetTargetVerticalRotate(Vector3 rotateTarget)
    {
        Vector3 attackTarget;

        attackTarget = rotateTarget - transform.position;
        attackTarget = Quaternion.Inverse(transform.parent.rotation) * attackTarget; // привязывание к вращению платформы
        // Zeroing x keeps only pitch, about the parent's x axis.
        attackTarget.x = 0;
        return Quaternion.LookRotation(attackTarget, Vector3.up);
    }
}
