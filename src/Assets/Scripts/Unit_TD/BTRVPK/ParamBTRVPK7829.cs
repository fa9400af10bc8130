/*
 * Sets the default stats of an armored carrier that can show a rocketLauncher object, then adjusts
 * them by stored improvements. Awake fills the d-prefixed defaults and the live values, adds an
 * ImprovementBase component, and calls InitializeUnitParameters. That method runs cost, reload,
 * fire rate, ammo, range, armor, health and damage steps in that order. Each step treats a value
 * that differs from its default as an applied upgrade. The cost step also decides whether
 * rocketLauncher is active.
 */
using UnityEngine;
using System;

public class ParamBTRVPK7829 : UnitParameters, IUnitParameters
{

    /// <summary>
    /// This object is shown only when a cost-step improvement changes Cost. It must be assigned in
    /// the Inspector, since processingCost calls SetActive on it.
    /// </summary>
    public GameObject rocketLauncher;

    // --- Улучшения ---------
    Improvements.ImprovementBase _ib;

    // =============== Инициализация и пробуждение ==========
    void Awake()
    {
        // Загрузка улучшений.
        _ib = this.gameObject.AddComponent<Improvements.ImprovementBase>();


        // ----- Первоначальные параметры юнита -------        
        dCost = 750;
        // Each improvement step compares against these defaults, so Awake sets them before
        // anything reads them.
        dHealthMax = 2150;
        dArmor = 24;
        dTimeBetwinBullets = 0.1;
        dAmmoInBoxMax = 300;
        dReloadBoxTime = 15.0; // Время перезарядки ящика

        // ------------ Общие параметры юнита ------      
        UnitName = "Бронетранспортер ВПК-7829";
        // Live values copy the defaults, and the processing steps use them as their starting
        // values.
        Cost                       = dCost;        
        UnitType                   = Global.UnitType.Defender;        
        UnitClass                  = Global.UnitClass.MediumUnit;
        HealthMax                  = dHealthMax;
        Armor                      = dArmor;
        TimeBetwinBullets          = dTimeBetwinBullets; // Время между выстрелами

        // ------------ Параметры, которые будут динамически меняться ------
        BulletPerGunFireMax        = 8; // Количество пуль, выпущенных за один залп.
        BulletPerGunFireMin        = 3; // Количество пуль, выпущенных за один залп - минимуму.
        BulletInBoxMax             = dAmmoInBoxMax; // Количество патроннов в ящике.
        ReloadBoxTimerDefaulth     = dReloadBoxTime; // Время перезарядки ящика.
        AimingTimeDefaulth         = 0.3F; // Время прицеливания.


        // ------ Всяческие инициализации ------
        InitializeUnitParameters();
    }


    // ------------------------------- Стоимость юнита --------------------
    void processingCost()
    {
        // ---- Скорость стрельбы (ракетой)---------
        Int32 vpkCost = Cost;
        // The first cost tier is keyed vpkSpeed3 but is applied to the cost value. If it moves
        // Cost off dCost (750), rocketLauncher is shown and the vpkCost tier is skipped.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkSpeed3, ref vpkCost, dCost);
        if (vpkCost != dCost)
        {
            Cost = vpkCost;
            rocketLauncher.SetActive(true);
            return;
        }
        // ---- Текущая стоимость ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkCost, ref vpkCost, dCost);
        // Reaching here means vpkCost still equals dCost, so the vpkCost tier started from the
        // default.
        if (vpkCost != dCost)
        {
            Cost = vpkCost;
            rocketLauncher.SetActive(true);
            return;
        }
        // Neither tier moved Cost off 750, so rocketLauncher is hidden. Its active state therefore
        // depends only on the cost step.
        rocketLauncher.SetActive(false);
    }

    // ------------------------------- Перезарядка -------------------------
    void processingReload()
    {
        // ---- Перезарядка ---------
        double vpkReload = ReloadBoxTimerDefaulth;
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkReload, ref vpkReload, dReloadBoxTime);
        // Reload time is replaced only when the vpkReload improvement moves it off dReloadBoxTime
        // (15.0).
        if (vpkReload != dReloadBoxTime)
            ReloadBoxTimerDefaulth = vpkReload;
    }


    // ------------------------------- Скорость стрельбы --------------------
    void processingSpeedShoots()
    {
        // ---- Скорость стрельбы (автомат)---------
        double vpkSpeed2 = DamagePerShot;
        double vpkSpeed2TimeBetwinBullets = TimeBetwinBullets;
        // This overload adjusts damage and time between shots together, with ammo.ddamage and
        // dTimeBetwinBullets as their defaults.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkSpeed2, 
                                ref vpkSpeed2, ref vpkSpeed2TimeBetwinBullets, 
                                ammo.ddamage, dTimeBetwinBullets);
        // This tier applies only when both the time and the damage moved off their defaults. If
        // only one of them moved, nothing is stored and control falls through to vpkSpeed1.
        if (vpkSpeed2TimeBetwinBullets != dTimeBetwinBullets && vpkSpeed2 != ammo.ddamage)
        {
            DamagePerShot = (float)vpkSpeed2;
            TimeBetwinBullets = vpkSpeed2TimeBetwinBullets;
            return;
        }

        // ---- Скорость стрельбы (пулемёт)---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkSpeed1, ref vpkSpeed2TimeBetwinBullets, dTimeBetwinBullets);
        // The vpkSpeed1 call starts from the time the vpkSpeed2 call left, which is not the
        // default if only the time moved there. Any time that differs from dTimeBetwinBullets
        // after this call is stored, and damage is left alone.
        if (vpkSpeed2TimeBetwinBullets != dTimeBetwinBullets)
        {
            TimeBetwinBullets = vpkSpeed2TimeBetwinBullets;
            return;
        }        
    }

    // ------------------------------- Боезапас  --------------------
    void processingAmmo()
    {
        // Количество патроннов в коробке
        _ib.Load(Improvements.ImprovementManager.IdImpr.vpkAmmo2);
        // The loaded modifier itself, cast to int, becomes the box size. vpkAmmo2 takes priority
        // over vpkAmmo1. If neither is loaded, BulletInBoxMax stays at 300.
        if (_ib.isImprovement)
        {
            BulletInBoxMax = (int)_ib.percentModifier;
            return;
        }

        // Количество патроннов в коробке
        _ib.Load(Improvements.ImprovementManager.IdImpr.vpkAmmo1);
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
        double vpkRange = MaxRange;
        // Range tiers run vpkRange2, vpkRange1, then vpkAll5. The first one that moves the value
        // off ammo.dmaxShootingRange wins.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkRange2, ref vpkRange, ammo.dmaxShootingRange);
        if (vpkRange != ammo.dmaxShootingRange)
        {
            MaxRange = (float)vpkRange;
            return;
        }

        // ---- Дальность стрельбы ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkRange1, ref vpkRange, ammo.dmaxShootingRange);
        // On fall-through, vpkRange equals ammo.dmaxShootingRange, so this tier starts from the
        // base range.
        if (vpkRange != ammo.dmaxShootingRange)
        {
            MaxRange = (float)vpkRange;
            return;
        }

        // ---- Дальность стрельбы ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkAll5, ref vpkRange, ammo.dmaxShootingRange);
        if (vpkRange != ammo.dmaxShootingRange)
            MaxRange = (float)vpkRange;
    }

    // ------------------------------- Броня  --------------------
    void processingArmor()
    {
        // ---- Броня ---------
        double vpkArmor = Armor;
        // Armor tiers run vpkArmor3, vpkArmor2, vpkArmor1, then vpkAll5. Only the first one that
        // moves the value off dArmor (24) is stored.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkArmor3, ref vpkArmor, dArmor);
        if (vpkArmor != dArmor)
        {
            Armor = vpkArmor;
            return;
        }

        // ---- Броня ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkArmor2, ref vpkArmor, dArmor);
        if (vpkArmor != dArmor)
        {
            Armor = vpkArmor;
            return;
        }

        // ---- Броня ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkArmor1, ref vpkArmor, dArmor);
        if (vpkArmor != dArmor)
        {
            Armor = vpkArmor;
            return;
        }

        // ---- Броня ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkAll5, ref vpkArmor, dArmor);
        if (vpkArmor != dArmor)
            Armor = vpkArmor;
    }

    // ----------------------- Здоровье юнита ---------------------
    void processingHealth()
    {
        // ---- Здоровье ---------
        double vpkHP = HealthMax;
        // Health uses the same tier order. The cast to int truncates, so a result of 2365.7 would
        // be stored as 2365.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkHP3, ref vpkHP, dHealthMax);
        if (vpkHP != dHealthMax)
        {
            HealthMax = (int)vpkHP;
            return;
        }

        // ---- Здоровье ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkHP2, ref vpkHP, dHealthMax);
        if (vpkHP != dHealthMax)
        {
            HealthMax = (int)vpkHP;
            return;
        }

        // ---- Здоровье ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkHP1, ref vpkHP, dHealthMax);
        if (vpkHP != dHealthMax)
        {
            HealthMax = (int)vpkHP;
            return;
        }

        // ---- Здоровье ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkAll5, ref vpkHP, dHealthMax);
        if (vpkHP != dHealthMax)
            HealthMax = (int)vpkHP;
    }

    // ------------------------------- Урон  --------------------
    void processingDamage()
    {
        // ---- Урон ---------
        double vpkDamage = DamagePerShot;
        // Damage starts from DamagePerShot, which the vpkSpeed2 tier of processingSpeedShoots may
        // already have set. Each comparison is against ammo.ddamage.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkDamage2, ref vpkDamage, ammo.ddamage);
        if (vpkDamage != ammo.ddamage)
        {
            DamagePerShot = (float)vpkDamage;
            return;
        }

        // ---- Урон ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkDamage1, ref vpkDamage, ammo.ddamage);
        if (vpkDamage != ammo.ddamage)
        {
            DamagePerShot = (float)vpkDamage;
            return;
        }

        // ---- Урон ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkAll5, ref vpkDamage, ammo.ddamage);
        // vpkAll5 is the shared last fallback for range, armor, health and damage, and it is used
        // only when the named tiers left the value at its default.
        if (vpkDamage != ammo.ddamage)
            DamagePerShot = (float)vpkDamage;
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
