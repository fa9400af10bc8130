using UnityEngine;

/// <summary>
/// Fires homing rockets, shifting the launcher alternately left and right.
/// </summary>
public class ApacheRocketLaunch : RocketLauncher
{//а так же  для танка Брадлей

    private const float TIME_BETWIN_ROCKET = 0.3f;//-скорострельность для Apache
    private const float RANGE = 65f;
    private const int DEFAULT_ROCKET_IN_BOX = 38;//боезапас для Apache
    private const float RELOAD_BOX_TIMER_DEFAULT = 30f;
    private const float AIMING_TIME_DEFAULT = 0.5f;

    private enum LauncherState
    {
        left,
        right
    }//--------------конец перечисления типа пуска ракет

    public Transform launcher;//------------объект пусковой установки
    private LauncherState launcherState;//состояние пусковой
    private Vector3 launcherDefaultPosition;//позиция по умолчанию
    private Vector3 launcherLeftPosition;//позиция слева
    private Vector3 launcherRightPosition;//позиция справа

    private float launcherOffsetX = 1;//разброс пуска ракет

    public override void Start()
    {
        //---------------инициализация определения параметров пусковой установки
        timeBetwinRocket = TIME_BETWIN_ROCKET;
        maxRange = RANGE;
        defaultRocketsInBox = DEFAULT_ROCKET_IN_BOX;
        reloadBoxTimerDefault = RELOAD_BOX_TIMER_DEFAULT;
        aimingTimeDefaulth = AIMING_TIME_DEFAULT;
        //--------------конец инициализации

        launcherDefaultPosition = new Vector3(launcher.localPosition.x,
            launcher.localPosition.y, launcher.localPosition.z);
        // Offsets come from the launcher position at Start, which is also the default restored
        // after every shot.
        launcherLeftPosition = new Vector3(launcher.localPosition.x - launcherOffsetX,
            launcher.localPosition.y, launcher.localPosition.z);
        launcherRightPosition = new Vector3(launcher.localPosition.x + launcherOffsetX,
            launcher.localPosition.y, launcher.localPosition.z);

        // Parameters are set before base.Start so the base sees them.
        base.Start();//------------------вызов класса, являющегося родительским
    }

    protected override void Shooting()
    {
        // An empty box only switches the state to Reloading here.
        if (rocketsInBox > 0)
        {
            timer += Time.deltaTime;

            // At most one rocket per call. At 0.3 s, the 38 rockets take about 11.4 s before
            // reloading.
            if (timer >= timeBetwinRocket)
            {
                switch (launcherState)
                {
                    case LauncherState.left:
                        //немного меняем позицию пусковой установки
                        launcher.localPosition = launcherLeftPosition;
                        launcherState = LauncherState.right;
                        break;
                    //-----------------еще для одной пусковой
                    case LauncherState.right:
                        launcher.localPosition = launcherRightPosition;
                        launcherState = LauncherState.left;
                        break;
                }//-----------------конец перебора типов

                PlayAudioLaunchRocket();//воспроизводим звук

                //-------------------создаем ракету
                var r = Instantiate(rocket, transform.position, transform.rotation);
                var rocketComponent = r.GetComponent<Rocket>();
                rocketComponent.target = target;//--передает цель ракете

                rocketComponent.IsHomingMissile = true;//--имеет самонаведение

                rocketComponent.Activate = true;//---ракета выпущена

                // The launcher returns within the same call, so each offset lasts for one shot
                // only.
                launcher.localPosition = launcherDefaultPosition;//возвращаем позицию

                rocketsInBox--;//отнимаем кол-во патрон в коробке

                // The timer resets to 0 instead of subtracting, so leftover frame time is dropped.
                timer = 0f;
            }//------------конец проверки перезария времени
        }//-------------конец проверки заряженности боезапаса
        else
        {
            weaponState = WeaponState.Reloading;
        }
    }//-------------конец метода выстрела
}
