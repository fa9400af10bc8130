/*
 * Drives one improvement button in the menu: every frame it colors the aura and toggles the lock
 * icon from the improvement's state, and a click plays a sound and opens the info panel for this
 * id.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Improvements
{
	public class Improvement : ImprovementBase
	{
		public ImprovementManager.IdImpr idPrev;

		public string title;

		public string strBonus;

		public float costImprovement;

		public int numberOpeningLevel;

		public Image image;

		public Image imageAura;

		public Image imageLock;

		private ImprInfoManager iimanager;

		public MainMenuUI mmUI;

		private void Update()
		{
			iimanager = GameObject.FindGameObjectWithTag("UIImprInfo").GetComponent<ImprInfoManager>();
			// Bought shows green. When the prerequisite is finished or absent and OpeningGameLevel
			// exceeds numberOpeningLevel, it shows yellow and available (level 3 needs at least
			// 4). Otherwise it shows red and locked.
			if (isImprovement)
			{
				imageAura.sprite = iimanager.spriteGreen;
				imageLock.enabled = false;
			}
			else if ((iimanager.ImprovementIsEnd(idPrev) || idPrev == ImprovementManager.IdImpr.not) && Global.OpeningGameLevel > numberOpeningLevel)
			{
				imageAura.sprite = iimanager.spriteYellow;
				imageLock.enabled = false;
			}
			else
			{
				imageAura.sprite = iimanager.spriteRed;
				imageLock.enabled = true;
			}
		}

		public void ClickBtn()
		{
			mmUI.PlayAudioKeyboardClick();
			iimanager = GameObject.FindGameObjectWithTag("UIImprInfo").GetComponent<ImprInfoManager>();
			iimanager.ShowInfo(id, image.sprite, numberOpeningLevel);
		}
	}
}
