/*
 * Builds the machine gunner's parameters in Awake. The base values are interval 0.1, a box of 30,
 * reload 7, bursts of 2 to 6 and aiming 0.4. Improvement lookups may then replace reload time,
 * fire interval and range. An improvement counts as applied only when the value returned by
 * reference differs from the base value.
 */
using UnityEngine;

public class ParametersChPMachinGunner : UnitParameters, IUnitParameters
{
	private Improvements.ImprovementBase _ib;

	private void Awake()
	{
		_ib = gameObject.AddComponent<Improvements.ImprovementBase>();

		dTimeBetwinBullets = 0.1;
		dAmmoInBoxMax = 30;
		dReloadBoxTime = 7;

		TimeBetwinBullets = dTimeBetwinBullets;
		BulletPerGunFireMax = 6;
		BulletPerGunFireMin = 2;
		BulletInBoxMax = dAmmoInBoxMax;
		ReloadBoxTimerDefaulth = dReloadBoxTime;
		AimingTimeDefaulth = 0.4f;

		// Called after the base fields are filled, since every comparison below reads them.
		InitializeUnitParameters();
	}

	private void processingReload()
	{
		double parameter = ReloadBoxTimerDefaulth;

		// Reload has a single improvement id, so there is no fallback chain.
		_ib.ProcessingParameter(Improvements.ImprovementManager.IdImpr.chpReload, ref parameter, dReloadBoxTime);
		if(parameter != dReloadBoxTime)
		{
			ReloadBoxTimerDefaulth = parameter;
		}
	}

	private void processingSpeedShoots()
	{
		double parameter = TimeBetwinBullets;

		// The highest speed tier is asked first. For example, a tier-3 result of 0.07 against the
		// base 0.1 sets the interval and ends the chain; otherwise tiers 2 and 1 are asked with
		// the same unchanged value.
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

	private void processingRange()
	{
		double parameter = MaxRange;

		// After tiers 3, 2 and 1, the shared chpAll5 id is the final fallback. The double result
		// is narrowed to float for MaxRange.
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

	public void InitializeUnitParameters()
	{
		processingReload();
		processingSpeedShoots();
		processingRange();
	}
}
