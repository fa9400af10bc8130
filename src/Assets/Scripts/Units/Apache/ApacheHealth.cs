/*
 * Apache health: each death adds one to the enemy helicopter count on the GameRTD statistics
 * object.
 */
using UnityEngine;

public class ApacheHealth : WarUnitHealth, GameStatistic.IUnitStatistic
{
    private const float TIME_VISIBLE_AFTER_DEATH = 0f;

    //реализация интерфейса для статистики
    public void AddDeathStatistic()
    {
        var statEnemyDead = GameObject.Find("GameRTD").
            GetComponent<StatisticsTD>() as GameStatistic.IStatistic;
        if (statEnemyDead != null)
        {
            statEnemyDead.EnemyHelicopters++;
        }
    }

    protected override void Start()
    {
        base.Start();
        // Set after base.Start, so this zero wins over any value the base assigns.
        timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
    }
}
