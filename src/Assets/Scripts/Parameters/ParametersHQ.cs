/*
 * Sets fixed default cost, maximum health and armor for the HQ in Awake, and in Start lets
 * improvements from the ImprovementBase on the same GameObject override them. It also records
 * whether the helicopter improvement is active. Each stat is checked against its improvement tiers
 * from highest to lowest, and only the first tier that changes the value is kept.
 */
using UnityEngine;
using Improvements;

public class ParametersHQ : UnitParameters, IUnitParameters {

	public HQHealth hqHealth;
	private ImprovementBase _ib;

	private bool activeHelicopter;

	public float cooldownHealing = 5.0f;
	public float timerHealing = 5.0f;
	public int healingValue = 100;
	
	
	/// <summary>
	/// Needs an ImprovementBase on this GameObject. The live properties are set equal to the
	/// d-prefixed defaults, so each tier chain in Start begins from a value that matches its
	/// default.
	/// </summary>
	private void Awake () {
		_ib = GetComponent<ImprovementBase>();

		dCost = Global.GetDefPlayerMoney;
		dHealthMax = 3000;
		dArmor = 45;
		UnitName = "Командный пункт";
		
		Cost = dCost;
		HealthMax = dHealthMax;
		Armor = dArmor;

	}

	private void Start () {
		InitializeUnitParameters();
	}

	/// <summary>
	/// Returns the flag set by processingHelicopter, so it only holds a real value after Start has
	/// run InitializeUnitParameters.
	/// </summary>
	public bool GetHelicopterState () {
		return activeHelicopter;
	}

	/// <summary>
	/// Tries money tiers 5 down to 1, then kpFlag. A tier counts as applied when c differs from
	/// dCost after the call; the new value then goes to both Cost and Global.PlayerMoney. If no
	/// tier changes it, neither is written.
	/// </summary>
	private void processingCost () {
		int c = Cost;
		
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpMoney5, ref c, dCost);
		if (c != dCost) {
			Cost = c;
			Global.PlayerMoney = c;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpMoney4, ref c, dCost);
		if (c != dCost) {
			Cost = c;
			Global.PlayerMoney = c;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpMoney3, ref c, dCost);
		if (c != dCost) {
			Cost = c;
			Global.PlayerMoney = c;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpMoney2, ref c, dCost);
		if (c != dCost) {
			Cost = c;
			Global.PlayerMoney = Cost;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpMoney1, ref c, dCost);
		if (c != dCost) {
			Cost = c;
			Global.PlayerMoney = Cost;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpFlag, ref c, dCost);
		if (c != dCost) {
			Cost = c;
			Global.PlayerMoney = Cost;
			return;
		}
	}

	private void processingHelicopter () {
		_ib.Load(ImprovementManager.IdImpr.kpHelicopter);
		if (_ib.isImprovement)
			activeHelicopter = true;
		else 
			activeHelicopter = false;
	}

	/// <summary>
	/// Same chain for armor. For example, if kpArmor5 leaves 45 unchanged but kpArmor4 gives 60,
	/// Armor becomes 60 and the lower tiers and kpFlag are never queried.
	/// </summary>
	private void processingArmor () {
		double a = Armor;

		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpArmor5, ref a, dArmor);
		if (a != dArmor) {
			Armor = a;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpArmor4, ref a, dArmor);
		if (a != dArmor) {
			Armor = a;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpArmor3, ref a, dArmor);
		if (a != dArmor) {
			Armor = a;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpArmor2, ref a, dArmor);
		if (a != dArmor) {
			Armor = a;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpArmor1, ref a, dArmor);
		if (a != dArmor) {
			Armor = a;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpFlag, ref a, dArmor);
		if (a != dArmor) {
			Armor = a;
			return;
		}
	}

	/// <summary>
	/// Health is handled as a double and truncated to int when assigned, so 3150.9 becomes 3150.
	/// Only three HP tiers plus kpFlag are checked.
	/// </summary>
	private void processingHealth () {
		double h = HealthMax;

		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpHP3, ref h, dHealthMax);
		if (h != dHealthMax) {
			HealthMax = (int)h;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpHP2, ref h, dHealthMax);
		if (h != dHealthMax) {
			HealthMax = (int)h;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpHP1, ref h, dHealthMax);
		if (h != dHealthMax) {
			HealthMax = (int)h;
			return;
		}
		_ib.ProcessingParameter(ImprovementManager.IdImpr.kpFlag, ref h, dHealthMax);
		if (h != dHealthMax) {
			HealthMax = (int)h;
			return;
		}
	}

	public void InitializeUnitParameters () {
		processingCost();
		processingArmor();
		processingHealth();
		processingHelicopter();
	}
}
