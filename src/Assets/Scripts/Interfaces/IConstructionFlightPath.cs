/*
 * Single method that builds a flight path toward a given target GameObject.
 */
using UnityEngine;

public interface IConstructionFlightPath {

	void ConstructionFlightPath (GameObject target);
}
