/*
 * HQ healing settings: a float cooldown and an integer healing value.
 */
using UnityEngine;

public interface IHQHealth {

	float CooldownHealing { get; set; }
	int HealingValue { get; set; }

}
