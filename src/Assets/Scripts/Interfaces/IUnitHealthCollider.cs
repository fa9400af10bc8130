/*
 * Single method, UnitColliderIsTriger, taking no arguments and returning nothing.
 */
using UnityEngine;

public interface IUnitHealthCollider {

	void UnitColliderIsTriger ();
}
