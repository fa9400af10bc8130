/*
 * Fills in the Hammer's fixed stats when the object wakes, then adjusts its shooting range for the
 * current level.
 */
using UnityEngine;

/// <summary>
/// Occupies parameters of Hammer
/// </summary>
public class ParamHammer : UnitParameters, IUnitParameters
{
	void Awake()
	{
		UnitName = "Военный вездеход HMMWV Хамер";
		Cost = 65;
		UnitType = Global.UnitType.Attacker;
		UnitClass = Global.UnitClass.MediumUnit;

		HealthMax = 4800;
		Armor = 30;
		TimeBetwinBullets = 0.075f;
		BulletPerGunFireMax = 7;
		BulletPerGunFireMin = 3;
		BulletInBoxMax = 50;
		ReloadBoxTimerDefaulth = 8;
		AimingTimeDefaulth = 0.3f;
		ExplosionRadius = 0;

		InitializeUnitParameters();
	}

	public void InitializeUnitParameters ()
	{
		// The level-12 branch comes first, so from level 12 the range is 1.20 times the default
		// and at levels 7 to 11 it is 1.10 times; for example, a default of 40 gives 48 at level
		// 12 and 44 at level 7. Below level 7, MaxRange is not touched.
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
