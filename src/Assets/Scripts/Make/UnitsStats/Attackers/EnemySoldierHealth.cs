/*
 * Handles a foot soldier's death. Start keeps the body visible for three seconds after death and
 * caches the Animator and capsule collider. ShowSoldierDeath records the kill, hides the health
 * bar and slider, and fires the "Dead" animation trigger. UnitColliderIsTriger turns the cached
 * collider into a trigger, so the body no longer physically blocks other objects.
 */
using UnityEngine;

/// <summary>
/// Contained logic about HP of unit soldier
/// </summary>
public class EnemySoldierHealth : WarUnitHealth, IUnitHealthCollider, Soldiers.ISoldierDeathAnimation, GameStatistic.IUnitStatistic
{
	private const float TIME_VISIBLE_AFTER_DEATH = 3f;

	private CapsuleCollider capsuleCollider;

	protected override void Start()
	{
		base.Start();

		// This is assigned after base.Start(), so it replaces any value the base class sets there.
		timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;

        animator = GetComponent<Animator>();
        capsuleCollider = GetComponent<CapsuleCollider>();
	}

	public void AddDeathStatistic()
    {
		GameStatistic.IStatistic statistics = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();

		if (statistics != null)
			statistics.EnemySoldier++;
    }

    /// <summary>
    /// This does nothing when no CapsuleCollider was found on the object at Start.
    /// </summary>
    public void UnitColliderIsTriger()
    {
        // make unit collider a trigger if soldier is dead
        if (capsuleCollider != null)
        {
            capsuleCollider.isTrigger = true;
        }
    }

    public void ShowSoldierDeath()
    {
		AddDeathStatistic();

		healthBar.enabled = false;
        healthSlider.enabled = false;

        animator.SetTrigger("Dead");
    }
}
