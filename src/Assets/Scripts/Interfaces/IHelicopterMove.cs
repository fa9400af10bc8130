/*
 * Helicopter movement: a settable start Transform plus climb, stop-and-rotate and resume steps.
 */
using UnityEngine;

public interface IHelicopterMove {
	Transform StartPoint {get; set; }
	void Climb ();
	void StopAndRotateToTarget ();
	void ContinueMove ();
}
