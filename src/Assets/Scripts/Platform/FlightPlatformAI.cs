/*
 * BaseAI subclass that sets its unit name and the FlightPlatform type after base Start.
 */
using UnityEngine;

public class FlightPlatformAI : BaseAI {

	public override void Start () {
		base.Start();
		unitName = "Вертолетная площадка";
		unitType = Global.UnitType.FlightPlatform;
	}
	
}
