/*
 * Supplies the in-game menu captions in the language chosen through GameLanguage. The static field
 * creates an instance when the class is first used, and its constructor copies one language's
 * strings. Later language changes therefore show only after a new GameFrame is built, which also
 * replaces Instance.
 */
using Game;

namespace Language.GameMenu
{
	public class GameFrame
	{
		public string destroy = string.Empty;

		public string cancel = string.Empty;

		public string exit = string.Empty;

		public string back = string.Empty;

		public string restart = string.Empty;

		public string win = string.Empty;

		public string lose = string.Empty;

		public string destroyed = string.Empty;

		public string loses = string.Empty;

		public string waveAfter = string.Empty;

		public string second = string.Empty;

		public string wavesLeft = string.Empty;

		public string composition = string.Empty;

		public string options = string.Empty;

		private static GameFrame _instance = new GameFrame();

		public static GameFrame Instance => _instance;

		public GameFrame()
		{
			_instance = this;
			// Reads the language saved in PlayerPrefs at construction time; both cases fill the
			// same fourteen captions.
			switch (GameLanguage.Instance.CurentLanguage)
			{
			case GameLanguage.Language.Rus:
				options = "Опции";
				destroy = "Уничтожить";
				cancel = "Отмена";
				exit = "Выход";
				back = "Продолжить";
				restart = "Переиграть";
				win = "ПОБЕДА";
				lose = "ПОРАЖЕНИЕ";
				destroyed = "УНИЧТОЖЕНО";
				loses = "ПОТЕРИ";
				waveAfter = "Волна через";
				second = "сек.";
				wavesLeft = "Осталось волн:";
				composition = "Состав:";
				break;
			case GameLanguage.Language.Eng:
				options = "Options";
				destroy = "Destroy";
				cancel = "Cancel";
				exit = "Exit";
				back = "Continue";
				restart = "Restart";
				win = "VICTORY";
				lose = "DEFEAT";
				destroyed = "DESTROYED";
				loses = "LOSSES";
				waveAfter = "Wave after";
				second = "s";
				wavesLeft = "Waves left:";
				composition = "Composition:";
				break;
			}
		}
	}
}
