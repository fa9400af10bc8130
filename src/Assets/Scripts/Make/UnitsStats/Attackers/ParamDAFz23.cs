/*
 * Fills in the DAF anti-aircraft truck's fixed stats in Awake. It then scales its firing range by
 * the current level, so the range is set before any Start method reads it.
 */
using UnityEngine;

/// <summary>
/// Occupies parameters of DAFz23
/// </summary>
public class ParamDAFz23 : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "DAF с зенитной установкой";
        Cost = 65;
        UnitType = Global.UnitType.Attacker;
        UnitClass = Global.UnitClass.MediumUnit;

        HealthMax = 4400;
        Armor = 27;
        TimeBetwinBullets = 0.6f;
        BulletPerGunFireMax = 10;
        BulletPerGunFireMin = 4;
        BulletInBoxMax = 300;
        ReloadBoxTimerDefaulth = 15;
        AimingTimeDefaulth = 0.3f;
        ExplosionRadius = 0;

		InitializeUnitParameters();
	}

    public void InitializeUnitParameters()
    {
        // The higher threshold is tested first. From level 12 the range is 1.20 times
        // MaxRangeDefaulth, at levels 7 to 11 it is 1.10 times, and below level 7 MaxRange is left
        // unchanged; for example, a default of 50 gives 55 at level 8.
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
