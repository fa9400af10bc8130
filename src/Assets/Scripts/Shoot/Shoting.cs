/*
 * A unit's gun, updated every frame. When the box is empty it reloads. Otherwise it picks a burst
 * size if none is running. A component that also implements ILaunchMissile hands every frame to
 * LaunchMissile. Any other gun aims for AimingTimeDefaulth, then fires one shot every
 * timeBetwinBullets until the burst ends, and aims again. Multi-gun variants move the shot
 * position around each shot.
 */
using Shoot;
using UnityEngine;

//оружие юнита: прицеливание, очереди выстрелов, перезарядка ящика
public class Shoting : MonoBehaviour
{
    public BaseAI baseAI;//-----------юнит, выбирающий цель
    public UnitParameters param;//----параметры оружия (с улучшениями)

    public float timer;
    public float timeBetwinBullets;
    public int bulletsInBox;
    public int bulletsPerGunfire;//---осталось выстрелов в очереди

    private int burstSize;//----------выстрелов в текущей очереди
    private float aimingTimer;
    private float reloadTimer;
    private IMultiGunsShoting multiGuns;
    private ILaunchMissile launchMissile;

    public virtual void Awake()
    {
        // These casts succeed only when a subclass implements the interfaces.
        multiGuns = this as IMultiGunsShoting;
        launchMissile = this as ILaunchMissile;
    }

    public virtual void Start()
    {
        timeBetwinBullets = (float)param.TimeBetwinBullets;
        bulletsInBox = param.BulletInBoxMax;

        if (multiGuns != null)
            multiGuns.InitializeShotPos();
    }

    private void Update()
    {
        if (bulletsInBox <= 0)
        {
            Reload();
            return;
        }

        if (bulletsPerGunfire <= 0)
            bulletsPerGunfire = burstSize = Random.Range(param.BulletPerGunFireMin, param.BulletPerGunFireMax + 1);

        if (launchMissile != null)
        {//----------пусковая стреляет сама
            launchMissile.LaunchMissile();
            return;
        }

        if (baseAI.currentTarget == null)
        {
            // Losing the target resets aiming but keeps the shots left in the burst.
            aimingTimer = 0;
            return;
        }

        if (aimingTimer < param.AimingTimeDefaulth)
        {//----------прицеливание перед очередью
            aimingTimer += Time.deltaTime;
            return;
        }

        timer += Time.deltaTime;

        if (timer >= timeBetwinBullets)
        {
            if (multiGuns != null)
                multiGuns.PreferenceShotPos();

            // The argument is true only for the first shot of a burst, so the sound plays once per
            // burst.
            GunShot(bulletsPerGunfire == burstSize);//звук в начале очереди

            if (multiGuns != null)
                multiGuns.PreferenceDefShotPos();

            bulletsInBox--;
            bulletsPerGunfire--;
            timer = 0;

            if (bulletsPerGunfire <= 0)
                aimingTimer = 0;//-----очередь закончена
        }
    }

    //выстрел по цели юнита, со звуком или без
    public void GunShot(bool withAudio)
    {
        GameObject target = baseAI.currentTarget;

        if (target == null)
            return;

        Ammo shot = Instantiate(param.ammo, transform.position, transform.rotation);
        // Every shot is launched as homing.
        shot.Launch(target, true);

        if (withAudio)
            GetComponent<AudioSource>().Play();
    }

    private void Reload()
    {
        // A timer at or below zero means a new reload is starting, so the countdown and param's
        // timer are set once here.
        if (reloadTimer <= 0)
        {//----------начало перезарядки
            reloadTimer = (float)param.ReloadBoxTimerDefaulth;
            param.ReloadBoxTimerDef = param.ReloadBoxTimerDefaulth;
        }

        reloadTimer -= Time.deltaTime;
        // The remaining time is passed to param every frame.
        param.GetEndReloadTimer(reloadTimer);

        if (reloadTimer <= 0)
            bulletsInBox = param.BulletInBoxMax;
    }
}
