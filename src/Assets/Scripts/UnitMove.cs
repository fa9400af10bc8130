/*
 * Drives an attacker across the NavMesh. Awake caches the NavMeshAgent, and Start copies speed,
 * acceleration and angular speed onto it. Start also takes the first move target from IUnitMove
 * when the subclass implements it. Update then runs the helicopter climb and the next-waypoint
 * step each frame, and the damage dealt to the base is kept encoded through Common.bSF.
 */
using UnityEngine;
using UnityEngine.AI;

/// <remarks> Attacker unit </remarks> 
public class UnitMove : MonoBehaviour
{
    protected const string HQ_GAME_OBJECT_NAME = "PointBase";
    protected const float DISTANCE_DESTROY_TO_HQ = 1f;

    private string defaultDamageToHQ;

    public Transform moveTarget;
    public NavMeshAgent navAgent;

    public float speed = 4;
    public float acceleration = 1;
    public float angularSpeed = 45;

    protected GameObject mainTagretMove;

    private IUnitMove iUM;
    private IHelicopterMove iHM;

    private void Awake()
    {
        // Cached in Awake so it is set before any Start runs; Start throws if the object has no
        // NavMeshAgent.
        navAgent = GetComponent<NavMeshAgent>();
    }

    protected virtual void Start()
    {
        iUM = this as IUnitMove;

        if (iUM != null)
        {
            moveTarget = iUM.MainTargetMove;
        }

        // Null unless the subclass implements IHelicopterMove, and Update skips it when null.
        iHM = this as IHelicopterMove;

        navAgent.speed = speed;
        navAgent.acceleration = acceleration;
        navAgent.angularSpeed = angularSpeed;
    }

    protected virtual void Update()
    {
        if (iHM != null)
        {
            // The climb runs before waypoint movement within the same frame.
            iHM.Climb();
        }

        if (iUM != null)
        {
            iUM.MoveToNextNavPoint();
        }
    }
    public int DefaultDmgToHQ
    {
        get
        {
            // Decoded and parsed with Convert.ToInt32 on each read; the setter stores the encoded
            // text.
            return System.Convert.ToInt32(Common.bSF.Decode(defaultDamageToHQ));
        }
        set
        {
            defaultDamageToHQ = Common.bSF.Encode(value.ToString());
        }
    }
}
