/*
 * Configures the trench soldier. Awake records base cost, health, armor, interval, box size and
 * reload, copies them into the live stats, then runs eight improvement steps that may replace each
 * stat. Most steps query soldier-specific ids from the highest tier down and accept the first
 * result that differs from the base. Range, armor, health and damage fall back to soldierAll5, and
 * box size uses Load with the isImprovement flag instead.
 */
using UnityEngine;

public class ParamSoldierInTrenches : UnitParameters, IUnitParameters
{
	private Improvements.ImprovementBase _ib;

	void Awake()
	{
		// Each soldier gets its own improvement component, created before any step reads it.
		_ib = gameObject.AddComponent<Improvements.ImprovementBase>();

		dCost = 75;
		dHealthMax = 1720;
		dArmor = 8;
		dTimeBetwinBullets = 0.1;
		dAmmoInBoxMax = 30;
		dReloadBoxTime = 5;
		
		UnitName = "Солдат";
		Cost = dCost;
		UnitType = Global.UnitType.Defender;
		UnitClass = Global.UnitClass.LightUnit;
		HealthMax = dHealthMax;
		Armor = dArmor;
		TimeBetwinBullets = dTimeBetwinBullets;
		BulletPerGunFireMin = 2;
		BulletPerGunFireMax = 3;
		BulletInBoxMax = dAmmoInBoxMax;
		ReloadBoxTimerDefaulth = dReloadBoxTime;
		AimingTimeDefaulth = 0.3;
		
		// The steps compare against the base values, so this call has to follow the assignments.
		InitializeUnitParameters();
	}

	private void processingCost()
	{
		int parameter = Cost;
		
		// Cost has a single tier; any result other than 75 replaces Cost.
		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierCost, ref parameter, dCost);
		if(parameter != dCost)
		{
			Cost = parameter;
		}
	}

	private void processingReload()
	{
		double parameter = ReloadBoxTimerDefaulth;
		
		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierReload, ref parameter, dReloadBoxTime);
		if(parameter != dReloadBoxTime)
		{
			ReloadBoxTimerDefaulth = parameter;
		}
	}
	
	private void processingSpeedShoots()
	{
		double parameter = TimeBetwinBullets;
		
		// Speed tiers run 3, 2, 1. For example, if tier 3 leaves 0.1 unchanged and tier 2 gives
		// 0.08, the interval becomes 0.08 and tier 1 is skipped.
		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierSpeed3, ref parameter, dTimeBetwinBullets);
		if(parameter != dTimeBetwinBullets)
		{
			TimeBetwinBullets = parameter;
		}
		else
		{
			_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierSpeed2, ref parameter, dTimeBetwinBullets);
			if(parameter != dTimeBetwinBullets)
			{
				TimeBetwinBullets = parameter;
			}
			else
			{
				_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierSpeed1, ref parameter, dTimeBetwinBullets);
				if(parameter != dTimeBetwinBullets)
				{
					TimeBetwinBullets = parameter;
				}
			}
		}
	}
	
	private void processingAmmo()
	{
		_ib.Load(Improvements.ImprovementManager.IdImpr.soldierAmmo2);
		// Tier 2 ammo wins over tier 1. percentModifier is used directly as the new box size,
		// truncated to int.
		if(_ib.isImprovement)
		{
			BulletInBoxMax = (int)_ib.percentModifier;
		}
		else
		{
			_ib.Load(Improvements.ImprovementManager.IdImpr.soldierAmmo1);
			if(_ib.isImprovement)
			{
				BulletInBoxMax = (int)_ib.percentModifier;
			}
		}
	}
	
	private void processingRange()
	{
		double parameter = MaxRange;
		
		// Range is compared with the ammo's base range rather than a value set in this class.
		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierRange3, ref parameter, ammo.dmaxShootingRange);
		if(parameter != ammo.dmaxShootingRange)
		{
			MaxRange = (float)parameter;
		}
		else
		{
			_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierRange2, ref parameter, ammo.dmaxShootingRange);
			if(parameter != ammo.dmaxShootingRange)
			{
				MaxRange = (float)parameter;
			}
			else
			{
				_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierRange1, ref parameter, ammo.dmaxShootingRange);
				if(parameter != ammo.dmaxShootingRange)
				{
					MaxRange = (float)parameter;
				}
				else
				{
					_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierAll5, ref parameter, ammo.dmaxShootingRange);
					if(parameter != ammo.dmaxShootingRange)
					{
						MaxRange = (float)parameter;
					}
				}
			}
		}
	}
	
	private void processingArmor()
	{
		double parameter = Armor;
		
		// Armor tiers run 3, 2, 1 and then soldierAll5; only the value changes, with no model
		// swap.
		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierArmor3, ref parameter, dArmor);
		if(parameter != dArmor)
		{
			Armor = parameter;
		}
		else
		{
			_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierArmor2, ref parameter, dArmor);
			if(parameter != dArmor)
			{
				Armor = parameter;
			}
			else
			{
				_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierArmor1, ref parameter, dArmor);
				if(parameter != dArmor)
				{
					Armor = parameter;
				}
				else
				{
					_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierAll5, ref parameter, dArmor);
					if(parameter != dArmor)
					{
						Armor = parameter;
					}
				}
			}
		}
	}
	
	private void processingHealth()
	{
		double parameter = HealthMax;
		
		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierHP3, ref parameter, dHealthMax);
		if(parameter != dHealthMax)
		{
			// Truncated to int, so 1800.6 becomes 1800.
			HealthMax = (int)parameter;
		}
		else
		{
			_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierHP2, ref parameter, dHealthMax);
			if(parameter != dHealthMax)
			{
				HealthMax = (int)parameter;
			}
			else
			{
				_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierHP1, ref parameter, dHealthMax);
				if(parameter != dHealthMax)
				{
					HealthMax = (int)parameter;
				}
				else
				{
					_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierAll5, ref parameter, dHealthMax);
					if(parameter != dHealthMax)
					{
						HealthMax = (int)parameter;
					}
				}
			}
		}
	}
	
	private void processingDamage()
	{
		double parameter = DamagePerShot;
		
		// Damage has two tiers before soldierAll5, both checked against the ammo's base damage.
		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierDamage2, ref parameter, ammo.ddamage);
		if(parameter != ammo.ddamage)
		{
			DamagePerShot = (float)parameter;
		}
		else
		{
			_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierDamage1, ref parameter, ammo.ddamage);
			if(parameter != ammo.ddamage)
			{
				DamagePerShot = (float)parameter;
			}
			else
			{
				_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.soldierAll5, ref parameter, ammo.ddamage);
				if(parameter != ammo.ddamage)
				{
					DamagePerShot = (float)parameter;
				}
			}
		}
	}

	public void InitializeUnitParameters()
	{
		// Cost comes first; each step after it writes a different stat.
		processingCost();
		processingReload();
		processingSpeedShoots();
		processingAmmo();
		processingRange();
		processingArmor();
		processingHealth();
		processingDamage();
	}
}
