/*
 * Defender unit behaviour built on BaseAI. At start it sets its unit type, while selected it shows
 * a projector sized to its attack range, and it can build its foundation prefab. It also adds and
 * removes itself in the shared statistics lists, and those statistics supply its list of enemies.
 */
using UnityEngine;
using System.Collections.Generic;
using GameStatistic;

public class DefenderAI : BaseAI,
	IProjectorRadiusDamage, // Radius of damage
	IDefenderFundamentObject, // Add fundament to object
	IGameStatistic // Add to statistic
{
	public GameObject fundamentObject;
	public Projector projector;

	public override void Start()
	{
		base.Start(); 
		// Set after base.Start, so this is the value that stays in place.
		unitType = Global.UnitType.Defender;
	}

	public void ShowProjectorRadiusDamage()
	{
		if(projector != null)
		{
			if(SelectionManager.IsSelected(this.gameObject))
			{
				projector.enabled = true;
				// The projector is orthographic, so sizing it by maxAttackDistance makes the drawn
				// circle match the attack range.
				projector.orthographicSize = maxAttackDistance;
			}
			else
			{
				projector.enabled = false;
			}
		}
	}

	#region IDefenderFundamentObject realization

	public void InstantiateFundamentObject()
	{
		if(fundamentObject != null)
		{
			Builder.BuildDefenderObject(transform, fundamentObject, 0);
		}
		else
		{
			Debug.LogError("Не установлен fundamentObject!");
		}
	}

	#endregion

	#region IGameStatistic realization

	public void AddToScene()
	{
		statTD.listDefenders.Add(gameObject);
	}

	public void RemoveToScene()
	{
		statTD.listDefenders.Remove(gameObject);
	}

	public List<GameObject> EnemyList()
	{
		return statTD.listAttackers;
	}

	#endregion
}
