/*
 * Offers stars for a non-skippable video ad from the main menu. Start configures Appodeal,
 * registers this component as the video listener and fixes the reward. Update keeps the prompt and
 * button caption in the current language, writing a Text only when its string changed, and
 * ClickVideo starts playback when a video is ready. The SDK reports progress through the listener
 * methods, and only onNonSkippableVideoFinished acts, by broadcasting the reward through
 * Messenger.
 */
using UnityEngine;
using UnityEngine.UI;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using Game;

namespace Language.MainMenu.Panels
{
    public class ReklamaPanel : MonoBehaviour, INonSkippableVideoAdListener
    {
        [SerializeField]
        private Text Reklama;
        [SerializeField]
        private Text ButtonVideo;
        private string reklama;
        private string reklama_old;
        private string btnMessage;
        private string btnMessage_old;

        /// <summary>
        /// Reward shown in the prompt and broadcast after a finished video; set once in Start.
        /// </summary>
        private int starPoints;

        void Start()
        {
            Appodeal.disableNetwork("avocarrot");
            Appodeal.disableNetwork("flurry");
            Appodeal.disableNetwork("inmobi");
            Appodeal.disableNetwork("mailru");
            Appodeal.disableNetwork("pubnative");
            Appodeal.disableNetwork("ogury");
            Appodeal.disableNetwork("tapjoy");
            Appodeal.setNonSkippableVideoCallbacks(this);
            Appodeal.initialize(Global.ADS_KEY, Appodeal.NON_SKIPPABLE_VIDEO);
            
            // Half of Global.DEF_ADS_POINT, rounded to a whole number; this is the same amount
            // NeedStarsPanel offers.
            starPoints = Mathf.RoundToInt(Global.DEF_ADS_POINT/2);
        }

        void Update()
        {
            switch (GameLanguage.Instance.CurentLanguage)
            {
                case GameLanguage.Language.Rus:
                    this.reklama = "Посмотрите видеорекламу?\nчтобы получить "+ starPoints.ToString()+" звезд.";
                    this.btnMessage = "Смотреть";
                    break;
                case GameLanguage.Language.Eng:
                    this.reklama = "Watch video ads\nto get "+starPoints.ToString()+" stars";
                    this.btnMessage = "Watch ads";
                    break;
            }

            // reklama and reklama_old both start null, so nothing is written until the language is
            // Rus or Eng.
            if(reklama_old != reklama)
            {
                this.Reklama.text = reklama;
                this.reklama_old = reklama;
            }

            if(btnMessage_old != btnMessage)
            {
                this.ButtonVideo.text = btnMessage;
                this.btnMessage_old = btnMessage;
            }
        }

        //СМОТРЕТЬ РЕКЛАМУ
        public void ClickVideo()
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
            // Uses the same event name and amount as NeedStarsPanel, so a subscriber to that name
            // receives the reward from either panel.
            Messenger<int>.Broadcast("CLICK_NON_SKOPABLE_VIDEO", starPoints);
            print("Video finished");
        }

        public void onNonSkippableVideoClosed(bool finished)
        {
            print("Video closed");
        }
    }
}
