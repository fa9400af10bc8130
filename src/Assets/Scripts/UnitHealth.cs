/*
 * Holds a unit's health, its death sequence and its death audio. Start reads maximum health and
 * armor from param, fills the health bar and registers the unit with IGameStatistic, and OnDestroy
 * removes it again. Death marks the unit dead, runs the optional collider, animation and reward
 * hooks, disables AI and movement, and schedules destruction. Health values are kept as strings
 * passed through Common.bSF and parsed on every read.
 */
using Soldiers;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <remarks> Equipment defender</remarks>
public class UnitHealth : MonoBehaviour
{
    /// <summary>
    /// Whole-number armor copied from param in Start; the cast drops any fractional part.
    /// </summary>
    protected int armor;

    protected const float BASIC_ARMOR = 100;

    protected Animator animator;

    public Canvas healthBar;
    public Slider healthSlider;
    protected BaseAI unitAI;
    protected UnitMove unitMove;

    /// <summary>
    /// Read by BaseAI, which skips dead enemies, and by UnitParameters to hide the reload bar.
    /// </summary>
    public bool isDead;
    protected bool isDamaged;
    public float timeVisibleAfterDeath;

    protected AudioSource unitAudioSource;

    public AudioClip deadAudioClip;
    public AudioClip liveAudioClip;

    public UnitParameters param;

    private IUnitParametersHealth iUPH;
    private IGameStatistic iGameStat;

    /// <summary>
    /// Encoded defaults, used when param is absent and read only through MaxHealth and CurrHealth.
    /// </summary>
    private string maxHealth = "MAo=";
    private string currentHealth = "MTAwCg==";

    protected virtual void Start()
    {

        unitAudioSource = GetComponent<AudioSource>();

        if (liveAudioClip != null)
        {
            unitAudioSource.clip = liveAudioClip;
            unitAudioSource.loop = true;
        }

        iUPH = param;

        if (iUPH != null)
        {
            MaxHealth = iUPH.HealthMax;
            armor = (int)iUPH.Armor;
        }

        // A non-positive maximum starts the unit at 1 health: HealthMax 0 gives CurrHealth 1 while
        // MaxHealth stays 0.
        CurrHealth = MaxHealth <= 0 ? 1 : MaxHealth;

        unitAI = GetComponent<BaseAI>();
        unitMove = GetComponent<UnitMove>();

        if (healthSlider != null && healthBar != null)
        {
            healthSlider.maxValue = MaxHealth;
            healthSlider.value = CurrHealth;
        }

        // Paired with RemoveToScene in OnDestroy, so the unit leaves the statistics when Destroy
        // finally runs.
        iGameStat = this.unitAI as IGameStatistic;

        if (iGameStat != null)
        {
            iGameStat.AddToScene();
        }
    }
    protected virtual void Update()
    {
        // Cleared every frame, so it holds true only within the frame in which it was set.
        isDamaged = false;

        if (healthBar != null)
        {
            IBaseHealth iBH = this as IBaseHealth;

            if (iBH != null)
            {
                iBH.UpdatePositionHealthSlider();
            }
        }
        else
        {
            // A unit with no health bar canvas is flagged dead on its first Update, and BaseAI
            // then never lists it as a target.
            isDead = true;
        }
    }

    public virtual void Death()
    {
        isDead = true;

        ColliderIsTriger();

        if (GetComponent<NavMeshAgent>() != null)
        {
            GetComponent<NavMeshAgent>().enabled = false;
        }

        if (GetComponent<Rigidbody>() != null)
        {
            GetComponent<Rigidbody>().isKinematic = true;
        }

        // The soldier death animation takes precedence; the generic IBaseHealthDeath animation
        // runs only when the soldier one is absent.
        ISoldierDeathAnimation iSDA = this as ISoldierDeathAnimation;

        if (iSDA != null)
        {
            iSDA.ShowSoldierDeath();
        }
        else
        {
            IBaseHealthDeath ibhd = this as IBaseHealthDeath;

            if (ibhd != null)
            {
                ibhd.UnitDeathAnimation();
            }
        }

        AddMoneyPlayer();

        if (unitAI != null)
        {
            unitAI.enabled = false;
        }
        if (unitMove != null)
        {
            unitMove.enabled = false;
        }
        // The object stays in the scene, flagged dead, for timeVisibleAfterDeath seconds before it
        // is destroyed.
        Destroy(gameObject, timeVisibleAfterDeath);

        IDefenderFundamentObject iDFO = GetComponent<BaseAI>() as IDefenderFundamentObject;

        if (iDFO != null)
        {
            iDFO.InstantiateFundamentObject();
        }
    }

    private void ColliderIsTriger()
    {
        IUnitHealthCollider iUHC = this as IUnitHealthCollider;

        if (iUHC != null)
        {
            iUHC.UnitColliderIsTriger();
        }
    }

    private void OnDestroy()
    {
        if (iGameStat != null)
        {
            iGameStat.RemoveToScene();
        }
    }

    /// <summary>
    /// Only attackers pay out, adding their param Cost to Global.PlayerMoney.
    /// </summary>
    protected virtual void AddMoneyPlayer()
    {
        if (unitAI is AttackerAI)
        {
            IUnitParametersAI iUPAI = param;

            if (iUPAI != null)
            {
                Global.PlayerMoney += iUPAI.Cost;
            }
        }
    }

    /// <summary>
    /// Stops the looping live clip and plays deadAudioClip once, but only when the source is active
    /// and enabled.
    /// </summary>
    protected void UnitDeathAudioPlay()
    {
        if (unitAudioSource != null)
        {
            unitAudioSource.loop = false;
            unitAudioSource.Stop();
            if (deadAudioClip != null && unitAudioSource.isActiveAndEnabled)
            {
                unitAudioSource.enabled = true;
                unitAudioSource.clip = deadAudioClip;
                unitAudioSource.Play();
            }

        }
    }

    protected virtual int MaxHealth
    {
        get
        {
            // Each read decodes the string and parses it with Convert.ToInt32, which throws on
            // text that is not an integer; the setter stores value.ToString() encoded.
            return System.Convert.ToInt32(Common.bSF.Decode(maxHealth));
        }
        set
        {
            maxHealth = Common.bSF.Encode(value.ToString());
        }
    }

    public virtual int CurrHealth
    {
        get
        {
            return System.Convert.ToInt32(Common.bSF.Decode(currentHealth));
        }
        set
        {
            currentHealth = Common.bSF.Encode(value.ToString());
        }
    }
}
