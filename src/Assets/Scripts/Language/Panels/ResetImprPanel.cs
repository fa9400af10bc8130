/*
 * Shows the reset-research confirmation in the current language. Each frame it refreshes the
 * strings of ResetImprFrame.Instance and writes each label only when its text changed.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Language.MainMenu.Panels
{
    public class ResetImprPanel : MonoBehaviour
    {
        public Text question;
        public Text yes;
        public Text no;

        /// <summary>
        /// These start null, so the first frame always writes all three labels.
        /// </summary>
        private string old_question;
        private string old_yes;
        private string old_no;

        ///<summary>
        /// Обновление языка
        /// </summary>
        void Update()
        {
            //Инициализация языка
            ResetImprFrame.Instance.InitializeLanguage();

            //Вопрос на сброс улучшений
            string str = ResetImprFrame.Instance.question;
            if(old_question != str)
            {
                this.question.text = str;
                this.old_question = str; //обновление предыдущего значения
            }

            //Кнопка: Сброс улучшений 
            str = string.Format("{0} ({1})", ResetImprFrame.Instance.btn_yes, ImprUnitsManager.RESET_COST_RP);
            if (old_yes != str)
            {
                this.yes.text = str;
                this.old_yes = str; //обновление предыдущего значения
            }

            //Кнопка: Отмена
            str = ResetImprFrame.Instance.btn_no;
            if(old_no != str)
            {
                this.no.text = str;
                this.old_no = str; //обновление предыдущего значения
            }
        }
    }
}
