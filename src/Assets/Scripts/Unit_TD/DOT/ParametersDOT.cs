/*
 * Sets the default stats of a defender of class UltraHeavyUnit, then adjusts them by stored
 * improvements whose ids start with armorCov. Awake fills the d-prefixed defaults and the live
 * values, adds an ImprovementBase component, and then runs the cost, reload, fire rate, ammo,
 * range, armor, health and damage steps in that order. Within each step, tiers are tried from the
 * highest-numbered id down, and the first one that moves the value off its default is kept. Later
 * tiers are then skipped.
 */
using UnityEngine;


public class ParametersDOT : UnitParameters, IUnitParameters {

    // --- Улучшения ---------
    Improvements.ImprovementBase _ib;


    // =============== Инициализация и пробуждение ==========
    void Awake()
    {
        // Загрузка улучшений.
        _ib = this.gameObject.AddComponent<Improvements.ImprovementBase>();


        // ----- Первоначальные параметры юнита -------        
        dCost = 800;
        // These defaults are what every improvement step compares against. The box is small (45)
        // and reloads quickly (4.0) compared with the per-volley range set below.
        dHealthMax = 2250;
        dArmor = 17;
        dTimeBetwinBullets = 0.1;
        dAmmoInBoxMax = 45;
        dReloadBoxTime = 4.0; // Время перезарядки ящика

        // ------------ Общие параметры юнита ------      
        UnitName = "Бронеколпак";
        // Live values start equal to the defaults and serve as the starting point for each
        // processing step.
        Cost                       = dCost;
        UnitType                   = Global.UnitType.Defender;
        UnitClass                  = Global.UnitClass.UltraHeavyUnit;
        HealthMax                  = dHealthMax;
        Armor                      = dArmor;
        TimeBetwinBullets          = dTimeBetwinBullets; // Время между выстрелами

        // ------------ Параметры, которые будут динамически меняться ------
        BulletPerGunFireMax        = 6; // Количество пуль, выпущенных за один залп.
        // Each volley fires between 2 and 6 bullets. No improvement step changes these counts.
        BulletPerGunFireMin        = 2; // Количество пуль, выпущенных за один залп - минимуму.
        BulletInBoxMax             = dAmmoInBoxMax; // Количество патроннов в ящике.
        ReloadBoxTimerDefaulth     = dReloadBoxTime; // Время перезарядки ящика.
        AimingTimeDefaulth         = 0.35F; // Время прицеливания.



        // ------ Всяческие инициализации ------
        InitializeUnitParameters();
    }


    // ------------------------------- Стоимость юнита --------------------
    void processingCost()
    {
        // ---- Стоимость -------
        int armorCovCost = Cost;
        // Cost has one tier and is written back only when the improvement moves it off dCost
        // (800).
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovCost, ref armorCovCost, dCost);
        if (armorCovCost != dCost)
            Cost = armorCovCost;
    }


    // ------------------------------- Перезарядка -------------------------
    void processingReload()
    {
        // ---- Перезарядка ---------
        double armorCovReload = ReloadBoxTimerDefaulth;
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovReload, ref armorCovReload, dReloadBoxTime);
        // The reload time is kept at 4.0 unless armorCovReload changes it.
        if (armorCovReload != dReloadBoxTime)
            ReloadBoxTimerDefaulth = armorCovReload;
    }


    // ------------------------------- Скорость стрельбы --------------------
    void processingSpeedShoots()
    {
        // ---- Скорость стрельбы ---------
        double armorCovSpeed = TimeBetwinBullets;
        // Fire rate has three tiers, armorCovSpeed3, armorCovSpeed2 and armorCovSpeed1, with no
        // armorCovAll5 fallback. Only TimeBetwinBullets changes; damage is untouched here.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovSpeed3, ref armorCovSpeed, dTimeBetwinBullets);
        if (armorCovSpeed != dTimeBetwinBullets)
        {
            TimeBetwinBullets = armorCovSpeed;
            return;
        }

        // ---- Скорость стрельбы ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovSpeed2, ref armorCovSpeed, dTimeBetwinBullets);
        // On fall-through, armorCovSpeed still equals dTimeBetwinBullets, so this tier starts from
        // the default.
        if (armorCovSpeed != dTimeBetwinBullets)
        {
            TimeBetwinBullets = armorCovSpeed;
            return;
        }

        // ---- Скорость стрельбы ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovSpeed1, ref armorCovSpeed, dTimeBetwinBullets);
        if (armorCovSpeed != dTimeBetwinBullets)
        {
            TimeBetwinBullets = armorCovSpeed;
            return;
        }
    }


    // ------------------------------- Боезапас  --------------------
    void processingAmmo()
    {
        // Количество патроннов в коробке
        _ib.Load(Improvements.ImprovementManager.IdImpr.armorCovAmmo2);
        // The loaded modifier itself, cast to int, becomes the box size. armorCovAmmo2 wins over
        // armorCovAmmo1. If neither is loaded, the box stays at 45.
        if (_ib.isImprovement)
        {
            BulletInBoxMax = (int)_ib.percentModifier;
            return;
        }

        // Количество патроннов в коробке
        _ib.Load(Improvements.ImprovementManager.IdImpr.armorCovAmmo1);
        if (_ib.isImprovement)
        {
            BulletInBoxMax = (int)_ib.percentModifier;
            return;
        }            
    }


    // ------------------------------- Дальность стрельбы  --------------------
    void processingRange()
    {
        // ---- Дальность стрельбы ---------
        double armorCovRange = MaxRange;
        // Range has four tiers in the order armorCovRange3, armorCovRange2, armorCovRange1,
        // armorCovAll5, each compared against ammo.dmaxShootingRange.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovRange3, ref armorCovRange, ammo.dmaxShootingRange);
        if (armorCovRange != ammo.dmaxShootingRange)
        {
            MaxRange = (float)armorCovRange;
            return;
        }

        // ---- Дальность стрельбы ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovRange2, ref armorCovRange, ammo.dmaxShootingRange);
        // On reaching this tier, armorCovRange equals ammo.dmaxShootingRange, because the previous
        // check failed.
        if (armorCovRange != ammo.dmaxShootingRange)
        {
            MaxRange = (float)armorCovRange;
            return;
        }

        // ---- Дальность стрельбы ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovRange1, ref armorCovRange, ammo.dmaxShootingRange);
        if (armorCovRange != ammo.dmaxShootingRange)
        {
            MaxRange = (float)armorCovRange;
            return;
        }

        // ---- Дальность стрельбы ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovAll5, ref armorCovRange, ammo.dmaxShootingRange);
        if (armorCovRange != ammo.dmaxShootingRange)
            MaxRange = (float)armorCovRange;
    }

    // ------------------------------- Броня  --------------------
    void processingArmor()
    {
        // ---- Броня ---------
        double armorCovArmor = Armor;
        // Armor tiers run armorCovArmor3, armorCovArmor2, armorCovArmor1, then armorCovAll5. Only
        // the first one that moves the value off dArmor (17) is stored.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovArmor3, ref armorCovArmor, dArmor);
        if (armorCovArmor != dArmor)
        {
            Armor = armorCovArmor;
            return;
        }

        // ---- Броня ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovArmor2, ref armorCovArmor, dArmor);
        if (armorCovArmor != dArmor)
        {
            Armor = armorCovArmor;
            return;
        }

        // ---- Броня ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovArmor1, ref armorCovArmor, dArmor);
        if (armorCovArmor != dArmor)
        {
            Armor = armorCovArmor;
            return;
        }

        // ---- Броня ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovAll5, ref armorCovArmor, dArmor);
        if (armorCovArmor != dArmor)
            Armor = armorCovArmor;
    }

    // ----------------------- Здоровье юнита ---------------------
    void processingHealth()
    {
        // ---- Здоровье ---------
        double armorCovHP = HealthMax;
        // Health uses the same tier order. The int cast truncates, so 2587.5 would be stored as
        // 2587.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovHP3, ref armorCovHP, dHealthMax);
        if (armorCovHP != dHealthMax)
        {
            HealthMax = (int)armorCovHP;
            return;
        }

        // ---- Здоровье ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovHP2, ref armorCovHP, dHealthMax);
        if (armorCovHP != dHealthMax)
        {
            HealthMax = (int)armorCovHP;
            return;
        }

        // ---- Здоровье ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovHP1, ref armorCovHP, dHealthMax);
        if (armorCovHP != dHealthMax)
        {
            HealthMax = (int)armorCovHP;
            return;
        }

        // ---- Здоровье ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovAll5, ref armorCovHP, dHealthMax);
        if (armorCovHP != dHealthMax)
            HealthMax = (int)armorCovHP;
    }

    // ------------------------------- Урон  --------------------
    void processingDamage()
    {
        // ---- Урон ---------
        double armorCovDamage = DamagePerShot;
        // Damage starts from DamagePerShot. No earlier step in this class writes it, so only these
        // tiers can change it. Each comparison is against ammo.ddamage.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovDamage2, ref armorCovDamage, ammo.ddamage);
        if (armorCovDamage != ammo.ddamage)
        {
            DamagePerShot = (float)armorCovDamage;
            return;
        }

        // ---- Урон ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovDamage1, ref armorCovDamage, ammo.ddamage);
        if (armorCovDamage != ammo.ddamage)
        {
            DamagePerShot = (float)armorCovDamage;
            return;
        }

        // ---- Урон ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.armorCovAll5, ref armorCovDamage, ammo.ddamage);
        // armorCovAll5 is the shared last fallback for range, armor, health and damage, but not
        // for fire rate.
        if (armorCovDamage != ammo.ddamage)
            DamagePerShot = (float)armorCovDamage;
    }

    // ============= Инициализиация юнитов ==============
    public void InitializeUnitParameters()
    {
        // ------------------------------- Стоимость юнита --------------------
        processingCost();

        // ------------------------------- Перезарядка юнита технички --------------------
        processingReload();

        // ------------------------------- Скорость стрельбы  --------------------
        processingSpeedShoots();

        // ------------------------------- Боезапас  --------------------
        processingAmmo();

        // ------------------------------- Дальность стрельбы --------------------
        processingRange();

        // ------------------------------- Броня юнита --------------------
        processingArmor();

        // ------------------------------- Здоровье юнита --------------------
        processingHealth();

        // ------------------------------- Урон юнита --------------------
        processingDamage();
    }
}
