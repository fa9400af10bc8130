/*
 * Health for the Mi-24 helicopter. It sets its visible-after-death time to zero after base start,
 * and AddDeathStatistic counts a lost helicopter in StatisticsTD. On death it plays the death
 * animation and then notifies OnDestroyHelicopter subscribers.
 */
using UnityEngine;

public class Mi24Health : WarUnitHealth, GameStatistic.IUnitStatistic
{
	private const float TIME_VISIBLE_AFTER_DEATH = 0;

	public delegate void Mi24HealthDelegate();
	public Mi24HealthDelegate OnDestroyHelicopter;

	public void AddDeathStatistic()
	{
		GameStatistic.IStatistic statTD = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();
		if(statTD != null)
		{
			statTD.MyHelicopters++;
		}
	}

	protected override void Start()
	{
		base.Start();
		timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
	}

	public override void Death()
	{
		UnitDeathAnimation();

		if(OnDestroyHelicopter != null)
		{
			OnDestroyHelicopter();
		}
	}
}
