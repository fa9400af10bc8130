/*
 * Holds a unit's combat and stat parameters and exposes them through the AI, health, gun and
 * reload interfaces that BaseAI, UnitHealth and the turret scripts cast it to. Cost, health, armor
 * and bullet counts are stored as strings passed through Common.bSF and parsed on each read. Range
 * and damage values live on the ammo component and are read and written there. It also drives a
 * screen-space reload bar whose visibility depends on the reload timer and on the owner's
 * UnitHealth.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;


public class UnitParameters : UnitParametersBase, IReloadAmmo, IUnitParametersHealth, IUnitParametersAI, IUnitParametersGunShot
{
    public delegate void DelegateReserch();

    public string unitName;

    public Global.UnitType unitType;
    /// <summary>
    /// Copied into BaseAI.unitClass in Start, and used by BaseAI to sort this unit into an enemy
    /// class list.
    /// </summary>
    public Global.UnitClass unitClass;

    private string maxHealth;
    private string armor;
    private string cost;

    /// <summary>
    /// Serialized so it can be set in the Inspector while staying private.
    /// </summary>
    [SerializeField]
    private LayerMask enemyMask;
    public GameObject ammoGO;
    public Ammo ammo;
    public double timeBetwinBullets;
    public string bulletsPerGunfireMax;
    public string bulletsPerGunfireMin;
    public string bulletsInBoxMax;
    public double reloadBoxTimerDefault;
    public double aimingTimeDefault;

    /// <summary>
    /// Maps a research level to its callback; the dictionary starts empty.
    /// </summary>
    public Dictionary<int, DelegateReserch> _reserchLvl = new Dictionary<int, DelegateReserch>();

    public Canvas reloadCanvas;
    public Slider reloadSlider;

    /// <summary>
    /// Current reload progress and its full value; the reload bar is hidden when the two are equal.
    /// </summary>
    private double reloadTimer;
    private double reloadTimerDef;

    private UnitHealth _UH;

    private void Start()
    {
        // Falls back to a parent's UnitHealth when this object has none; UpdatePositionReloadAmmo
        // reads its isDead, so one must be found.
        _UH = this.gameObject.GetComponent<UnitHealth>();
        if (_UH == null)
            _UH = this.gameObject.GetComponentInParent<UnitHealth>();
    }

    public double ReloadTimer
    {
        get
        {
            return reloadTimer;
        }

        set
        {
            reloadTimer = value;
        }
    }
    /// <summary>
    /// Setting the default also refills the timer and resets the slider's range and value, but only
    /// when a slider is assigned; without one only the default is stored.
    /// </summary>
    public double ReloadBoxTimerDef
    {
        get
        {
            return reloadTimerDef;
        }
        set
        {
            reloadTimerDef = value;

            if (reloadSlider != null)
            {
                reloadSlider.maxValue = (float)value;
                ReloadTimer = value;
                reloadSlider.value = (float)ReloadTimer;
            }
        }
    }

    public void UpdatePositionReloadAmmo()
    {
        if (reloadCanvas != null && reloadSlider != null)
        {
            // ParamBelaz units keep the reload bar hidden.
            if (this is ParamBelaz)
            {
                reloadSlider.enabled = false;
                reloadCanvas.enabled = false;
                return;
            }

            // Hidden when the reload is full, finished (zero or below) or the owner is dead; a
            // default of 3 with a timer of 1.5 shows the bar.
            if (ReloadTimer == ReloadBoxTimerDef || ReloadTimer <= 0 || _UH.isDead)
            {
                reloadCanvas.enabled = false;
                reloadSlider.enabled = false;
            }
            else
            {
                reloadCanvas.enabled = true;
                reloadSlider.enabled = true;
            }

            // Places the slider 5 world units above the unit, converted to screen coordinates with
            // Camera.main.
            Vector3 vec = transform.position;
            vec.y += 5f;
            reloadSlider.transform.position = Camera.main.WorldToScreenPoint(vec);
        }
    }

    /// <summary>
    /// Stores the remaining reload time and mirrors it on the slider.
    /// </summary>
    public void GetEndReloadTimer(double reloadTimer)
    {
        ReloadTimer = reloadTimer;

        if (reloadSlider != null)
        {
            reloadSlider.value = (float)ReloadTimer;
        }
    }

    //------------------------------------------------------------

    public int HealthMax
    {
        get
        {
            // Decoded and parsed on each read, while the setters encode value.ToString(); Armor
            // round-trips through the current culture's number format in both directions.
            return System.Convert.ToInt32(Common.bSF.Decode(maxHealth));
        }
        set
        {
            maxHealth = Common.bSF.Encode(value.ToString());
        }
    }

    public double Armor
    {
        get
        {
            return System.Convert.ToDouble(Common.bSF.Decode(armor));
        }
        set
        {
            armor = Common.bSF.Encode(value.ToString());
        }
    }

    public string UnitName
    {
        get
        {
            return unitName;
        }
        set
        {
            unitName = value;
        }
    }

    public int Cost
    {
        get
        {
            return System.Convert.ToInt32(Common.bSF.Decode(cost));
        }
        set
        {
            cost = Common.bSF.Encode(value.ToString());
        }
    }

    public Global.UnitType UnitType
    {
        get
        {
            return unitType;
        }
        set
        {
            unitType = value;
        }
    }

    public Global.UnitClass UnitClass
    {
        get
        {
            return unitClass;
        }
        set
        {
            unitClass = value;
        }
    }

    public LayerMask EnemyMask
    {
        get
        {
            return enemyMask;
        }
        set
        {
            enemyMask = value;
        }
    }

    /// <summary>
    /// Damage and range values are stored on the ammo component, so these properties need ammo
    /// assigned.
    /// </summary>
    public float DamagePerShot
    {
        get
        {
            return ammo.damage;
        }
        set
        {
            ammo.damage = value;
        }
    }


    public double TimeBetwinBullets
    {
        get
        {
            return timeBetwinBullets;
        }
        set
        {
            timeBetwinBullets = value;
        }
    }

    /// <summary>
    /// Read-only default maximum range from the ammo, separate from the adjustable MaxRange.
    /// </summary>
    public float MaxRangeDefaulth
    {
        get
        {
            return ammo.dmaxShootingRange;
        }
    }

    public float MaxRange
    {
        get
        {
            return ammo.maxShootingRange;
        }
        set
        {
            ammo.maxShootingRange = value;
        }
    }

    public float MinRange
    {
        get
        {
            return ammo.minShootingRange;
        }
        set
        {
            ammo.minShootingRange = value;
        }
    }

    public int BulletPerGunFireMax
    {
        get
        {
            // Parsed with Convert.ToInt16, so a stored count above 32767 throws OverflowException
            // even though the property is an int.
            return System.Convert.ToInt16(Common.bSF.Decode(bulletsPerGunfireMax));
        }
        set
        {
            bulletsPerGunfireMax = Common.bSF.Encode(value.ToString());
        }
    }

    public int BulletPerGunFireMin
    {
        get
        {
            return System.Convert.ToInt16(Common.bSF.Decode(bulletsPerGunfireMin));
        }
        set
        {
            bulletsPerGunfireMin = Common.bSF.Encode(value.ToString());
        }
    }

    public int BulletInBoxMax
    {
        get
        {
            return System.Convert.ToInt16(Common.bSF.Decode(bulletsInBoxMax));
        }
        set
        {
            bulletsInBoxMax = Common.bSF.Encode(value.ToString());
        }
    }

    public double ReloadBoxTimerDefaulth
    {
        get
        {
            return reloadBoxTimerDefault;
        }
        set
        {
            reloadBoxTimerDefault = value;
        }
    }

    public double AimingTimeDefaulth
    {
        get
        {
            return aimingTimeDefault;
        }
        set
        {
            aimingTimeDefault = value;
        }
    }

    public float ExplosionRadius
    {
        get
        {
            // Returns 0 when the ammo does not implement IDetonateAmmo, and the setter then does
            // nothing.
            IDetonateAmmo iDA = ammo as IDetonateAmmo;
            return iDA != null ? iDA.ExplosionRadiusAmmo : 0;
        }
        set
        {
            IDetonateAmmo iDA = ammo as IDetonateAmmo;

            if (iDA != null)
            {
                iDA.ExplosionRadiusAmmo = value;
            }
        }
    }
}
