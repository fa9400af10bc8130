/*
 * Sets the default stats of an armored carrier unit, then adjusts them by any stored improvements.
 * Awake writes each default into a d-prefixed field and into the matching live field. It then runs
 * one step per stat in a fixed order: cost, reload, fire rate, ammo, range, armor, health, damage.
 * Each step asks an ImprovementBase component, added to the same GameObject, for a value, and
 * treats a result that differs from the default as an applied upgrade. The fire-rate step also
 * chooses which of the two turret models is shown.
 */
using UnityEngine;


public class ParametersBTR : UnitParameters, IUnitParameters {

    /// <summary>
    /// Turret model shown by default and on the btrSpeed1 path. It must be assigned in the
    /// Inspector, because Awake calls SetActive on it.
    /// </summary>
    public GameObject TowerMG;
    /// <summary>
    /// Turret model shown only when the btrSpeed2 improvement moves the time between shots off its
    /// default.
    /// </summary>
    public GameObject TowerAC;

    // --- Улучшения ---------
    Improvements.ImprovementBase _ib;

    // =============== Инициализация и пробуждение ==========
    void Awake()
    {
        // Загрузка улучшений.
        _ib = this.gameObject.AddComponent<Improvements.ImprovementBase>();


        // ----- Первоначальные параметры юнита -------        
        dCost = 650;
        // Every improvement step compares against these d-prefixed defaults, so they must be set
        // before InitializeUnitParameters runs at the end of Awake.
        dHealthMax = 2150;        
        dArmor = 22;
        dTimeBetwinBullets = 0.1;
        dAmmoInBoxMax = 300;
        dReloadBoxTime = 15.0; // Время перезарядки ящика

        // ------------ Общие параметры юнита ------      
        UnitName = "Бронетранспортер БТР-70";
        // Live values start equal to the defaults. The processing steps read them as their
        // starting point and overwrite them only when an improvement moves them.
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



        // ------ Первоначальный вид башни ------
        TowerMG.SetActive(true);
        // TowerMG is set as the default look before the improvement steps run, so
        // processingSpeedShoots can still switch to TowerAC.
        TowerAC.SetActive(false);


        // ------ Всяческие инициализации ------
        InitializeUnitParameters();
    }


    // ------------------------------- Стоимость юнита --------------------
    void processingCost()
    {
        // ---- Текущая стоимость ---------
        int btrCost = Cost;
        // Cost has a single improvement tier, and the result is written back even when it is
        // unchanged.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrCost, ref btrCost, dCost);
        Cost = btrCost;
    }

    // ------------------------------- Перезарядка -------------------------
    void processingReload()
    {
        // ---- Перезарядка ---------
        double btrReload = ReloadBoxTimerDefaulth;
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrReload, ref btrReload, dReloadBoxTime);
        // Reload time is replaced only when the improvement moves it off dReloadBoxTime (15.0).
        if (btrReload != dReloadBoxTime)
            ReloadBoxTimerDefaulth = btrReload;
    }


    // ------------------------------- Скорость стрельбы --------------------
    void processingSpeedShoots()
    {
        // ---- Скорость стрельбы (автомат)---------
        double btrSpeed2 = DamagePerShot;
        double btrTimeBetwinBullets = TimeBetwinBullets;
        // This overload adjusts damage and time between shots together, with ammo.ddamage and
        // dTimeBetwinBullets as their defaults.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrSpeed2, 
                                ref btrSpeed2, ref btrTimeBetwinBullets, 
                                ammo.ddamage, dTimeBetwinBullets);
        // Only the time is tested. If it moved, TowerAC replaces TowerMG, both the new damage and
        // the new time are stored, and the btrSpeed1 tier is skipped.
        if (btrTimeBetwinBullets != dTimeBetwinBullets)
        {
            TowerMG.SetActive(false);
            TowerAC.SetActive(true);

            DamagePerShot = (float)btrSpeed2;
            TimeBetwinBullets = btrTimeBetwinBullets;
            return;
        }

        // ---- Скорость стрельбы (пулемёт)---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrSpeed1, ref btrTimeBetwinBullets, dTimeBetwinBullets);
        // Reaching here means the time still equals dTimeBetwinBullets, so the btrSpeed1 call
        // started from the default. If it changes the time, TowerMG stays shown and only the time
        // is stored.
        if (btrTimeBetwinBullets != dTimeBetwinBullets)
        {
            TowerMG.SetActive(true);
            TowerAC.SetActive(false);
            TimeBetwinBullets = btrTimeBetwinBullets;
            return;
        }        
    }

    // ------------------------------- Боезапас  --------------------
    void processingAmmo()
    {
        // Количество патроннов в коробке
        _ib.Load(Improvements.ImprovementManager.IdImpr.btrAmmo2);
        // The loaded modifier itself, cast to int, becomes the box size; dAmmoInBoxMax is not
        // scaled. btrAmmo2 is checked before btrAmmo1. If neither is loaded, BulletInBoxMax stays
        // at 300.
        if (_ib.isImprovement)
        {
            BulletInBoxMax = (int)_ib.percentModifier;
            return;
        }

        // Количество патроннов в коробке
        _ib.Load(Improvements.ImprovementManager.IdImpr.btrAmmo1);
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
        double btrRange = MaxRange;
        // Range tiers are tried in the order btrRange2, btrRange1, then btrAll5. The first one
        // that moves the value off ammo.dmaxShootingRange is kept, and the rest are skipped.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrRange2, ref btrRange, ammo.dmaxShootingRange);
        if (btrRange != ammo.dmaxShootingRange)
        {
            MaxRange = (float)btrRange;
            return;
        }

        // ---- Дальность стрельбы ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrRange1, ref btrRange, ammo.dmaxShootingRange);
        // On fall-through, btrRange equals ammo.dmaxShootingRange, so each later tier starts from
        // the base range rather than from an earlier tier's result.
        if (btrRange != ammo.dmaxShootingRange)
        {
            MaxRange = (float)btrRange;
            return;
        }

        // ---- Дальность стрельбы ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrAll5, ref btrRange, ammo.dmaxShootingRange);
        if (btrRange != ammo.dmaxShootingRange)
            MaxRange = (float)btrRange;
    }

    // ------------------------------- Броня  --------------------
    void processingArmor()
    {
        // ---- Броня ---------
        double btrArmor = Armor;
        // Armor tiers run btrArmor3, btrArmor2, btrArmor1, then btrAll5. Only the first one that
        // changes the value off dArmor (22) applies.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrArmor3, ref btrArmor, dArmor);
        if (btrArmor != dArmor)
        {
            Armor = btrArmor;
            return;
        }

        // ---- Броня ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrArmor2, ref btrArmor, dArmor);
        if (btrArmor != dArmor)
        {
            Armor = btrArmor;
            return;
        }

        // ---- Броня ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrArmor1, ref btrArmor, dArmor);
        if (btrArmor != dArmor)
        {
            Armor = btrArmor;
            return;
        }

        // ---- Броня ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrAll5, ref btrArmor, dArmor);
        if (btrArmor != dArmor)
            Armor = btrArmor;
    }

    // ----------------------- Здоровье юнита ---------------------
    void processingHealth()
    {
        // ---- Здоровье ---------
        double btrHP = HealthMax;
        // Health uses the same tier order. The double result is cast to int, which truncates, so
        // 2472.9 would be stored as 2472.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrHP3, ref btrHP, dHealthMax);
        if (btrHP != dHealthMax)
        {
            HealthMax = (int)btrHP;
            return;
        }

        // ---- Здоровье ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrHP2, ref btrHP, dHealthMax);
        if (btrHP != dHealthMax)
        {
            HealthMax = (int)btrHP;
            return;
        }

        // ---- Здоровье ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrHP1, ref btrHP, dHealthMax);
        if (btrHP != dHealthMax)
        {
            HealthMax = (int)btrHP;
            return;
        }

        // ---- Здоровье ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrAll5, ref btrHP, dHealthMax);
        if (btrHP != dHealthMax)
            HealthMax = (int)btrHP;
    }

    // ------------------------------- Урон  --------------------
    void processingDamage()
    {
        // ---- Урон ---------
        double btrDamage = DamagePerShot;
        // Damage starts from DamagePerShot, which processingSpeedShoots runs earlier and may
        // already have set on the TowerAC path. Each comparison is still against ammo.ddamage.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrDamage2, ref btrDamage, ammo.ddamage);
        if (btrDamage != ammo.ddamage)
        {
            DamagePerShot = (float)btrDamage;
            return;
        }

        // ---- Урон ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrDamage1, ref btrDamage, ammo.ddamage);
        if (btrDamage != ammo.ddamage)
        {
            DamagePerShot = (float)btrDamage;
            return;
        }

        // ---- Урон ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.btrAll5, ref btrDamage, ammo.ddamage);
        // btrAll5 is the last fallback in the range, armor, health and damage chains, and it is
        // consulted only when every named tier before it left the value at its default.
        if (btrDamage != ammo.ddamage)
            DamagePerShot = (float)btrDamage;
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
