/*
 * Wave manager money settings: an integer sum and a float default timer.
 */
using UnityEngine;

public interface IManagerWaves {

	int SumAddMoney { get; set; }
	float DefTimerMoney { get; set; }

}
