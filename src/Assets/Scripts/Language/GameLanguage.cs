/*
 * Stores the chosen interface language in PlayerPrefs as 0 for Rus and 1 for Eng, reading English
 * when nothing is saved.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	public class GameLanguage
	{
		public enum Language
		{
			Rus,
			Eng
		}

		private static GameLanguage _instance = new GameLanguage();

		private const string KEY_LANGUAGE = "Language";

		private Dictionary<int, Language> language;

		public static GameLanguage Instance => _instance;

		public Language CurentLanguage
		{
			get
			{
				// A stored value other than 0 or 1 throws KeyNotFoundException.
				return language[PlayerPrefs.GetInt(KEY_LANGUAGE, 1)];
			}
			set
			{
				switch (value)
				{
				case Language.Rus:
					PlayerPrefs.SetInt(KEY_LANGUAGE, 0);
					break;
				case Language.Eng:
					PlayerPrefs.SetInt(KEY_LANGUAGE, 1);
					break;
				}
			}
		}

		public GameLanguage()
		{
			// Each new instance replaces the shared one.
			_instance = this;
			language = new Dictionary<int, Language>();
			language.Add(0, Language.Rus);
			language.Add(1, Language.Eng);
		}
	}
}
