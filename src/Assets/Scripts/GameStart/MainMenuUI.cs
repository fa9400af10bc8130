using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main menu controller. It shows exactly one of four panels, chosen by CurrentActiveFrame, and
/// plays the menu button sounds.
/// </summary>
public class MainMenuUI : MonoBehaviour
{
    public enum ActiveFrame { Main, Mission, Reserch, Load };

    public GameObject PanelMainMenu;
    public GameObject PanelMissionMenu;
    public GameObject PanelReserchMenu;
    public GameObject PanelLoadMission;

    [HideInInspector]
    public ActiveFrame CurrentActiveFrame;
    [HideInInspector]
    public Text Version;

    public AudioSource audioMenu;
    public AudioClip clipBtnClick;
    public AudioClip clipBtnNoClick;
    public AudioClip clipBtnKeyboardClick;

    // Use this for initialization
    private void Awake()
    {
        // This overwrites any AudioSource set in the Inspector with the one on this object. All
        // three click methods play through it.
        audioMenu = GetComponent<AudioSource>();

        // Version is used here, so it must already be set when Awake runs.
        Version.text = Application.version;
    }

    // Use this for initialization
    private void Start()
    {
        // The main panel is selected on every scene load, and Update applies it from the first
        // frame.
        ShowPanelMainMenu();
        
        //отключаем сети
        Appodeal.disableNetwork("avocarrot");
        Appodeal.disableNetwork("flurry");
        Appodeal.disableNetwork("inmobi");
        Appodeal.disableNetwork("mailru");
        Appodeal.disableNetwork("pubnative");
        Appodeal.disableNetwork("ogury");
        Appodeal.disableNetwork("tapjoy");
        //--------------------------показ нижнего баннера
        Appodeal.initialize(Global.ADS_KEY, Appodeal.INTERSTITIAL | Appodeal.BANNER_BOTTOM | Appodeal.REWARDED_VIDEO);
        // The bottom banner is shown right after initialize, and it is one of the three ad types
        // requested there.
        Appodeal.show(Appodeal.BANNER_BOTTOM);
    } //конец старт

    //--------------логика по включению див элемента
    private void Update()
    {
        // Panel visibility is reapplied every frame from CurrentActiveFrame, so the Show methods
        // only need to set the enum.
        switch (CurrentActiveFrame)
        {
            case ActiveFrame.Main:
                {
                    SetupActiveFrame(true, false, false, false);//главное меню игры
                }
                break;

            case ActiveFrame.Mission:
                {
                    SetupActiveFrame(false, true, false, false);//панель выбора миссии
                }
                break;

            case ActiveFrame.Reserch:
                {
                    SetupActiveFrame(false, false, true, false);//панель звезд
                }
                break;

            case ActiveFrame.Load:
                {
                    SetupActiveFrame(false, false, false, true);//панель загрузки
                }
                break;
        }//--------------конец переключения
    }//-------------------конец апдейта

    //--------------включение/отключение страницы------------
    private void SetupActiveFrame(bool main, bool mission, bool reserch, bool load)
    {
        // Each call from Update passes exactly one true flag, so only one panel stays active.
        PanelMainMenu.SetActive(main);
        PanelMissionMenu.SetActive(mission);
        PanelReserchMenu.SetActive(reserch);
        PanelLoadMission.SetActive(load);
    }//---конец включения

    //метод для звука по нажатию на кнопку
    public void PlayAudioFromClickBtn()
    {
        // All three sounds share one source, so assigning a new clip and calling Play cuts off
        // whatever was playing.
        audioMenu.clip = clipBtnClick;
        audioMenu.Play();
    }//конец метода

    //метод для звука по нажатию на кнопку не
    public void PlayAudioFromClickNoBtn()
    {
        audioMenu.clip = clipBtnNoClick;
        audioMenu.Play();
    }//конец метода

    //аудио по привышению уровня на клавиатуре
    public void PlayAudioKeyboardClick()
    {
        audioMenu.clip = clipBtnKeyboardClick;
        audioMenu.Play();
    }//конец метода

    public void ShowPanelMainMenu()
    {
        CurrentActiveFrame = ActiveFrame.Main;

        // The version label is visible only on the main panel. The other three Show methods hide
        // it.
        Version.enabled = true;//------включаем версию игры
    }//-------------конец панели главного меню

    public void ShowPanelMissionMenu()
    {
        CurrentActiveFrame = ActiveFrame.Mission;

        Version.enabled = false;//------выключаем версию игры
    }//-----конец панели выбора миссии

    public void ShowPanelReserchMenu()
    {
        CurrentActiveFrame = ActiveFrame.Reserch;

        Version.enabled = false;//------выключаем версию игры
    }//-----конец панели показа звезд

    public void ShowPanelLoadMission()
    {
        CurrentActiveFrame = ActiveFrame.Load;

        Version.enabled = false;//------выключаем версию игры
    }//-----конец панели загрузки

    //--------------------кнопка сменить язык
    public void BtnLanguageClick()
    {
        PlayAudioFromClickBtn();//---------выставлем звук на кнопку

        var v = Game.GameLanguage.Instance.CurentLanguage;

        // This toggles between the two languages. Any other value leaves the language unchanged.
        switch (v)
        {//---------------переключаемся на другую локалізацию
            case Game.GameLanguage.Language.Rus:

                Game.GameLanguage.Instance.CurentLanguage = Game.GameLanguage.Language.Eng;
                break;

            case Game.GameLanguage.Language.Eng:
                Game.GameLanguage.Instance.CurentLanguage = Game.GameLanguage.Language.Rus;
                break;
        }//-----------конец переключателя
    }//------------------конец метода

    //----------------------ВЫХОД ИЗ ИГРЫ----------------
    public void CloseProgram()
    {
        PlayAudioFromClickBtn();

        // Application.Quit has no effect in the Editor.
        Application.Quit();
    }//-------------------конец выхода из игры
}//---------------конец
