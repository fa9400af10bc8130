/*
 * Fills in the rocket jeep's fixed stats in Awake, including a 10-unit ExplosionRadius. It then
 * grants small range increases only at late levels.
 */
using UnityEngine;

/// <summary>
/// Occupies parameters of JeepNURS
/// </summary>
public class ParamJeepNURS : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Джип с ракетной установкой";
        Cost = 50;
        UnitType = Global.UnitType.Attacker;
        UnitClass = Global.UnitClass.MediumUnit;

        HealthMax = 3500;
        Armor = 25;
        TimeBetwinBullets = 0.3f;
        BulletPerGunFireMax = 5;
        BulletPerGunFireMin = 4;
        BulletInBoxMax = 20;
        ReloadBoxTimerDefaulth = 20;
        AimingTimeDefaulth = 0.3f;
        ExplosionRadius = 10f;

		InitializeUnitParameters();
	}

    public void InitializeUnitParameters()
    {
        // From level 30 the range is 1.15 times the default, at levels 27 to 29 it is 1.10 times,
        // and at lower levels MaxRange is left as it was; for example, a default of 40 gives 46 at
        // level 30 and 44 at level 28.
        if (Global.CurrentLevel >= 30)
        {
            MaxRange = MaxRangeDefaulth * 1.15f;
            return;
        }
        else if (Global.CurrentLevel >= 27)
        {
            MaxRange = MaxRangeDefaulth * 1.10f;
            return;
        }
    }
}
