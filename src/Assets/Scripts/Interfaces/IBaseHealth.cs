/*
 * Health contract that repositions a health slider and applies a float damage amount.
 */
using UnityEngine;

public interface IBaseHealth {
	void UpdatePositionHealthSlider ();
	void SetDamage (float dmg);
}
