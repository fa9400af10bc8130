/*
 * Keeps two improvement-point totals, current and all-time, in PlayerPrefs, with both key and
 * value encoded through Common.bSF. Points arrive through the CLICK_NON_SKOPABLE_VIDEO message,
 * which adds the same amount to both totals; the listener is registered in Awake and removed in
 * OnDestroy.
 */
using System;
using UnityEngine;

public class ImprPoints : MonoBehaviour
{
	private static ImprPoints _instance;

	private const string CUR_IMPR_POINTS = "CurImprPoints";

	private const string ALL_IMPR_POINTS = "AllImprpoints";

	private const string START_IMPR_POINTS = "MjA=";

	private const int DEF_IMPR_POINTS = 5;

	public static ImprPoints Instance => _instance;

	public int CurrentImprPoints
	{
		get
		{
			// Parsed with Convert.ToInt16, so a stored total above 32767 throws OverflowException.
			return Convert.ToInt16(Common.bSF.Decode(PlayerPrefs.GetString(Common.bSF.Encode("CurImprPoints"), "MjA=")));
		}
		set
		{
			int value2 = value;
			PlayerPrefs.SetString(Common.bSF.Encode("CurImprPoints"), Common.bSF.Encode(value2.ToString()));
		}
	}

	public int AllImprPoints
	{
		get
		{
			return Convert.ToInt16(Common.bSF.Decode(PlayerPrefs.GetString(Common.bSF.Encode("AllImprpoints"), "MjA=")));
		}
		set
		{
			int value2 = value;
			PlayerPrefs.SetString(Common.bSF.Encode("AllImprpoints"), Common.bSF.Encode(value2.ToString()));
		}
	}

	private void Awake()
	{
		_instance = this;
		Messenger<int>.AddListener("CLICK_NON_SKOPABLE_VIDEO", AddImprPoints);
	}

	private void OnDestroy()
	{
		Messenger<int>.RemoveListener("CLICK_NON_SKOPABLE_VIDEO", AddImprPoints);
	}

	private void AddImprPoints(int points)
	{
		CurrentImprPoints += points;
		AllImprPoints += points;
	}

	public void ClearCurrentImprPoints()
	{
		// Writes 20 directly and leaves AllImprPoints unchanged.
		int value = 20;
		PlayerPrefs.SetString(Common.bSF.Encode("CurImprPoints"), Common.bSF.Encode(value.ToString()));
	}

	public void ClearAllimprpoints()
	{
		int value = 20;
		PlayerPrefs.SetString(Common.bSF.Encode("AllImprpoints"), Common.bSF.Encode(value.ToString()));
	}

	public int DefImprPoints => 5;
}
