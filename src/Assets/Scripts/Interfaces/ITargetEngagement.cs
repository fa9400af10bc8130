/*
 * Single method that takes a target GameObject and returns nothing.
 */
using UnityEngine;

public interface ITargetEngagement {
	void TargetEngagement (GameObject target);
}
