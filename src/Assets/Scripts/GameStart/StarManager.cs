using UnityEngine.UI;
using UnityEngine;

public class StarManager : MonoBehaviour
{
    private string strStar;
    private string strStarOld;

    private Text rpText;
    private ImprPoints imprPoints;

    // Use this for initialization
    // Awake is called once per script instance, immediately after the prefab 
    //is instantiated, before Start is first called
    void Awake()
    {//--------------------------получаем компонент с текстом
        rpText = GetComponent<Text>();
    }//------------------------------конец awake

    // Start is called before the first frame update
    void Start()
    {//------------------------------получаем скрипт улучшений с сцены
        // The scene needs an object tagged UIReserch with ImprPoints on it. It is looked up in
        // Start so it is found before the first Update reads it.
        imprPoints = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ImprPoints>();
    }

    void Update()
    {//------------------------------текст следует за звездами
        strStar = imprPoints.CurrentImprPoints.ToString();//значение улучшений

        // The text is only written when the value changes.
        if (strStar != strStarOld)
        {
            rpText.text = strStar;//------------------------обновляем информацию
            strStarOld = strStar;
        }//--------------конец проверки на изменения
    }//-------------------------конец старт
}
