/*
 * Unit data for AI: name, cost, Global type and class, and an enemy LayerMask.
 */
using UnityEngine;

public interface IUnitParametersAI {

	string UnitName {get; set;}
	int Cost { get; set; }
	Global.UnitType UnitType { get; set; }
	Global.UnitClass UnitClass { get; set; }

	LayerMask EnemyMask {get; set;}
}
