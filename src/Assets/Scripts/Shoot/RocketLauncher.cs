/*
 * A rocket launcher run as a per-frame state machine. Reloading counts up to
 * reloadBoxTimerDefault, refills the box and returns to Aiming. Otherwise it takes the unit's
 * current target. With no target, or one beyond maxRange, it resets to Aiming. Aiming waits
 * aimingTimeDefaulth and then switches to Shooting, which calls the overridable Shooting every
 * frame. This class never enters Reloading itself.
 */
using UnityEngine;

//пусковая установка: цель от юнита, прицеливание, пуск ракет (Shooting), перезарядка
public class RocketLauncher : MonoBehaviour
{
    public enum WeaponState
    {
        Aiming,
        Shooting,
        Reloading
    }

    public BaseAI baseAI;//-----------юнит, выбирающий цель
    public UnitParameters param;//----параметры пусковой (с улучшениями); без них - свои значения
    public GameObject rocket;//-------префаб ракеты
    public GameObject target;
    public WeaponState weaponState;

    public float timer;
    public float timeBetwinRocket;
    public float maxRange;
    public int rocketsInBox;
    public int defaultRocketsInBox;
    public float reloadBoxTimerDefault;
    public float aimingTimeDefaulth;

    private float stateTimer;

    public virtual void Start()
    {
        // Without param, the values set in the inspector stay in use.
        if (param != null)
        {
            timeBetwinRocket = (float)param.TimeBetwinBullets;
            maxRange = param.MaxRange;
            defaultRocketsInBox = param.BulletInBoxMax;
            reloadBoxTimerDefault = (float)param.ReloadBoxTimerDefaulth;
            aimingTimeDefaulth = (float)param.AimingTimeDefaulth;
        }

        rocketsInBox = defaultRocketsInBox;
    }

    private void Update()
    {
        // Reloading continues even with no target and skips the range check.
        if (weaponState == WeaponState.Reloading)
        {
            stateTimer += Time.deltaTime;

            if (stateTimer >= reloadBoxTimerDefault)
            {
                rocketsInBox = defaultRocketsInBox;
                stateTimer = 0;
                weaponState = WeaponState.Aiming;
            }
            return;
        }

        target = baseAI.currentTarget;

        // Losing the target or leaving range restarts aiming from zero, even in the middle of
        // Shooting.
        if (target == null || Vector3.Distance(transform.position, target.transform.position) > maxRange)
        {
            stateTimer = 0;
            weaponState = WeaponState.Aiming;
            return;
        }

        if (weaponState == WeaponState.Aiming)
        {
            stateTimer += Time.deltaTime;

            if (stateTimer < aimingTimeDefaulth)
                return;

            // On the frame aiming ends, control falls through and fires at once.
            stateTimer = 0;
            weaponState = WeaponState.Shooting;
        }

        Shooting();
    }

    //пуск ракет - у каждой пусковой свой
    protected virtual void Shooting()
    {
    }

    public void PlayAudioLaunchRocket()
    {
        GetComponent<AudioSource>().Play();
    }
}
