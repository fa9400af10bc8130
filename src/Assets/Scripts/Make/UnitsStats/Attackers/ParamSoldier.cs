/*
 * Fills in the soldier's fixed stats when the object wakes. It then widens the firing range very
 * early in the campaign.
 */
using UnityEngine;

/// <summary>
/// Occupies parameters of soldier
/// </summary>
public class ParamSoldier : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Солдат";
        Cost = 30;
        UnitType = Global.UnitType.Attacker;
        UnitClass = Global.UnitClass.LightUnit;

        HealthMax = 3000;
        Armor = 20;
        TimeBetwinBullets = 0.075f;
        BulletPerGunFireMax = 3;
        BulletPerGunFireMin = 1;
        BulletInBoxMax = 20;
        ReloadBoxTimerDefaulth = 3f;
        AimingTimeDefaulth = 0.3f;
        ExplosionRadius = 0;

        // set distance of shooting
        InitializeUnitParameters();
    }

    public void InitializeUnitParameters()
    {
        // The thresholds are low. Level 3 alone gets 1.10 times MaxRangeDefaulth, and every level
        // from 4 up gets 1.20 times, because that check runs first; levels 1 and 2 keep MaxRange
        // unchanged. With a default of 20, level 3 gives 22 and level 4 gives 24.
        if (Global.CurrentLevel >= 4)
        {
            MaxRange = MaxRangeDefaulth * 1.20f;
            return;
        }
        else if (Global.CurrentLevel >= 3)
        {
            MaxRange = MaxRangeDefaulth * 1.10f;
            return;
        }
    }
}
