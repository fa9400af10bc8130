/*
 * Applies armor-scaled hits to a unit's health and keeps its screen-space health bar placed above
 * the unit. On death, it records a statistic through the unit's IUnitStatistic, spawns an
 * explosion and plays death audio.
 */
using UnityEngine;
using UnityEngine.UI;
using ExplosionNew;

public class WarUnitHealth : UnitHealth, IBaseHealth, IBaseHealthDeath {

    public GameObject deadExplosion;

    // Use this for initialization
    protected override void Start () {
        base.Start();
	}

    // ---- Установка повреждения ----------------------------
    public void SetDamage(float dmg)
    {
        isDamaged = true;

        // Armor is read as a percentage. With armor 22 and dmg −100, damageTemp is 0.78 × −100 =
        // −78, so health drops by 78. Armor 100 cancels the hit.
        float percArmor = armor / 100f; // Часть брони
        float damageTemp = (1 - percArmor) * dmg; // Повреждение с учётом брони

        // A positive dmg heals, capped at MaxHealth. The int cast truncates toward zero.
        if (CurrHealth + damageTemp > MaxHealth)
            CurrHealth = MaxHealth;
        else
            CurrHealth += (int)damageTemp;

        if (CurrHealth < 0) CurrHealth = 0;

        // -- Слайдер жизни -------
        if (healthSlider != null)
            healthSlider.value = CurrHealth;

        // Death is called only while isDead is false.
        if (CurrHealth <= 0 && !isDead)
        {            
            Death();
        }            
    }


    #region --- Ползунок жизнедеятельности юнита ------------------------
    /// <summary>
    /// Слайдер "жизни юнита"
    /// </summary>
    public void UpdatePositionHealthSlider ()
    {        
        // ----- Состояние слайдера для хп войск ------
        if ((CurrHealth == MaxHealth) || CurrHealth <=0)
        {             
            healthBar.enabled = false;
            healthSlider.enabled = false;            
        }
        else
        {            
            healthBar.enabled = true;
            healthSlider.enabled = true;            
        }
        
        // ----- Отрисовка ползунка жизни --------
        Vector3 slider = transform.position;
        // The slider sits 6 world units above the unit and is projected to screen space through
        // Camera.main.
        slider.y += 6;
        healthSlider.transform.position = Camera.main.WorldToScreenPoint(slider);
    }
    #endregion


    /// <summary>
    /// Анимации при смерти юнита
    /// </summary>
    public void UnitDeathAnimation()
    {        
        // -- статистика смерти юнита ----        
        GameStatistic.IUnitStatistic buildUnit = this as GameStatistic.IUnitStatistic;
        if (buildUnit != null)
            buildUnit.AddDeathStatistic();


        GameObject Ex = Instantiate(deadExplosion) as GameObject;
        var Ex_explosive = Ex.GetComponent<Explosive>();

        Ex_explosive.DetonateAmmo(transform.position, Global.UnitType.FlightPlatform, 0, 0);

        UnitDeathAudioPlay();
    }
}
