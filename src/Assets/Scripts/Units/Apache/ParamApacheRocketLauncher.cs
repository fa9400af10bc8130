using UnityEngine;

public class ParamApacheRocketLauncher : UnitParameters, IUnitParameters
{
    private void Awake()
    {//--------------все действия происходят до старта
        // Only weapon values are set here. Name and cost are left unset.
        UnitType = Global.UnitType.Attacker;
        UnitClass = Global.UnitClass.FlightUnit;

        TimeBetwinBullets = 0.3f;//---скорострельность
        BulletPerGunFireMax = 19;//---повреждение за один выстрел
        BulletPerGunFireMin = 8;
        BulletInBoxMax = 38;//-------боезапас
        ReloadBoxTimerDefaulth = 30;
        AimingTimeDefaulth = 0.5;

        InitializeUnitParameters();
    }//-------конец адвоке

    //Начальная инициализация начальных характеристик юнита
    public void InitializeUnitParameters()
    {
        // Level 30 and up gets 115%, 27 to 29 gets 110%, and lower levels are unchanged.
        if (Global.CurrentLevel >= 30)
        {//---------------уникальный бонус
            MaxRange = MaxRangeDefaulth * 1.15f;
        }
        else
        if (Global.CurrentLevel >= 27)
        {//---------------уникальный бонус
            MaxRange = MaxRangeDefaulth * 1.1f;
        }
    }//----------------конец инициализации параметров
}//-------------конец скрипта параметров игрового юнита
