/*
 * PlatformAI subclass that sets its unit name and the SmallPlatform type after base Start.
 */
using UnityEngine;

public class SmallPlatformAI : PlatformAI {

	public override void Start () {
		base.Start();
		unitName = "Платформа";
		unitType = Global.UnitType.SmallPlatform;
	}
}
