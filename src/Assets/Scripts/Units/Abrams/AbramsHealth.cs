/*
 * Abrams tank health: each death adds one to the enemy tank count on the GameRTD statistics
 * object.
 */
using UnityEngine;

public class AbramsHealth : WarUnitHealth , GameStatistic.IUnitStatistic
{
    private const float TIME_VISIBLE_AFTER_DEATH = 0f;

    public void AddDeathStatistic()
    {
        var statEnemyDead = GameObject.Find("GameRTD").
            GetComponent<StatisticsTD>() as GameStatistic.IStatistic;
        if (statEnemyDead != null)
        {
            statEnemyDead.EnemyTanks++;
        }
    }
    protected override void Start()
    {
        base.Start();
        // Assigned after base.Start, so this zero replaces any value the base sets.
        timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
    }
}
