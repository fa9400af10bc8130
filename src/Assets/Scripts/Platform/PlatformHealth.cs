/*
 * Overrides Start to set MaxHealth to int.MaxValue without calling the base Start.
 */
using UnityEngine;

public class PlatformHealth : UnitHealth {

	protected override void Start () {
		MaxHealth = int.MaxValue;
	}
}
