/*
 * Builds the start-menu captions for the language current at construction. The fields stay empty
 * for a language other than Rus or Eng.
 */
using UnityEngine;
using Game;

namespace Language.MainMenu
{
    public class StartFrame
    {
        public string game = string.Empty;
        public string reserch = string.Empty;
        public string language = string.Empty;
        public string exit = string.Empty;
        public string loading = string.Empty;

        public StartFrame()
        {
            switch (GameLanguage.Instance.CurentLanguage)
            {
                case GameLanguage.Language.Rus:
                    this.game = "ИГРАТЬ";
                    this.reserch = "ИССЛЕДОВАНИЕ";
                    // Under Russian the language button reads in English, and under English it
                    // reads in Russian, so it always names the other language.
                    this.language = "IN ENGLISH";
                    this.exit ="ВЫХОД";
                    this.loading = "ЗАГРУЗКА...";
                    break;
                
                case GameLanguage.Language.Eng:
                    this.game = "PLAY";
                    this.reserch = "RESEARCH";
                    this.language = "ПО-РУССКИ";
                    this.exit = "EXIT";
                    this.loading = "LOADING...";
                    break;
            }
        }
    }
}
