/*
 * Fills in the T72 tank's fixed stats in Awake: one shell every 5 seconds and an 8-unit
 * ExplosionRadius. It then scales its range by level.
 */
using UnityEngine;

/// <summary>
/// Occupies parameters of T72
/// </summary>
public class ParamT72 : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Танк Т72";
        Cost = 450;
        UnitType = Global.UnitType.Attacker;
        UnitClass = Global.UnitClass.HeavyUnit;

        HealthMax = 6300;
        Armor = 34;
        TimeBetwinBullets = 5f;
        BulletPerGunFireMax = 1;
        BulletPerGunFireMin = 1;
        BulletInBoxMax = 42;
        ReloadBoxTimerDefaulth = 30;
        AimingTimeDefaulth = 1.5f;
        ExplosionRadius = 8.0f;

        // set distance of shooting
        InitializeUnitParameters();
    }

    public void InitializeUnitParameters()
    {
        // From level 21 the range is 1.20 times the default, at levels 9 to 20 it is 1.10 times,
        // and below level 9 MaxRange keeps its prior value. For example, a default of 70 gives 84
        // at level 21 and 77 at level 9.
        if (Global.CurrentLevel >= 21)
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
