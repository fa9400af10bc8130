/*
 * Configures the checkpoint defender. Awake fills its name and base stats, then
 * InitializeUnitParameters runs eight improvement steps that can change cost, reload, fire
 * interval, box size, range, armor, health and damage. The cost and armor steps also switch child
 * objects on or off, so sniper, bomber, meshki and bloki must be assigned. Most steps ask
 * ProcessingParameter for the highest tier first and stop at the first tier that changes the
 * value. The box-size step instead uses Load and the isImprovement flag.
 */
using UnityEngine;

public class ParametersCheckPoint : UnitParameters, IUnitParameters
{
	public GameObject gunner;

	public GameObject machineGunner;

	public GameObject sniper;

	public GameObject bomber;

	public GameObject meshki;

	public GameObject bloki;

	public UnitParameters paramMachinGunner;

	public UnitParameters paramSniper;

	public UnitParameters paramBomber;

	/// <summary>
	/// Added in Awake on this GameObject and shared by all steps, so each Load is followed at once
	/// by the isImprovement read that depends on it.
	/// </summary>
	private Improvements.ImprovementBase _ib;

	private void Awake()
	{
		_ib = gameObject.AddComponent<Improvements.ImprovementBase>();
		
		dCost = 150;
		dHealthMax = 1720;
		dArmor = 20;
		dTimeBetwinBullets = 0.1;
		dAmmoInBoxMax = 30;
		dReloadBoxTime = 5.0f;

		UnitName = "Блок-пост";
		Cost = dCost;
		UnitType = Global.UnitType.Defender;
		UnitClass = Global.UnitClass.LightUnit;
		HealthMax = dHealthMax;
		Armor = dArmor;
		TimeBetwinBullets = dTimeBetwinBullets;
		BulletPerGunFireMax = 4;
		BulletPerGunFireMin = 1;
		BulletInBoxMax = dAmmoInBoxMax;
		ReloadBoxTimerDefaulth = dReloadBoxTime;
		AimingTimeDefaulth = 0.3f;

		// Needs the d-prefixed values above, because every step compares its result against them.
		InitializeUnitParameters();
	}

	private void processingCost()
	{
		// Declared as int, so the integer overload of ProcessingParameter is called.
		int parameter = Cost;

		// The sniper upgrade acts as a gate. Only if it changes the cost is the sniper shown and
		// the bomber upgrade asked, and only if that also changes the cost is chpCost applied.
		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpSniper, ref parameter, dCost);
		if(parameter != dCost)
		{
			Cost = parameter;
			sniper.SetActive(true);

			_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpBomber, ref parameter, dCost);
			if(parameter != dCost)
			{
				Cost = parameter;
				bomber.SetActive(true);

				// Unlike the earlier checks, this one compares with the current Cost, which
				// already includes the sniper and bomber changes.
				_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpCost, ref parameter, Cost);
				if(parameter != Cost)
				{
					Cost = parameter;
				}
			}
		}
		else
		{
			// Without the sniper upgrade, both extra units are hidden. If only the sniper upgrade
			// applies, bomber keeps whatever active state it already had.
			sniper.SetActive(false);
			bomber.SetActive(false);
		}
	}

	private void processingReload()
	{
		double parameter = ReloadBoxTimerDefaulth;

		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpReload, ref parameter, dReloadBoxTime);
		if(parameter != dReloadBoxTime)
		{
			ReloadBoxTimerDefaulth = parameter;
		}
	}

	private void processingSpeedShoots()
	{
		double parameter = TimeBetwinBullets;

		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpSpeed3, ref parameter, dTimeBetwinBullets);
		if(parameter != dTimeBetwinBullets)
		{
			TimeBetwinBullets = parameter;
		}
		else
		{
			_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpSpeed2, ref parameter, dTimeBetwinBullets);
			if(parameter != dTimeBetwinBullets)
			{
				TimeBetwinBullets = parameter;
			}
			else
			{
				_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpSpeed1, ref parameter, dTimeBetwinBullets);
				if(parameter != dTimeBetwinBullets)
				{
					TimeBetwinBullets = parameter;
				}
			}
		}
	}

	private void processingAmmo()
	{
		// Ammo tier 2 is checked before tier 1. The modifier itself, truncated to int, becomes the
		// box size; for example, 45.9 gives 45.
		_ib.Load(Improvements.ImprovementManager.IdImpr.chpAmmo2);
		if(_ib.isImprovement)
		{
			BulletInBoxMax = (int)_ib.percentModifier;
		}
		else
		{
			_ib.Load(Improvements.ImprovementManager.IdImpr.chpAmmo1);
			if(_ib.isImprovement)
			{
				BulletInBoxMax = (int)_ib.percentModifier;
			}
		}
	}

	private void processingRange()
	{
		double parameter = MaxRange;

		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpRange3, ref parameter, ammo.dmaxShootingRange);
		if(parameter != ammo.dmaxShootingRange)
		{
			MaxRange = (float)parameter;
		}
		else
		{
			_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpRange2, ref parameter, ammo.dmaxShootingRange);
			if(parameter != ammo.dmaxShootingRange)
			{
				MaxRange = (float)parameter;
			}
			else
			{
				_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpRange1, ref parameter, ammo.dmaxShootingRange);
				if(parameter != ammo.dmaxShootingRange)
				{
					MaxRange = (float)parameter;
				}
				else
				{
					_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpAll5, ref parameter, ammo.dmaxShootingRange);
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

		// Only tier-3 armor swaps the model, hiding meshki and showing bloki; the lower tiers
		// change the value alone.
		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpArmor3, ref parameter, dArmor);
		if(parameter != dArmor)
		{
			Armor = parameter;

			meshki.SetActive(false);
			bloki.SetActive(true);
		}
		else
		{
			_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpArmor2, ref parameter, dArmor);
			if(parameter != dArmor)
			{
				Armor = parameter;
			}
			else
			{
				_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpArmor1, ref parameter, dArmor);
				if(parameter != dArmor)
				{
					Armor = parameter;
				}
				else
				{
					_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpAll5, ref parameter, dArmor);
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

		// Health tiers run 3, 2, 1 and then chpAll5. The double result is truncated to int, so
		// 1900.8 becomes 1900.
		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpHP3, ref parameter, dHealthMax);
		if(parameter != dHealthMax)
		{
			HealthMax = (int)parameter;
		}
		else
		{
			_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpHP2, ref parameter, dHealthMax);
			if(parameter != dHealthMax)
			{
				HealthMax = (int)parameter;
			}
			else
			{
				_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpHP1, ref parameter, dHealthMax);
				if(parameter != dHealthMax)
				{
					HealthMax = (int)parameter;
				}
				else
				{
					_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpAll5, ref parameter, dHealthMax);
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
		// Damage has only two tiers before chpAll5, and they are compared against the ammo's base
		// damage.
		double parameter = DamagePerShot;

		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpDamage2, ref parameter, ammo.ddamage);
		if(parameter != ammo.ddamage)
		{
			DamagePerShot = (float)parameter;
		}
		else
		{
			_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpDamage1, ref parameter, ammo.ddamage);
			if(parameter != ammo.ddamage)
			{
				DamagePerShot = (float)parameter;
			}
			else
			{
				_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpAll5, ref parameter, ammo.ddamage);
				if(parameter != ammo.ddamage)
				{
					DamagePerShot = (float)parameter;
				}
			}
		}
	}

	public void InitializeUnitParameters()
	{
		// Cost runs first because it shows or hides the sniper and bomber. Each later step writes
		// a different stat.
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
