/*
 * Panel telling the player that no ad or no connection is available. Its text is localized every
 * frame and written to the label only when it changes, and the OK button closes it.
 */
using Game;
using UnityEngine;
using UnityEngine.UI;

namespace Language.MainMenu.Panels
{
    public class ErrorConnectionPanel : MonoBehaviour
    {
        public Text mesage;
        private string msg = string.Empty;
        private string msg_old = string.Empty;

        private void Update()
        {
            switch (GameLanguage.Instance.CurentLanguage)
            {
                case GameLanguage.Language.Rus:
                    this.msg = "Упс... возможно, в данный момент отсутствует реклама для вас или отсутствует интернет соединение. Попробуйте немного позже.";
                    break;
                case GameLanguage.Language.Eng:
                    this.msg = "Oops ... maybe at the moment there is no advertising to you or no Internet connection. Try a little later.";
                    break;
            }

            if(msg != msg_old)
            {
                this.mesage.text = msg;
                msg_old = msg;
            }
        }

        public void BtnOkClick()
        {
            // Deactivating the GameObject hides the panel and stops Update until it is shown
            // again.
            this.gameObject.SetActive(false);
        }
    }
}
