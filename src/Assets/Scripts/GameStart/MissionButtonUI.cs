using Common;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mission select button. The mission stays locked while Global.OpeningGameLevel is below
/// loadLeveId.
/// </summary>
public class MissionButtonUI : MonoBehaviour//-----на кнопки выбора миссии
{
    private bool isLockedMission;
    public int loadLeveId;//----ключ на номер сцены

    public Image imageLock;//-------фон показа закрытой миссии

    public GameObject panelMainMenu;//-----для обращения к методам в скрипте
    public GameObject panelChangeSkillLevel;//панель выбора сложности миссии

    // Use this for initialization
    void Start()
    {
        ShowImageLock();//------выводим информацию в зависимости от доступности уровня
    }//--------------------конец старт метода

    private void Update()
    {
        // The lock is rechecked every frame, so the button opens as soon as OpeningGameLevel
        // rises.
        ShowImageLock();
    }//-------------------конец апдейта

    //----------------------------------------------показ закрытого фона------------
    private void ShowImageLock()
    {
        // Equal counts as open. For example, OpeningGameLevel 3 opens ids 1 to 3 and locks 4 and
        // above.
        if (Global.OpeningGameLevel >= loadLeveId)
        {//----------------------------если миссия доступна
            isLockedMission = false;

            imageLock.enabled = false;//-------выключаем фон закрытия миссия
        }//---------конец еслии
        else
        {//иначе миссия не открыта
            isLockedMission = true;

            imageLock.enabled = true;//---------включаем фон закрытия миссии
        }//------------------конец иначе
    }//--------------конец выводы закрытия фона

    //кнопка открытия меню выбора сложности игры
    public void ShowMission()
    {
        if (isLockedMission == false)
        {
            panelChangeSkillLevel.SetActive(true);//--------включаем панель выбора звания

            // SkillLevelManager later loads the scene stored here in Global.CurrentLevel.
            Global.CurrentLevel = loadLeveId;//------указываем номер сцены
        }
        else
        {
            // A locked mission only plays the refusal sound. panelMainMenu must carry MainMenuUI.
            panelMainMenu.GetComponent<MainMenuUI>().PlayAudioFromClickNoBtn();//---воспроизводим аудио
        }//-------------конец иначе
    }//---------конец кнопки меню выбора миссий

    //-------------кнопка для сопровожения игры бонусными играми-------------
    public void ShowGooglePlayMarket()
    {//-------------загрузить страницу игр
        // The store address is kept encoded and is decoded only when the button is pressed.
        Application.OpenURL(bSF.Decode(
            "aHR0cHM6Ly9wbGF5Lmdvb2dsZS5jb20vc3RvcmUvYXBwcy9kZXRhaWxzP2lkPWNvbS5zdW5yaXNlaW50ZXJhY3RpdmUudGQ="
            ));
    }//---------конец метода загрузки страницы игр
}//------------------конец скрипта панели выбора
