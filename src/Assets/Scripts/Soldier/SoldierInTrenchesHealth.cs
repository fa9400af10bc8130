/*
 * Soldier health that sets its visible-after-death time to zero after base start. When
 * AddDeathStatistic is called, it adds one to MyFirePoint in StatisticsTD.
 */
using UnityEngine;
using GameStatistic;

public class SoldierInTrenchesHealth : WarUnitHealth, GameStatistic.IUnitStatistic
{
	private const float TIME_VISIBLE_AFTER_DEATH = 0;
	
	public void AddDeathStatistic()
	{
		GameStatistic.IStatistic statTD = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();
		if(statTD != null)
		{
			statTD.MyFirePoint++;
		}
	}
	
	protected override void Start()
	{
		base.Start();
		timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
	}
}
