/*
 * Fills in the Leopard tank's fixed stats on Awake: single shots 4.5 seconds apart and an 8-unit
 * ExplosionRadius. It then lengthens its range at later levels.
 */
using UnityEngine;

/// <summary>
/// Occupies parameters of Leopard
/// </summary>
public class ParamLeopard : UnitParameters, IUnitParameters
{
	void Awake()
	{
		UnitName = "Танк Leopard";
		Cost = 550;
		UnitType = Global.UnitType.Attacker;
		UnitClass = Global.UnitClass.HeavyUnit;

		HealthMax = 11300;
		Armor = 50;
		TimeBetwinBullets = 4.50f;
		BulletPerGunFireMax = 1;
		BulletPerGunFireMin = 1;
		BulletInBoxMax = 42;
		ReloadBoxTimerDefaulth = 30;
		AimingTimeDefaulth = 1.5f;
		ExplosionRadius = 8.0f;

		InitializeUnitParameters();
	}

	public void InitializeUnitParameters()
	{
        // From level 23 the range is 1.20 times the default, and at levels 10 to 22 it is 1.10
        // times. Below level 10 MaxRange is not touched; for example, a default of 80 gives 88 at
        // level 15.
        if (Global.CurrentLevel >= 23)
        {
            MaxRange = MaxRangeDefaulth * 1.20f;
            return;
        }
        else if (Global.CurrentLevel >= 10)
        {
            MaxRange = MaxRangeDefaulth * 1.10f;
            return;
        }
    }
}
