using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Mi24;

/// <summary>
/// Creates one helicopter at the first navigation point and keeps it disabled. The button launches
/// it once the cooldown is over and ParametersHQ allows it.
/// </summary>
public class StartHelicopterManager : MonoBehaviour
{//---------------------для информации по неу на начальной сцене

    public GameObject prefHelicopter;//----префаб вертолета
    public Text txtCooldown;//------------текст для показа перезарядки вертолета
    /// <summary>
    /// Cooldown in seconds. The timer starts full, so even the first launch waits 180 s.
    /// </summary>
    private const float cooldown = 180f;//-------перезарядка вертолета
    public AudioClip readyAudio;//--------------аудио при нажатии кнопки  не готово
    public AudioClip attackAudio;//-------------аудио при нажатии кнопки готово
    public AudioClip noneAudio;//---------------аудио сигнализирует oc недоступной возможности
                               //(посторонние действия при перезарядке вертолета)
    private AudioSource audioSource;//----------для звука вертолета и кнопки
    private float timer;//--------------------таймер
    private string strCooldown;
    private string strCooldownOld;
    private bool btnActive;//в зависимости от них играет аудио
    private GameObject helicopter;//----основной обьект на сцене
    private Mi24Move mi24Move;//------скрипт управления вертолетом
    private Mi24Health mi24Health;//--здоровье вертолета
    private List<Transform> navList;//--список точек для авиации
    private ParametersHQ parametersHQ;//--исследована ли поддержка вертолета

    void Awake()
    {
        // The list is created in Awake so LoadNavigationPoints can fill it in Start.
        navList = new List<Transform>();
    }//------------конец

    // Use this for initialization
    void Start()
    {//---------------------- получили аудиосорс
        audioSource = gameObject.GetComponent<AudioSource>();

        // Points must be loaded before Instantiate, which reads navList[0]. At least one of pointA
        // to pointG has to exist in the scene.
        LoadNavigationPoints();//--получить точки
        parametersHQ = FindObjectOfType<ParametersHQ>();

        helicopter = Instantiate(prefHelicopter, navList[0].position, navList[0].rotation);//------создали вертолет на начальной поз
        helicopter.SetActive(false);//----отключаем до нажатия кнопки

        mi24Move = helicopter.GetComponent<Mi24Move>();//-----взяли скрипт управления вертолетом
        // The helicopter gets its own copy. navList itself is still needed here to reset the start
        // position.
        mi24Move.navList = new List<Transform>(navList);//-----ему передаем копию точек навигации
        // Finishing the route and being destroyed both end in endMi24Attacke, which restarts the
        // cooldown.
        mi24Move.OnFinishMi24Attacke += endMi24Attacke;//----дополняем делегат логикой

        mi24Health = helicopter.GetComponent<Mi24Health>();//--------здоровье вертолета
        mi24Health.OnDestroyHelicopter += endMi24Attacke;//-----дополняем делегат логикой


        timer = cooldown;//------сбрасываем таймер

        //----------------------------------------текст для показа времени рез-ки вертолета
        txtCooldown = gameObject.GetComponentInChildren<Text>();//----------получаем компонент
        // This overrides any Inspector value with the first Text found in this object or its
        // children. N0 shows whole seconds, for example 180.
        txtCooldown.text = timer.ToString("N0");//----выводим время перезар-ки на экран

    }

    // Update is called once per frame
    void Update()
    {
        // If no Text was found, Update stops here and btnActive never becomes true.
        if (txtCooldown == null)
        {
            return;//---------------проверка выход
        }

        //после запуска вертолета идет отсчет времени перезарядки
        if (timer > 0)
        {//--------------------таймер перезарядки вертолета
            btnActive = false;//-------блокируем кнопку
            txtCooldown.enabled = true;//----------включаем текст отсчета времени перезар-ки на экран

            timer -= Time.deltaTime;//-------отсчитываем время

            // N0 rounds, so 179.6 shows as 180 and less than 0.5 s left shows as 0. The label
            // changes about once per second.
            strCooldown = $"{timer.ToString("N0")}";//-----преобразуем время

            if (strCooldown != strCooldownOld)
            {
                txtCooldown.text = strCooldown;//---------выводим в окно таймер
                strCooldownOld = strCooldown;
            }

            // Returning here keeps the button locked until the timer reaches zero or below.
            return;//--------выходим с проверкой
        }//------------------конец отсчета перезарядки

        //-----------основная перезарядка прошла
        txtCooldown.enabled = false;//-----------выключаем текст таймера
        btnActive = true;//-------можно запускать вертолет
    }//--------------конец апдейт

    //------------загрузить точки назначения для вертолета------------
    private void LoadNavigationPoints()
    {//-------------------------получаем обьекты
        // Points are added in the order A to G, and any name not found is skipped. Index 0 is the
        // first one found.
        GameObject gp = GameObject.Find("pointA");
        if (gp != null)
        {
            navList.Add(gp.transform);//-----------------добавляем точку в список
        }

        gp = GameObject.Find("pointB");
        if (gp != null)
        {
            navList.Add(gp.transform);//-----------------добавляем точку в список
        }

        gp = GameObject.Find("pointC");
        if (gp != null)
        {
            navList.Add(gp.transform);//-----------------добавляем точку в список
        }

        gp = GameObject.Find("pointD");
        if (gp != null)
        {
            navList.Add(gp.transform);//-----------------добавляем точку в список
        }

        gp = GameObject.Find("pointE");
        if (gp != null)
        {
            navList.Add(gp.transform);//-----------------добавляем точку в список
        }

        gp = GameObject.Find("pointF");
        if (gp != null)
        {
            navList.Add(gp.transform);//-----------------добавляем точку в список
        }

        gp = GameObject.Find("pointG");
        if (gp != null)
        {
            navList.Add(gp.transform);//-----------------добавляем точку в список
        }
    }//--------------конец загрузки точек навигации для вертолета

    public void BtnStartHelicopterClick()
    {//-----------обработка кнопки для запуска вертолета
        // Both the finished cooldown and the HQ state are required. btnActive stays true until
        // endMi24Attacke resets the timer.
        if (btnActive == true && parametersHQ.GetHelicopterState())
        {//--------------провка запущен, не запущен вертолет
            if (helicopter != null)
            {
                helicopter.SetActive(true);//-------------------------активизируем вертолет
            }

            if (attackAudio != null)
            {//-------аудио, обозначающее вызов
                audioSource.clip = attackAudio;
            }
        }//--------------конец проверки
        else if (noneAudio != null)
        {//-------------аудио обозначает не доступный режим для действия
            audioSource.clip = noneAudio;
        }


        // Plays whichever clip is assigned. If the matching clip is null, the clip from the
        // previous press plays again.
        if (audioSource != null)
        {//-------------воспроизводим аудио
            audioSource.Play();
        }
        //-------------работа переходит на скрипт управления вертолетом
    }//-------------конец обработки нажатия кнопки

    //--------метод для событий после запуска вертолета
    //---------на подхвате после жлечения делегата при уничтожении вертолета или его возвращении в базу
    private void endMi24Attacke()
    {
        // Restarting the timer relocks the button on the next Update.
        timer = cooldown;//---------перевзводим таймер для кулдауна

        helicopter.SetActive(false);//--------выключаем кораблик

        //-------перемещаем кораблик на изначальную позицию
        Mi24Move mi24 = helicopter.GetComponent<Mi24Move>();
        // The route index is reset so the next launch starts from the first point.
        mi24.CurrentIndexNavPoint = 0;//------обнуляем точку для навигации

        // The helicopter is moved after SetActive(false), so the jump back is never visible.
        helicopter.transform.position = navList[0].position;//----изначальная позиция
        helicopter.transform.rotation = navList[0].rotation;//-----поворот вертолета при загрузке
    }//-----конец метода
}//---------конец скрипта StartHelicopterManager
