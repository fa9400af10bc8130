using UnityEngine;

public class ParamAbrams : UnitParameters, IUnitParameters
{
    private void Awake()
    {//--------------все действия происходят до старта
        UnitName = "Танк M1 Abrams";//---------имя
        Cost = 600;//------цена
        UnitType = Global.UnitType.Attacker;
        UnitClass = Global.UnitClass.HeavyUnit;

        HealthMax = 10000;//максимальное здоровье
        Armor = 45;//---------броня

        TimeBetwinBullets = 4.8f;//---скорострельность
        BulletPerGunFireMax = 1;//---повреждение за один выстрел
        BulletPerGunFireMin = 1;
        BulletInBoxMax = 42;//-------боезапас

        ReloadBoxTimerDefaulth = 30;
        AimingTimeDefaulth = 1.5;

        ExplosionRadius = 8;

        // Called last because it scales MaxRangeDefaulth.
        InitializeUnitParameters();
    }//-------конец адвоке

    //Начальная инициализация начальных характеристик юнита
    public void InitializeUnitParameters()
    {
        // The higher threshold is checked first. Level 23 and up gets 120%, 10 to 22 gets 110%,
        // and below 10 MaxRange is left alone. For example, a default of 50 becomes 60 at level
        // 23.
        if (Global.CurrentLevel >= 23)
        {//---------------уникальный бонус
            MaxRange = MaxRangeDefaulth * 1.2f;
        }
        else
        if (Global.CurrentLevel >= 10)
        {//---------------уникальный бонус
            MaxRange = MaxRangeDefaulth * 1.1f;
        }
    }//----------------конец инициализации параметров
}//-------------конец скрипта параметров игрового юнита
