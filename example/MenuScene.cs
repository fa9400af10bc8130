// The main menu scene (index 0) as the Unity editor holds it: every main-menu script with the objects,
// texts and inspector values it expects. The research lines (ids, chains, costs, percentages) are the example's data.
using Improvements;
using Language.MainMenu.Panels;
using UIMap;
using UnityEngine;
using UnityEngine.UI;
using static Example.Inspector;
using IdImpr = Improvements.ImprovementManager.IdImpr;

namespace Example
{
    /// <summary>
    /// Builds the main menu scene that Host.Setup registers for index 0.
    /// </summary>
    internal static class MenuScene
    {
        // id, the research it needs, cost in stars, the mission it needs finished, percent (and second percent)
        private static readonly (IdImpr id, IdImpr prev, float cost, int level, float percent, float percent2)[] research =
        {
            (IdImpr.soldierAll5, IdImpr.not, 1, 0, 5, 0),
            (IdImpr.soldierCost, IdImpr.soldierAll5, 2, 0, -20, 0),
            (IdImpr.soldierHP1, IdImpr.soldierCost, 3, 1, 10, 0),
            (IdImpr.chpAll5, IdImpr.not, 1, 0, 5, 0),
            (IdImpr.chpArmor1, IdImpr.chpAll5, 2, 0, 50, 0),
            (IdImpr.chpSniper, IdImpr.chpAll5, 2, 0, 400, 0),
            (IdImpr.chpBomber, IdImpr.chpSniper, 3, 1, 700, 0),
            (IdImpr.armorCovAll5, IdImpr.not, 1, 0, 5, 0),
            (IdImpr.armorCovDamage1, IdImpr.armorCovAll5, 2, 0, 15, 0),
            (IdImpr.btrAll5, IdImpr.not, 1, 0, 5, 0),
            (IdImpr.btrSpeed2, IdImpr.btrAll5, 3, 0, 50, 30),
            (IdImpr.vpkAll5, IdImpr.not, 1, 0, 5, 0),
            (IdImpr.vpkSpeed3, IdImpr.vpkAll5, 3, 0, 20, 0),
            (IdImpr.t90All5, IdImpr.not, 1, 0, 5, 0),
            (IdImpr.t90Armor1, IdImpr.t90All5, 2, 0, 10, 0),
            (IdImpr.t14All5, IdImpr.not, 1, 0, 5, 0),
            (IdImpr.t14MG, IdImpr.t14All5, 3, 0, 0, 0),
            (IdImpr.tosAll5, IdImpr.not, 1, 0, 5, 0),
            (IdImpr.tosRange1, IdImpr.tosAll5, 2, 0, 10, 0),
            (IdImpr.kpFlag, IdImpr.not, 1, 0, 5, 0),
            (IdImpr.kpMoney1, IdImpr.kpFlag, 2, 0, 10, 0),
            (IdImpr.kpHelicopter, IdImpr.kpMoney1, 4, 2, 0, 0),
        };

        /// <summary>
        /// The four panels are created and stored on MainMenuUI first, because MainPanel,
        /// MissionPanel and ReserchPanel read them back from its fields. Calling those helpers
        /// before the assignments would hand them null.
        /// </summary>
        public static void Build()
        {
            GameObject menu = Obj("MainMenu");
            menu.AddComponent<AudioSource>();
            MainMenuUI ui = menu.AddComponent<MainMenuUI>();
            ui.PanelMainMenu = Obj("PanelMainMenu");
            ui.PanelMissionMenu = Obj("PanelMissionMenu");
            ui.PanelReserchMenu = Obj("PanelReserchMenu");
            ui.PanelLoadMission = Obj("PanelLoadMission");
            // The version label is a child of the MainMenu object, not of a panel.
            ui.Version = Label("TxtVersion", menu);
            ui.clipBtnClick = Clip("BtnClick");
            ui.clipBtnNoClick = Clip("BtnNoClick");
            ui.clipBtnKeyboardClick = Clip("BtnKeyboardClick");

            // SsAd sits on its own top-level object, with no fields set.
            Obj("SsAd").AddComponent<SsAd>();

            MainPanel(ui);
            MissionPanel(ui, menu);
            ReserchPanel(ui);
        }

        /// <summary>
        /// All start-panel labels sit on PanelMainMenu except Loading, which is placed on
        /// PanelLoadMission.
        /// </summary>
        private static void MainPanel(MainMenuUI ui)
        {
            GameObject panel = ui.PanelMainMenu;
            StartPanel start = panel.AddComponent<StartPanel>();
            start.Play = Label("TxtPlay", panel);
            start.Reserch = Label("TxtReserch", panel);
            start.Language = Label("TxtLanguage", panel);
            start.Exit = Label("TxtExit", panel);
            start.Loading = Label("TxtLoading", ui.PanelLoadMission);

            GameObject noAds = Obj("BtnNoAds", panel);
            noAds.AddComponent<NoAdsBtnLangManager>().t = Label("TxtNoAds", noAds);

            GameObject ads = Obj("ReklamaPanel", panel);
            ReklamaPanel reklama = ads.AddComponent<ReklamaPanel>();
            // ReklamaPanel, and later NeedStarsPanel, have their labels assigned through Set using
            // member names given as strings. Renaming those members means changing these strings.
            Set(reklama, "Reklama", Label("TxtReklama", ads));
            Set(reklama, "ButtonVideo", Label("TxtBtnVideo", ads));

            // The connection error panel is nested inside the advertising panel object.
            GameObject error = Obj("ErrorConnectionPanel", ads);
            error.AddComponent<ErrorConnectionPanel>().mesage = Label("TxtErrorConnection", error);
        }

        private static void MissionPanel(MainMenuUI ui, GameObject menu)
        {
            // This panel holds both mission menus. One is the 18 BtnMission buttons with the info
            // panel; the other is the three MissionButtonUI buttons with the skill-level panel and
            // LoadLevel.
            GameObject panel = ui.PanelMissionMenu;
            GameObject exitBtn = Obj("PanelExitBtn", panel);

            GameObject info = Obj("PanelInfoMission", panel, "UIPanelInfoMission");
            MissionInfoManager infoManager = info.AddComponent<MissionInfoManager>();
            infoManager.txtTitle = Label("TxtMissionTitle", info);
            infoManager.txtInfo = Label("TxtMissionInfo", info);
            infoManager.img = Picture("ImgMission", info);
            // The BtnShowMission object holds both the Button given to MissionInfoManager and the
            // label given to MissionPanel.
            GameObject showMission = Obj("BtnShowMission", info);
            infoManager.btnShowMission = showMission.AddComponent<Button>();
            infoManager.panelExitBtn = exitBtn;
            panel.AddComponent<MissionPanel>().btnShowMission = Label("TxtBtnShowMission", showMission);

            // The three state sprites are loaded once, and every mission button gets the same
            // three.
            Sprite finished = Sprite("MissionFinished");
            Sprite enabled = Sprite("MissionEnabled");
            Sprite locked = Sprite("MissionLocked");

            // idLvl runs from 1 to 18, the same range Host.MissionCount registers as battle
            // scenes. The 18 here is its own literal, not Host.MissionCount.
            for (int i = 1; i <= 18; i++)
            {
                GameObject go = Obj("Mission" + i, panel);
                go.AddComponent<Image>();
                Label("Mission" + i + "Number", go);
                BtnMission button = go.AddComponent<BtnMission>();
                button.MainMenuUI = ui;
                button.idLvl = i;
                // Each button's picture comes from "Mission" + i + "Picture", for example
                // Mission7Picture.
                button.imgMission = Sprite("Mission" + i + "Picture");
                button.panelInfoMission = info;
                button.imgFinished = finished;
                button.imgEnabled = enabled;
                button.imgLocked = locked;
                button.panelExitBtn = exitBtn;
            }

            // the older mission menu: buttons with a lock, the skill-level panel, the level info
            GameObject skillPanel = Obj("PanelChangeSkillLevel", panel);
            // Three SkillLevelManager objects are created, one per difficulty, all with the same
            // PanelLoadMission.
            SkillLevel(skillPanel, "SkillEasy", SkillLevelManager.SkillLevel.easy, ui);
            SkillLevel(skillPanel, "SkillNormal", SkillLevelManager.SkillLevel.normal, ui);
            SkillLevel(skillPanel, "SkillHard", SkillLevelManager.SkillLevel.hard, ui);
            Obj("PlayMissionButton", skillPanel).AddComponent<PlayMissionButtonUI>();
            // The skill panel is deactivated after its children are built, so it starts hidden.
            // Host's click and tap, which use GameObject.Find, cannot reach its buttons until it
            // is activated.
            skillPanel.SetActive(false);

            // loadLeveId runs from 1 to 3. panelMainMenu gets the MainMenu root object, not
            // ui.PanelMainMenu.
            for (int i = 1; i <= 3; i++)
            {
                GameObject go = Obj("MissionButton" + i, panel);
                MissionButtonUI button = go.AddComponent<MissionButtonUI>();
                button.loadLeveId = i;
                button.imageLock = Picture("MissionButton" + i + "Lock", go, Sprite("Lock"));
                button.panelMainMenu = menu;
                button.panelChangeSkillLevel = skillPanel;
            }

            GameObject levels = Obj("LoadLevel", panel);
            // LoadLevel's info panel is a child of the LoadLevel object, and that panel's label is
            // a child of the info panel.
            LoadLevel loadLevel = levels.AddComponent<LoadLevel>();
            loadLevel.panelInfo = Obj("PanelLevelInfo", levels);
            loadLevel.txtInfo = Label("TxtLevelInfo", loadLevel.panelInfo);
        }

        /// <summary>
        /// Creates one named child of the panel holding a SkillLevelManager set to the given level.
        /// </summary>
        private static void SkillLevel(GameObject panel, string name, SkillLevelManager.SkillLevel level, MainMenuUI ui)
        {
            SkillLevelManager manager = Obj(name, panel).AddComponent<SkillLevelManager>();
            manager.skillLevel = level;
            manager.panelLoadMission = ui.PanelLoadMission;
        }

        private static void ReserchPanel(MainMenuUI ui)
        {
            GameObject panel = ui.PanelReserchMenu;
            // One label is made for each unit named in the research lines, plus the reset label,
            // all children of the research panel.
            ImprUnitsPanel names = panel.AddComponent<ImprUnitsPanel>();
            names.soldier = Label("TxtUnitSoldier", panel);
            names.checkPoint = Label("TxtUnitCheckPoint", panel);
            names.armoredCover = Label("TxtUnitArmoredCover", panel);
            names.btr = Label("TxtUnitBtr", panel);
            names.btrVPK = Label("TxtUnitBtrVPK", panel);
            names.t90 = Label("TxtUnitT90", panel);
            names.t14Armata = Label("TxtUnitT14Armata", panel);
            names.tos = Label("TxtUnitTos", panel);
            names.commandCenter = Label("TxtUnitCommandCenter", panel);
            names.reset = Label("TxtReset", panel);

            Obj("ImprPoints", panel, "UIReserch").AddComponent<ImprPoints>();
            // TxtStars carries a Text and a StarManager on the same object.
            GameObject stars = Obj("TxtStars", panel);
            stars.AddComponent<Text>();
            stars.AddComponent<StarManager>();

            GameObject info = Obj("ImprInfo", panel, "UIImprInfo");
            // ImprInfoManager gets three colour sprites and a PanelImprInfo child, whose image and
            // five labels it is also given.
            ImprInfoManager infoManager = info.AddComponent<ImprInfoManager>();
            infoManager.spriteGreen = Sprite("ImprGreen");
            infoManager.spriteYellow = Sprite("ImprYellow");
            infoManager.spriteRed = Sprite("ImprRed");
            infoManager.panelInfo = Obj("PanelImprInfo", info);
            infoManager.image = Picture("ImgImprInfo", infoManager.panelInfo);
            infoManager.txtTitle = Label("TxtImprTitle", infoManager.panelInfo);
            infoManager.txtBonus = Label("TxtImprBonus", infoManager.panelInfo);
            infoManager.txtCost = Label("TxtImprCost", infoManager.panelInfo);
            infoManager.txtRequired = Label("TxtImprRequired", infoManager.panelInfo);
            infoManager.txtBtnReserch = Label("TxtBtnReserch", infoManager.panelInfo);
            infoManager.mmUI = ui;

            // One object is made per research entry, 22 in all, named "Impr_" plus the enum name,
            // for example Impr_soldierCost with the sprite Impr_soldierCostPicture. The idPrev
            // links form chains: soldierHP1 needs soldierCost, which needs soldierAll5, where
            // IdImpr.not ends the chain, and the three cost 1 + 2 + 3 = 6 stars together. Chains
            // can branch: chpArmor1 and chpSniper both follow chpAll5.
            foreach (var line in research)
            {
                string name = "Impr_" + line.id;
                GameObject go = Obj(name, panel);
                Improvement improvement = go.AddComponent<Improvement>();
                improvement.id = line.id;
                improvement.idPrev = line.prev;
                improvement.costImprovement = line.cost;
                // The level column is 0 for most entries, 1 for soldierHP1 and chpBomber, and 2
                // for kpHelicopter.
                improvement.numberOpeningLevel = line.level;
                improvement.dPercentModifier = line.percent;
                // Only btrSpeed2 has a second percent (30). soldierCost carries -20, and t14MG and
                // kpHelicopter carry 0.
                improvement.dPercentModifier2 = line.percent2;
                // The Image is added on the entry's own object, while the aura and lock pictures
                // are separate children.
                improvement.image = go.AddComponent<Image>();
                improvement.image.sprite = Sprite(name + "Picture");
                improvement.imageAura = Picture(name + "Aura", go);
                improvement.imageLock = Picture(name + "Lock", go, Sprite("Lock"));
                improvement.mmUI = ui;
            }

            GameObject reset = Obj("ResetImprPanel", panel);
            // ResetImprPanel, with its question, yes and no labels, shares its object with
            // ImprUnitsManager.
            ResetImprPanel resetPanel = reset.AddComponent<ResetImprPanel>();
            resetPanel.question = Label("TxtResetQuestion", reset);
            resetPanel.yes = Label("TxtResetYes", reset);
            resetPanel.no = Label("TxtResetNo", reset);
            reset.AddComponent<ImprUnitsManager>();

            GameObject needStars = Obj("NeedStarsPanel", panel);
            NeedStarsPanel needStarsPanel = needStars.AddComponent<NeedStarsPanel>();
            Set(needStarsPanel, "message", Label("TxtNeedStars", needStars));
            Set(needStarsPanel, "btnVideoText", Label("TxtNeedStarsVideo", needStars));
            Set(needStarsPanel, "btnCancelText", Label("TxtNeedStarsCancel", needStars));
        }
    }
}
