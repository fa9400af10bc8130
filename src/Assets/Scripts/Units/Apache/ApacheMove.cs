using UnityEngine;

public class ApacheMove : AttackerMove, IHelicopterMove
{//это основной игровой обьект
    private const float SPEED = 17;
    private const float ACCELERATION = 5;
    private const float ANGULAR_SPEED = 55;
    /// <summary>
    /// Zero, so reaching the HQ through AttackerMove deals no damage for this unit.
    /// </summary>
    private const int DEFAULT_DAMAGE_TO_HQ = 0;
    private const float CEILING_FLIGHT = 700f;

    //-----------логика для карты
    private BaseAI ai;//--логика для работы с цеелью

    private Transform startPoint;//----точка появления в на сцене
    private Transform basePoint;//точка возвращения на базу
    private float rateOfClimb;//---скорость набора высоты

    protected override void Start()
    {
        speed = SPEED;
        acceleration = ACCELERATION;
        angularSpeed = ANGULAR_SPEED;
        DefaultDmgToHQ = DEFAULT_DAMAGE_TO_HQ;

        base.Start();//-----------базовый старт
                     //---------получаем скрипт аи без наведения и запоминает текущего врага
        ai = GetComponent<BaseAI>();

        // Stops when a target locks and resumes at SPEED when it unlocks.
        ai.OnTargetLocked += StopAndRotateToTarget;
        ai.OnTargetUnlocked += ContinueMove;

        // The HQ is found by tag here but by name in AttackerMove, so that object needs both.
        basePoint = GameObject.FindGameObjectWithTag(HQ_GAME_OBJECT_NAME).transform;//базы
        StartPoint = GameObject.FindGameObjectWithTag("SpawnPoint").transform;//--------точка появления
        rateOfClimb = 68;//----------скорость набора высоты
    }

    /// <summary>
    /// Shuttles between HQ and spawn point, where touching one makes the other the target. Unity
    /// calls this only when one of the colliders is a trigger.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {//-----разворот у штаба и у точки появления
        GameObject g = other.gameObject;

        if (g.tag == HQ_GAME_OBJECT_NAME)
        {
            moveTarget = StartPoint;
        }

        if (g.tag == "SpawnPoint")
        {
            moveTarget = basePoint;
        }
    }//-------------конец трига

    public Transform StartPoint
    {
        get
        {
            return startPoint;
        }

        set
        {
            startPoint = value;
        }
    }//---------------конец возвращения на посадку

    //----------взлет------------

    public void Climb()
    {//-----------пока все движения осуществляестя по оси Y
        // Climbs only without a target and while below 700. At 68 per second, climbing from 0
        // takes about 10.3 s.
        if (ai.currentTarget == null && navAgent.baseOffset < CEILING_FLIGHT)
        {
            navAgent.baseOffset += rateOfClimb * Time.deltaTime;
        }
    }//-----------конец взлета

    //---------Остановка вертолета
    public void StopAndRotateToTarget()
    {
        navAgent.speed = 0;//-------останавливаем

        // currentTarget must carry a UnitHealth component.
        UnitHealth uh = ai.currentTarget.GetComponent<UnitHealth>();
        if (!uh.isDead)
        {//--------только если цель живая
            Vector3 targetPos = ai.currentTarget.transform.position;
            Vector3 lookPoint = new Vector3(targetPos.x, transform.position.y, targetPos.z);

            // Turns only around Y because the look point uses the helicopter's own height. The 5 *
            // deltaTime factor eases toward the target on each call.
            transform.rotation = Quaternion.Lerp(transform.rotation,
                Quaternion.LookRotation(lookPoint - transform.position), 5 * Time.deltaTime);
        }
    }//----------конец метода остановки вертолета

    //------------на подхвате - старт если цель потеряна
    public void ContinueMove()
    {
        navAgent.speed = SPEED;
    }//------------конец метода-------------
}
