/*
 * Holds the localized texts of the reset-research dialog in a shared instance. InitializeLanguage
 * refills them from GameLanguage, and ResetImprPanel calls it each frame so a language switch
 * takes effect without creating a new object.
 */
using UnityEngine;
using Game;

namespace Language.MainMenu
{
    public class ResetImprFrame
    {
        private static ResetImprFrame _instance = new ResetImprFrame();
        public static ResetImprFrame Instance
        { get { return _instance; } }
        
        //Текст в граффическом интерфейсе
        public string question = string.Empty;
        public string btn_yes = string.Empty;
        public string btn_no = string.Empty;

        public ResetImprFrame()
        {
            // Any newly constructed ResetImprFrame becomes the shared Instance.
            _instance = this;

            //Перевод текста языка
            InitializeLanguage();
        }

        /// <summary>
        /// Инициализация языка
        /// </summary>
        public void InitializeLanguage()
        {
            // A language other than Rus or Eng leaves the three texts as they were, empty on first
            // construction.
            switch (GameLanguage.Instance.CurentLanguage)
            {
                case GameLanguage.Language.Rus:
                    this.question = "Вы действительно хотите сбросить весь прогресс исследований?";
                    this.btn_yes = "Да";
                    this.btn_no = "Нет";
                    break;
                
                case GameLanguage.Language.Eng:
                    this.question = "Do you really want to lose all the progress of research?";
                    this.btn_yes = "Yes";
                    this.btn_no = "No";
                    break;
            }
        }
    }
}
