using Language.MainMenu;
using UnityEngine;
using UnityEngine.UI;

namespace UIMap
{
    /// <summary>
    /// Map button for mission idLvl. It rebuilds its Mission every frame from the localized texts
    /// and picks the finished, open or locked sprite.
    /// </summary>
    public class BtnMission : MonoBehaviour
    {
        public MainMenuUI MainMenuUI;
        public int idLvl;
        public Sprite imgMission;

        private Mission mission;

        public GameObject panelInfoMission;
        private MissionInfoManager mim;

        private Image image;
        public Sprite imgFinished;
        public Sprite imgEnabled;
        public Sprite imgLocked;

        private Sprite imgBtn;
        private Sprite imgBtnOld;

        private Text nomerLvl;
        public GameObject panelExitBtn;
        //--------------мгновенные для строк информации---------
        private string title = string.Empty;
        private string info_title_old = string.Empty;
        public string info = string.Empty;
        public string description_old = string.Empty;

        // Use this for initialization
        private void Start()
        {//------------------обьект инф. панели
            // Falls back to the tagged panel. FindGameObjectWithTag finds only active objects, so
            // this must run before any button deactivates the panel below.
            if (panelInfoMission == null)
            {
                panelInfoMission = GameObject.FindGameObjectWithTag("UIPanelInfoMission");
            }

            mim = panelInfoMission.GetComponent<MissionInfoManager>();

            // Every BtnMission hides the same panel in its Start.
            panelInfoMission.SetActive(false);//------эелемент выбора сложности выключен

            image = GetComponent<Image>();

            //------------выписываем миссию дивизию
            nomerLvl = GetComponentInChildren<Text>();//-----получаем компонент текст
            nomerLvl.text = idLvl.ToString();//-------указываем текущую миссию
        }//------------конец старт

        private void Update()
        {//------------------------замена языка
            if (info_title_old != MissionFrame.Instance.infoTitle)
            {//--------миссия
                title = $"{MissionFrame.Instance.infoTitle} {idLvl.ToString()}";
                info_title_old = MissionFrame.Instance.infoTitle;
            }

            // idLvl starts at 1, so descriptions[0] belongs to mission 1.
            if (description_old != MissionFrame.Instance.descriptions[idLvl - 1].description)
            {//--------описание
                info = MissionFrame.Instance.descriptions[idLvl - 1].description;

                description_old = MissionFrame.Instance.descriptions[idLvl - 1].description;
            }
            //----------------------конец ифа на замену языка

            mission = new Mission(idLvl, title, imgMission, info, false);//----создаем миссию

            // The sprite chosen in the previous frame is applied here, so a state change appears
            // one frame later.
            if (imgBtn != imgBtnOld)
            {//-----------для смены графики если произошел переход
                image.sprite = imgBtn;
                imgBtnOld = imgBtn;
            }
            //----------------выводим изображение на сцену
            if (Global.OpeningGameLevel > mission.Id)
            {//-------миссия пройдена
                // Below OpeningGameLevel is finished, equal is open, and above is locked. For
                // example, OpeningGameLevel 4 marks 1 to 3 finished and 4 open.
                imgBtn = imgFinished;
            }//----конец ифа

            if (Global.OpeningGameLevel == mission.Id)
            {//-------миссия доступна
                imgBtn = imgEnabled;
            }//----конец ифа

            if (Global.OpeningGameLevel < mission.Id)
            {//-------миссия закрыта
                imgBtn = imgLocked;
            }//-------------конец ифа закрытия уровня
        }//-------------конец апдейт

        //--------------кнопка показа миссии-------------------------
        public void BtnMissionClick()
        {//-------------клик на которую открывается миссия
            // mission is null only until the first Update has run.
            if (mission != null)
            {//---------проверка на существование миссии
                MainMenuUI.PlayAudioFromClickBtn();//--------вызов события для аудио

                panelExitBtn.SetActive(false);//-------отключаем кнопку выхода из игры

                panelInfoMission.SetActive(true);//------включаем панель для информации
                                                             //-----showMissionButton - включаем в случае если миссия доступна
                mim.btnShowMission.gameObject.SetActive(Global.OpeningGameLevel >= mission.Id);
                // Assigning through the setter fills the panel's title, text and image at once.
                mim.MissionInfo = mission;//-----передаем объект
            }//------конец ифа поля ноль
        }//------конец клика
    }//-------------конец класс миссии
}//----------------------конец скрипта BtnMission
