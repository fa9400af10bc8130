/*
 * Fills in the M2 Bradley's fixed stats in Awake and then applies the level-based range increase.
 */
using UnityEngine;

/// <summary>
/// Occupies parameters of M2Bradley
/// </summary>
public class ParamM2Bradley : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Бронетранспортер М2 Бредли";
        Cost = 110;
        UnitType = Global.UnitType.Attacker;
        UnitClass = Global.UnitClass.MediumUnit;

        HealthMax = 7800;
        Armor = 36;
        TimeBetwinBullets = 0.1f;
        BulletPerGunFireMax = 7;
        BulletPerGunFireMin = 3;
        BulletInBoxMax = 100;
        ReloadBoxTimerDefaulth = 9;
        AimingTimeDefaulth = 0.3f;
        ExplosionRadius = 0;

		InitializeUnitParameters();
	}

    public void InitializeUnitParameters()
    {
        // This uses the same thresholds as the LAW25. At level 16 or above the range is 1.20 times
        // MaxRangeDefaulth, at levels 9 to 15 it is 1.10 times, and below level 9 nothing changes;
        // for example, a default of 30 gives 36 at level 16 and 33 at level 10.
        if (Global.CurrentLevel >= 16)
        {
            MaxRange = MaxRangeDefaulth * 1.20f;
            return;
        }
        else if (Global.CurrentLevel >= 9)
        {
            MaxRange = MaxRangeDefaulth * 1.10f;
            return;
        }
    }
}
