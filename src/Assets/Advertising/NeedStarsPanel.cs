/*
 * Shows a localized prompt that offers stars for watching a non-skippable video ad, and broadcasts
 * the reward once the player finishes one. Start disables a set of Appodeal ad networks,
 * initializes the SDK for non-skippable video, registers this component as the video listener and
 * fixes the reward amount. Update rebuilds the three label strings from the current language each
 * frame, but writes a Text only when its string changed. ClickNonSkipVideo starts playback. The
 * SDK later calls onNonSkippableVideoFinished, which sends the reward through Messenger.
 */
using UnityEngine; 
using UnityEngine.UI; 
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common; 
using Game;

public class NeedStarsPanel : MonoBehaviour, INonSkippableVideoAdListener
{
	[SerializeField] private Text message;
    [SerializeField] private Text btnVideoText;
    [SerializeField] private Text btnCancelText;
    /// <summary>
    /// Reward in stars. It is set once in Start and used in both the prompt text and the broadcast.
    /// </summary>
    private int starPoints;

    private string msg;
    private string msg_old;

    private string msgBtnVideo;
    private string msgBtnVideo_old;

    private string msgBtnCancel;
    private string msgBtnCancel_old;

	void Start()
	{
		Appodeal.disableNetwork("avocarrot"); 
		Appodeal.disableNetwork("flurry"); 
		Appodeal.disableNetwork("inmobi"); 
		Appodeal.disableNetwork("mailru"); 
		Appodeal.disableNetwork("pubnative"); 
		Appodeal.disableNetwork("ogury"); 
		Appodeal.disableNetwork("tapjoy"); 
		Appodeal.initialize (Global.ADS_KEY, Appodeal.NON_SKIPPABLE_VIDEO); 
		Appodeal.setNonSkippableVideoCallbacks (this); 
		// Half of Global.DEF_ADS_POINT, rounded. If that constant is an integer, the division
		// truncates before rounding, e.g. 25 / 2 gives 12.
		starPoints = Mathf.RoundToInt(Global.DEF_ADS_POINT/2);
	}

    void Update()
    {
        switch (GameLanguage.Instance.CurentLanguage)
        {
            case GameLanguage.Language.Rus:
                this.msg = "Посмотрите видеорекламу?\nчтобы получить "+ starPoints.ToString()+" звезд.";
                this.msgBtnVideo = "Смотреть";
                this.msgBtnCancel = "Отмена";
                break;
            case GameLanguage.Language.Eng:
                this.msg = "Watch video ads\nto get "+starPoints.ToString()+" stars";
                this.msgBtnVideo = "Watch ads";
                this.msgBtnCancel = "Cancel";
                break;
        }

        // msg and msg_old both start null. For a language other than Rus or Eng nothing is
        // written, while the first frame with a handled language writes the label.
        if (msg_old != msg)
        {
            this.message.text = msg;
            this.msg_old = msg;
        }

        if(msgBtnVideo_old != msgBtnVideo)
        {
            this.btnVideoText.text = msgBtnVideo;
            this.msgBtnVideo_old = msgBtnVideo;
        }

        if(msgBtnCancel_old != msgBtnCancel)
        {
            this.btnCancelText.text = msgBtnCancel;
            this.msgBtnCancel_old = msgBtnCancel;
        }
    }

	//СМОТРЕТЬ РЕКЛАМУ
	public void ClickInterstitial()
	{
		Appodeal.show (Appodeal.INTERSTITIAL);
	}

    //СМОТРЕТЬ РЕКЛАМУ
	public void ClickNonSkipVideo ()
	{
		// When no video is ready, the click has no effect.
		if (Appodeal.canShow(Appodeal.NON_SKIPPABLE_VIDEO))
		{
			Appodeal.show(Appodeal.NON_SKIPPABLE_VIDEO);
		}
	}

	public void onNonSkippableVideoLoaded()
	{
		print("Video loaded");
	}
	
	public void onNonSkippableVideoFailedToLoad()
	{
		print("Video failed");
	}
	
	public void onNonSkippableVideoShown()
	{
		print("Video shown");
	}
	
	public void onNonSkippableVideoFinished()
	{
		// Only the finished callback grants stars; the other callbacks just log.
		Messenger<int>.Broadcast("CLICK_NON_SKOPABLE_VIDEO", starPoints);
		print("Video finished");
	}
	
	public void onNonSkippableVideoClosed(bool finished)     
	{
		print("Video closed");
	}
}
