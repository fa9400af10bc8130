using UnityEngine;

//боеприпас: летит к цели со своей скоростью и наносит ей урон (с учетом брони цели)
public class Ammo : MonoBehaviour
{
    public float damage;//---------------урон (с улучшениями)
    public float ddamage;//--------------урон по умолчанию
    public float maxShootingRange;//-----дальность (с улучшениями)
    public float dmaxShootingRange;//----дальность по умолчанию
    public float minShootingRange;
    public float speed;//----------------скорость полета

    public GameObject target;

    protected Global.UnitType targetType;//сторона цели
    private Vector3 targetPosition;
    private bool isHoming;//-------------следует за целью
    private bool isFlying;

    //цель и ее сторона, без полета
    public void Aim(GameObject target)
    {
        this.target = target;
        targetPosition = target.transform.position;
        targetType = target.GetComponent<BaseAI>().unitType;
    }

    //выстрел: полет к цели
    public void Launch(GameObject target, bool homing)
    {
        Aim(target);
        isHoming = homing;
        isFlying = true;
    }

    private void Update()
    {
        if (!isFlying)
            return;

        if (isHoming && target != null)
            targetPosition = target.transform.position;

        transform.position = Vector3.MoveTowards(transform.position, targetPosition, speed * Time.deltaTime);

        if (transform.position == targetPosition)
        {//-------------долетели
            isFlying = false;
            Hit();
            Destroy(gameObject);
        }
    }

    protected virtual void Hit()
    {
        if (target != null)
        {
            IBaseHealth health = target.GetComponent<UnitHealth>() as IBaseHealth;

            if (health != null)
                health.SetDamage(-damage);
        }
    }
}
