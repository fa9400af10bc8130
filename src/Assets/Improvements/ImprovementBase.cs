/*
 * Persists one improvement's purchased flag and two percentage modifiers in PlayerPrefs. They are
 * stored as text "flag;mod1;mod2" under the encoded key "impr" plus the id. It also applies those
 * percentages to base unit parameters: ProcessingParameter loads the named improvement into this
 * instance's fields, overwriting whatever was loaded before, then scales the base value.
 */
using System;
using UnityEngine;

namespace Improvements
{
	public class ImprovementBase : MonoBehaviour
	{
		public enum PercentModifier
		{
			one,
			two
		}
		private const string PREFIX = "impr";

		public ImprovementManager.IdImpr id;

		public bool isImprovement;

		public float percentModifier;

		public float percentModifier2;

		public float dPercentModifier;

		public float dPercentModifier2;

		public void Load()
		{
			Load(id);
		}

		public void Load(ImprovementManager.IdImpr idImprovement)
		{
			try
			{
				string key = string.Format("{0}{1}", PREFIX, idImprovement.ToString());
				// Any exception while reading or parsing falls back to not bought with the default
				// modifiers.
				string[] array = Common.bSF.Decode(PlayerPrefs.GetString(Common.bSF.Encode(key))).Split(';');
				float num = Convert.ToSingle(array[1]);
				float num2 = Convert.ToSingle(array[2]);
				isImprovement = Convert.ToBoolean(array[0]);
				// A stored 0 means unset, so the zeros written by Reset read back as the defaults.
				percentModifier = ((num == 0f) ? dPercentModifier : num);
				percentModifier2 = ((num2 == 0f) ? dPercentModifier2 : num2);
			}
			catch
			{
				isImprovement = false;
				percentModifier = dPercentModifier;
				percentModifier2 = dPercentModifier2;
			}
		}

		public void Save()
		{
			string key = string.Format("{0}{1}", PREFIX, id.ToString());
			string value = string.Format("{0};{1};{2}", isImprovement.ToString(), percentModifier.ToString(), percentModifier2.ToString());
			PlayerPrefs.SetString(Common.bSF.Encode(key), Common.bSF.Encode(value));
		}

		public void Reset()
		{
			isImprovement = false;
			percentModifier = 0f;
			percentModifier2 = 0f;
			Save();
		}

		public void ProcessingParameter(ImprovementManager.IdImpr idImprovement, ref int param, int dparam)
		{
			Load(idImprovement);
			// The int overload truncates the scaled value toward zero.
			param = (int)CalculateNewParameter(dparam, percentModifier);
		}

		public void ProcessingParameter(ImprovementManager.IdImpr idImprovement, ref double param, double dparam)
		{
			Load(idImprovement);
			param = CalculateNewParameter(dparam, percentModifier);
		}

		public void ProcessingParameter(ImprovementManager.IdImpr idImprovement, ref double param1, ref double param2, double dparam1, double dparam2)
		{
			Load(idImprovement);
			param1 = CalculateNewParameter(dparam1, percentModifier);
			param2 = CalculateNewParameter(dparam2, percentModifier2);
		}

		private static double CalculateNewParameter(double dparam, double percent)
		{
			// Example: dparam 100 with percent 25 gives 1.25 * 100 = 125; a negative percent
			// shrinks the value.
			return (1.0 + percent / 100.0) * dparam;
		}
	}
}
