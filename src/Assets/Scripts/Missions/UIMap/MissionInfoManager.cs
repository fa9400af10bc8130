using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//управляем картинкой и текстом для описания миссии
namespace UIMap
{
    //-------------компонент для панели миссии 
    public class MissionInfoManager : MonoBehaviour
    {//------------------панель миссии
        public Text txtTitle;//--вывод имени миссии
        public Text txtInfo;//----вывод описания миссии
        public Image img;//---------изображение миссии
        public Button btnShowMission;//--------кнопка для запуска миссии
        private Mission mission;
        
        public GameObject panelExitBtn;

        /// <summary>
        /// Reading is private. Assigning fills title, text and image immediately, so the value must
        /// not be null.
        /// </summary>
        public Mission MissionInfo
        {//--------------полученный объект миссия
            private get { return mission; }//-------чтение
            set
            {//---------запись
                mission = value;
                //---------------выводим информацию
                txtTitle.text = mission.Title;
                txtInfo.text = mission.Info;
                img.sprite = mission.Img;
            }//-----------конец метода set
        }//----------------конец объекта миссия

        //метод для кнопки диалога запуска миссии------------
        public void ShowMissionClick()
        {
            // The mission id doubles as the scene build index.
            Global.CurrentLevel = mission.Id;
            SceneManager.LoadScene(mission.Id);
            // LoadScene completes on the next frame, so this object is still alive to run this
            // line.
            panelExitBtn.SetActive(true);//------включение выхода из игры
        }//-----------------конец кнопки запуска миссии

        //метод для кнопки закрытия панели миссии------------
        public void CloseClick()
        {
            // Closing hides only this panel. The exit button comes back the same way as after a
            // launch.
            gameObject.SetActive(false);//------выключаем панель
            panelExitBtn.SetActive(true);//------включение выхода из игры
        }//-----------------конец кнопки закрытия миссии
    }//---------конец класса панели миссии
}//------------конец скрипта MissionInfoManager
