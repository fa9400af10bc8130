/*
 * Fills in the machine-gun jeep's fixed stats on Awake, then raises its range according to
 * Global.CurrentLevel.
 */
using UnityEngine;

/// <summary>
/// Occupies parameters of JeepMG
/// </summary>
public class ParamJeepMG : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Джип с пулеметом";
        Cost = 20;
        UnitType = Global.UnitType.Attacker;
        UnitClass = Global.UnitClass.LightUnit;

        HealthMax = 3500;
        Armor = 25;
        TimeBetwinBullets = 0.075f;
        BulletPerGunFireMax = 7;
        BulletPerGunFireMin = 3;
        BulletInBoxMax = 50;
        ReloadBoxTimerDefaulth = 6;
        AimingTimeDefaulth = 0.3f;
        ExplosionRadius = 0;

		InitializeUnitParameters();
	}

    public void InitializeUnitParameters()
    {
        // The order of checks matters: with the 1.10 check first, every level of 7 or more would
        // get only the smaller boost. With a default of 60, level 15 gives 72, level 9 gives 66,
        // and level 5 leaves MaxRange unchanged.
        if (Global.CurrentLevel >= 12)
        {
            MaxRange = MaxRangeDefaulth * 1.20f;
            return;
        }
        else if (Global.CurrentLevel >= 7)
        {
            MaxRange = MaxRangeDefaulth * 1.10f;
            return;
        }
    }
}
