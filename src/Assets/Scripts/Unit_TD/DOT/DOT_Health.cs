using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Health for the DOT. Its death counts as a lost fire point.
/// </summary>
public class DOT_Health : WarUnitHealth, GameStatistic.IUnitStatistic {


    // ----- Константы ------
    const float TIME_VISIBLE_AFTER_DEATH = 0f;

    #region ------ Статистика -----
    /// <summary>
    /// Добавить смерть юнита в статистику
    /// </summary>
    public  void AddDeathStatistic()
    {
        // -- добавляем статистику ---
        GameStatistic.IStatistic globalStatistic = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();
        // Fire points go to MyFirePoint. Vehicles count under MyCars.
        if (globalStatistic != null)
            globalStatistic.MyFirePoint += 1;
    }
    #endregion

    // Use this for initialization
    protected override void Start () {
        // This is set after base.Start, so it overrides any value the base assigns there.
        base.Start();

        // -------  Время видимости после смерти юнита ------
        timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
    }
}
