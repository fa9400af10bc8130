/*
 * Fills in the dump truck's fixed stats in Awake. All firing values are zero because it does not
 * shoot, and its ExplosionRadius is 5.
 */
using UnityEngine;

/// <summary>
/// Occupies parameters of belaz
/// </summary>
public class ParamBelaz : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Бронированный карьерный самосвал";
        Cost = 1000;
        UnitType = Global.UnitType.Attacker;
        UnitClass = Global.UnitClass.UltraHeavyUnit;

        HealthMax = 15000;
        Armor = 55;
        TimeBetwinBullets = 0;
        BulletPerGunFireMax = 0;
        BulletPerGunFireMin = 0;
        BulletInBoxMax = 0;
        ReloadBoxTimerDefaulth = 1;
        AimingTimeDefaulth = 0;
        ExplosionRadius = 5.0f;
    }

    /// <summary>
    /// This has no level scaling, and Awake does not call it, so this unit's MaxRange keeps
    /// whatever value it already holds.
    /// </summary>
    public void InitializeUnitParameters()
    {
    }
}
