/*
 * Writes the localized play-button caption onto the mission panel. It rebuilds a MissionFrame each
 * frame so a language switch shows up, and assigns the Text only when the caption changed.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Language.MainMenu.Panels
{
    public class MissionPanel : MonoBehaviour
    {
        public Text btnShowMission;

		private string btnText_old = string.Empty;

        public MissionFrame frame;

		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update ()
		{
		    this.frame = new MissionFrame();
            if (btnText_old != frame.btnTextPlay)
            {
                this.btnShowMission.text = frame.btnTextPlay;
                this.btnText_old = frame.btnTextPlay;
		    }
		}
    }
}
