/*
 * Keeps the start-menu labels in the current language. It builds a new StartFrame every frame and
 * writes each of the five Text fields only when its string differs from the one last written.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Language.MainMenu.Panels
{
    public class StartPanel : MonoBehaviour
    {
        public Text Play;
        public Text Reserch;
        /// <summary>
        /// Shows the other language's caption, as supplied by StartFrame.
        /// </summary>
        public Text Language;
        public Text Exit;
        public Text Loading;
        
        private StartFrame frame;

        //Старые значения текста на граффическом интерфейсе
        string game_old = string.Empty;
        /// <summary>
        /// These start empty, so a label is not touched until its localized string is non-empty.
        /// </summary>
        string reserch_old = string.Empty;
        string language_old = string.Empty;
        string exit_old = string.Empty;
        string loading_old = string.Empty;

        void Update()
        {
            this.frame = new StartFrame();
            if (game_old != frame.game)
            {
                this.Play.text = frame.game;
                this.game_old = frame.game;
            }

            if (reserch_old != frame.reserch)
            {
                this.Reserch.text = frame.reserch;
                this.reserch_old = frame.reserch;
            }

            if (language_old != frame.language)
            {
                this.Language.text = frame.language;
                this.language_old = frame.language;
            }

            if (exit_old != frame.exit)
            {
                this.Exit.text = frame.exit;
                this.exit_old = frame.exit;
            }

            if(loading_old != frame.loading)
            {
                this.Loading.text = frame.loading;
                this.loading_old = frame.loading;
            }
        }
    }
}
