/*
 * Handles the Hammer's death. Start sets a zero visibility time after death, and AddDeathStatistic
 * adds one to the enemy cars count on the GameRTD statistics component.
 */
using UnityEngine;

public class HammerHealth : WarUnitHealth, GameStatistic.IUnitStatistic
{
	private const float TIME_VISIBLE_AFTER_DEATH = 0f;

	public void AddDeathStatistic()
	{
		GameStatistic.IStatistic statistics = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();

		if (statistics != null)
			statistics.EnemyCars++;
	}

	protected override void Start()
	{
		base.Start();

		timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
	}
}
