/*
 * Movement contract: a settable main target Transform and a step to the next nav point.
 */
using UnityEngine;
using UnityEngine.AI;

public interface IUnitMove {

	Transform MainTargetMove {get; set;}
	void MoveToNextNavPoint ();
}
