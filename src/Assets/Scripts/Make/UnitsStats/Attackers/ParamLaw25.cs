/*
 * Fills in the LAW25's fixed stats on Awake and then scales its firing range by level.
 */
using UnityEngine;

/// <summary>
/// Occupies parameters of Law25
/// </summary>
public class ParamLaw25 : UnitParameters, IUnitParameters
{
	void Awake()
	{
		UnitName = "Военный вездеход LAW25 Страйкер";
		Cost = 70;
		UnitType = Global.UnitType.Attacker;
		UnitClass = Global.UnitClass.MediumUnit;

		HealthMax = 5400;
		Armor = 32;
		TimeBetwinBullets = 0.1f;
		BulletPerGunFireMax = 7;
		BulletPerGunFireMin = 3;
		BulletInBoxMax = 100;
		ReloadBoxTimerDefaulth = 19;
		AimingTimeDefaulth = 0.3f;
		ExplosionRadius = 0;

		InitializeUnitParameters();
	}

	public void InitializeUnitParameters()
	{
        // The larger boost is checked first. At level 16 and above the range is 1.20 times the
        // default, at levels 9 to 15 it is 1.10 times, and below 9 MaxRange stays as it was; for
        // example, a default of 50 gives 60 at level 20 and 55 at level 12.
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
