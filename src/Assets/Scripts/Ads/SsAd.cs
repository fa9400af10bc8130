/*
 * Keeps one ad object alive across scene loads and sets up the Appodeal SDK: Start turns off
 * several ad networks, then initializes with ADS_KEY and caches the same AD_TYPES value. ShowAd
 * and HideAd pass the caller's type flags straight through.
 */
using UnityEngine;
using AppodealAds.Unity.Api;

public class SsAd : MonoBehaviour
{

    private static bool isCreated;

    public static string ADS_KEY = "YOUR_APPODEAL_APP_KEY";

    //типы рекламы для инициализации и кеширования
    private const int AD_TYPES = 11;


    private void Awake()
    {
        // isCreated is static, so only the first instance survives; a copy woken later, as in a
        // reloaded scene, destroys itself.
        if(!isCreated)
        {
            DontDestroyOnLoad(gameObject);
            isCreated = true;
        }
        else
            Destroy(gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        Appodeal.disableNetwork("avocarrot");
        Appodeal.disableNetwork("flurry");
        Appodeal.disableNetwork("inmobi");
        Appodeal.disableNetwork("mailru");
        Appodeal.disableNetwork("pubnative");
        Appodeal.disableNetwork("ogury");
        Appodeal.disableNetwork("tapjoy");

        Appodeal.initialize(ADS_KEY, AD_TYPES);

        Appodeal.cache(AD_TYPES);
    }

    public void ShowAd(int adTypes)
    {
        Appodeal.show(adTypes);
    }

    public void HideAd(int adTypes)
    {
        Appodeal.hide(adTypes);
    }


}
