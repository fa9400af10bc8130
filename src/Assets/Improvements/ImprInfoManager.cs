/*
 * Shows an information panel for one unit improvement and lets the player research it for stars.
 * On Start it finds every Improvement in the scene and loads its saved state. ShowInfo picks the
 * improvement by id, then fills the texts and opens the panel. BtnReserchClick checks whether the
 * improvement is open and affordable, spends the stars and saves it as researched. Update rewrites
 * the texts whenever the game language differs from the one they were shown in.
 */
using Game;
using Language.MainMenu;
using UnityEngine;
using UnityEngine.UI;

namespace Improvements
{
    //панель информации об улучшении и его исследование за звезды
    public class ImprInfoManager : MonoBehaviour
    {
        public Sprite spriteGreen;//-----исследовано
        public Sprite spriteYellow;//----доступно
        public Sprite spriteRed;//-------закрыто

        public GameObject panelInfo;
        public Image image;
        public Text txtTitle;
        public Text txtBonus;
        public Text txtCost;
        public Text txtRequired;
        public Text txtBtnReserch;

        public MainMenuUI mmUI;

        private ImprovementBase _ib;//----для чтения сохраненных улучшений
        private Improvement[] improvements;
        private Improvement currentImpr;
        private int openingLevel;
        private GameLanguage.Language shownLanguage;//язык показанного текста

        private void Awake()
        {
            // The component is added here and not in Start, so ImprovementIsEnd can read saved
            // state as soon as any other script asks.
            _ib = gameObject.AddComponent<ImprovementBase>();
        }

        private void Start()
        {//--------------загружаем сохраненные исследования
            improvements = FindObjectsOfType<Improvement>();

            foreach (Improvement impr in improvements)
            {
                impr.Load();
            }

            panelInfo.SetActive(false);
        }

        private void Update()
        {//--------------текст на текущем языке
            // Texts are only refreshed after ShowInfo has chosen an improvement.
            if (currentImpr != null && shownLanguage != GameLanguage.Instance.CurentLanguage)
            {
                ShowText();
            }
        }

        public bool ImprovementIsEnd(ImprovementManager.IdImpr id)
        {
            // This reads the saved state of the given id into _ib each time, so the answer
            // reflects what was last saved, not what is in memory.
            _ib.Load(id);
            return _ib.isImprovement;
        }

        public void ShowInfo(ImprovementManager.IdImpr id, Sprite sprite, int numberOpeningLevel)
        {
            currentImpr = System.Array.Find(improvements, impr => impr.id == id);
            openingLevel = numberOpeningLevel;
            image.sprite = sprite;

            ShowText();
            panelInfo.SetActive(true);
        }

        //кнопка исследовать: открытое улучшение покупается за звезды
        public void BtnReserchClick()
        {
            ImprPoints imprPoints = ImprPoints.Instance;
            // An improvement is open when its predecessor is researched, or it has none
            // (IdImpr.not), and a later level has been opened. For example, numberOpeningLevel 3
            // needs OpeningGameLevel 4 or more.
            bool isOpen = (ImprovementIsEnd(currentImpr.idPrev) || currentImpr.idPrev == ImprovementManager.IdImpr.not)
                && Global.OpeningGameLevel > currentImpr.numberOpeningLevel;

            if (!currentImpr.isImprovement && isOpen && imprPoints.CurrentImprPoints >= currentImpr.costImprovement)
            {
                imprPoints.CurrentImprPoints -= (int)currentImpr.costImprovement;

                // It reloads first, so the saved record is written back with only the researched
                // flag changed.
                currentImpr.Load();
                currentImpr.isImprovement = true;
                currentImpr.Save();

                ShowText();
                mmUI.PlayAudioFromClickBtn();
            }
            else
            {
                mmUI.PlayAudioFromClickNoBtn();
            }
        }

        private void ShowText()
        {
            shownLanguage = GameLanguage.Instance.CurentLanguage;
            ImprInfoFrame frame = new ImprInfoFrame();
            ImprParam param = frame.parameters.Find(p => p.id == (int)currentImpr.id);

            txtTitle.text = param.title;
            txtBonus.text = param.bonus;
            txtCost.text = $"{frame.cost} {currentImpr.costImprovement}";
            // The level shown here is the one passed to ShowInfo.
            txtRequired.text = $"{frame.required} {frame.RequiretInfo}{openingLevel}";
            txtBtnReserch.text = currentImpr.isImprovement ? frame.btnFinished : frame.btn;
        }
    }
}
