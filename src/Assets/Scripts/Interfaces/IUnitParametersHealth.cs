/*
 * Health parameters: an integer maximum health and a double armor value.
 */
using UnityEngine;

public interface IUnitParametersHealth {

	int HealthMax { get; set; }
	double Armor { get; set; }
}
