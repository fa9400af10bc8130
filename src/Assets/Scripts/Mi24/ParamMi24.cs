/*
 * Sets fixed helicopter stats in Awake. No improvements apply, since InitializeUnitParameters is
 * empty and no d-prefixed base values are stored.
 */
using UnityEngine;

public class ParamMi24 : UnitParameters, IUnitParameters
{
	void Awake()
	{
		UnitName = "Вертолет МИ-24";
		Cost = 0;
		UnitType = Global.UnitType.Defender;
		UnitClass = Global.UnitClass.FlightUnit;
		HealthMax = 12000;
		Armor = 20;
		TimeBetwinBullets = 0.09f;
		BulletPerGunFireMax = 16;
		BulletPerGunFireMin = 10;
		BulletInBoxMax = 64;
		ReloadBoxTimerDefaulth = 60;
		AimingTimeDefaulth = 0.01f;
		
		InitializeUnitParameters();
	}

	public void InitializeUnitParameters()
	{
	}
}
