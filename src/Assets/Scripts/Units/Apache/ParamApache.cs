using UnityEngine;

public class ParamApache : UnitParameters, IUnitParameters
{
    private void Awake()
    {//--------------все действия происходят до старта
        UnitName = "Штурмовой вертолет Apache";//---------имя
        Cost = 975;//------цена
        UnitType = Global.UnitType.Attacker;
        UnitClass = Global.UnitClass.FlightUnit;

        HealthMax = 11300;//максимальное здоровье
        Armor = 25;

        TimeBetwinBullets = 0.1f;//---скорострельность
        BulletPerGunFireMax = 15;//---повреждение за один выстрел
        BulletPerGunFireMin = 7;
        BulletInBoxMax = 1200;//-------боезапас
        ReloadBoxTimerDefaulth = 30;
        AimingTimeDefaulth = 0.5;

        // Called last because it scales MaxRangeDefaulth.
        InitializeUnitParameters();
    }//--------конец апвейк

    //Начальная инициализация начальных характеристик юнита
    public void InitializeUnitParameters()
    {
        // Level 12 and up gets 120%, 7 to 11 gets 110%, and lower levels leave MaxRange unchanged.
        if (Global.CurrentLevel >= 12)
        {//---------------уникальный бонус
            MaxRange = MaxRangeDefaulth * 1.2f;
        }
        else
        if (Global.CurrentLevel >= 7)
        {//---------------уникальный бонус
            MaxRange = MaxRangeDefaulth * 1.1f;
        }
    }//----------------конец инициализации параметров
}//-------------конец скрипта параметров игрового юнита
