/*
 * Belaz health: each death is counted under EnemyTanks, not a separate counter, on the GameRTD
 * statistics object.
 */
using UnityEngine;

public class HealthBelaz : WarUnitHealth, GameStatistic.IUnitStatistic
{//-----------------------объявление интерфейса через -
    private const float TIME_VISIBLE_AFTER_DEATH = 0f;

    //Реализуем интерфейс для статистики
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
        // Set after base.Start, so this zero replaces any value the base assigns.
        timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
    }
}
