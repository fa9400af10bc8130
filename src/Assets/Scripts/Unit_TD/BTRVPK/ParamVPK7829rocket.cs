using UnityEngine;


// ================  Ракетница  ==================
public class ParamVPK7829rocket : UnitParameters, IUnitParameters {

    // --- Улучшения ---------
    Improvements.ImprovementBase _ib;

    // =============== Инициализация и пробуждение ==========
    void Awake()
    {
        // Загрузка улучшений.
        _ib = this.gameObject.AddComponent<Improvements.ImprovementBase>();


        // ----- Первоначальные параметры юнита -------
        dTimeBetwinBullets = 2f; // Время между выстрелами
        // Each box holds 4 rockets, fired one per salvo, 2 s apart, with a 30 s box reload.
        // Emptying a box takes about 4 × 2 = 8 s.
        dAmmoInBoxMax = 4;
        dReloadBoxTime = 30.0; // Время перезарядки ящика

        // ------------ Общие параметры юнита ------      
        UnitType                   = Global.UnitType.Defender;        
        UnitClass                  = Global.UnitClass.MediumUnit;        
        // No cost, health, armor or damage is set here. Those are left to UnitParameters and the
        // carrier's own parameters.
        TimeBetwinBullets          = dTimeBetwinBullets; // Время между выстрелами

        // ------------ Параметры, которые будут динамически меняться ------
        BulletPerGunFireMax        = 1; // Количество пуль, выпущенных за один залп.
        BulletPerGunFireMin        = 1; // Количество пуль, выпущенных за один залп - минимуму.
        BulletInBoxMax             = dAmmoInBoxMax; // Количество патроннов в ящике.
        ReloadBoxTimerDefaulth     = dReloadBoxTime; // Время перезарядки ящика.
        AimingTimeDefaulth         = 0.3F; // Время прицеливания.


        // ------ Всяческие инициализации ------
        InitializeUnitParameters();
    }



    // ------------------------------- Перезарядка -------------------------
    void processingReload()
    {
        // ---- Перезарядка ---------
        double vpkReload = ReloadBoxTimerDefaulth;
        // This uses the same vpk improvement ids as ParamBTRVPK7829, so the carrier's reload and
        // range upgrades apply to the launcher too.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkReload, ref vpkReload, dReloadBoxTime);
        if (vpkReload != dReloadBoxTime)
            ReloadBoxTimerDefaulth = vpkReload;
    }


    // ------------------------------- Дальность стрельбы  --------------------
    void processingRange()
    {
        // ---- Дальность стрельбы ---------
        double vpkRange = MaxRange;
        // Order is vpkRange2, then vpkRange1, then vpkAll5. The first result that differs from the
        // ammo's base range wins.
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkRange2, ref vpkRange, ammo.dmaxShootingRange);
        if (vpkRange != ammo.dmaxShootingRange)
        {
            MaxRange = (float)vpkRange;
            return;
        }

        // ---- Дальность стрельбы ---------
        _ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.vpkRange1, ref vpkRange, ammo.dmaxShootingRange);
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



    // ============= Инициализиация юнитов ==============
    public void InitializeUnitParameters()
    {
        // ------------------------------- Перезарядка юнита технички --------------------
        processingReload();

        // ------------------------------- Дальность стрельбы --------------------
        processingRange();
    }

}
