/*
 * Single method, UnitDeathAnimation, taking no arguments and returning nothing.
 */
using UnityEngine;

public interface IBaseHealthDeath {

	void UnitDeathAnimation ();

}
