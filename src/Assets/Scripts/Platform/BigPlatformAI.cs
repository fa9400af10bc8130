/*
 * PlatformAI subclass that sets its unit name and the BigPlatform type after base Start.
 */
using UnityEngine;

public class BigPlatformAI : PlatformAI {

	public override void Start () {
		base.Start();
		unitName = "Большая платформа";
		unitType = Global.UnitType.BigPlatform;
	}
}
