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
				return language[PlayerPrefs.GetInt("Language", 1)];
			}
			set
			{
				switch (value)
				{
				case Language.Rus:
					PlayerPrefs.SetInt("Language", 0);
					break;
				case Language.Eng:
					PlayerPrefs.SetInt("Language", 1);
					break;
				}
			}
		}

		public GameLanguage()
		{
			_instance = this;
			GameLanguage gameLanguage = this;
			Dictionary<int, Language> dictionary = new Dictionary<int, Language>();
			dictionary.Add(0, Language.Rus);
			dictionary.Add(1, Language.Eng);
			gameLanguage.language = dictionary;
		}
	}
}
