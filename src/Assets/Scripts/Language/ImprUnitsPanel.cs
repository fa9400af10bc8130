/*
 * Keeps the defender-improvement labels in the current language. Each frame it builds a new
 * AllUnits, reads the nine defender names and the reset caption, and writes each into its Text
 * only when it differs from the value last written. A new object is needed because the AllUnits
 * constructors read the language only once. The *_old fields all start empty, so a label is first
 * written once its string is non-empty.
 */
using UnityEngine;
using UnityEngine.UI;
using Language.Units;

namespace Language.MainMenu.Panels
{
    public class ImprUnitsPanel : MonoBehaviour
    {
        //Оборонительные
        public Text soldier;
        public Text checkPoint;
        public Text armoredCover;
        public Text btr;
        public Text btrVPK;
        public Text t90;
        public Text t14Armata;
        public Text tos;
        public Text commandCenter;

        /// <summary>
        /// Label for the reset button; it takes AllUnits.reset rather than a unit name.
        /// </summary>
        public Text reset;

        /// <summary>
        /// Старые значения для проверки
        /// </summary>
        private string soldier_old = string.Empty;
        private string checkpoint_old = string.Empty;
        private string armoredCover_old = string.Empty;
        private string btr_old = string.Empty;
        private string btrVPK_old = string.Empty;
        private string t90_old = string.Empty;
        private string t14Armata_old = string.Empty;
        private string tos_old = string.Empty;
        private string commandcenter_old = string.Empty;

        private string reset_old = string.Empty;

        /// <summary>
        /// Replaced every frame and used only within the same Update call.
        /// </summary>
        private AllUnits units;
        void Update()
        {
            units = new AllUnits();

            // The comparison is by string value, so rebuilding AllUnits each frame causes no write
            // unless the language changed. For example, switching from Rus to Eng changes "Солдат"
            // to "Soldier" and triggers exactly one write.
            if(soldier_old != units.defenders.soldier.str_name)
            {
                this.soldier.text = units.defenders.soldier.str_name; //Солдат
                this.soldier_old = units.defenders.soldier.str_name;
            }

            if (checkpoint_old != units.defenders.checkPoint.str_name)
            {
                this.checkPoint.text = units.defenders.checkPoint.str_name; //Блок-пост
                this.checkpoint_old = units.defenders.checkPoint.str_name;
            }

            if (armoredCover_old != units.defenders.armoredCovers.str_name)
            {
                this.armoredCover.text = units.defenders.armoredCovers.str_name; //Бронеколпак
                this.armoredCover_old = units.defenders.armoredCovers.str_name;
            }

            if (btr_old != units.defenders.btr.str_name)
            {
                this.btr.text = units.defenders.btr.str_name; //БТР-70
                this.btr_old = units.defenders.btr.str_name;
            }

            if (btrVPK_old != units.defenders.btrVPK.str_name)
            {
                this.btrVPK.text = units.defenders.btrVPK.str_name; //БТР ВПК
                this.btrVPK_old = units.defenders.btrVPK.str_name;
            }

            if (t90_old != units.defenders.t90.str_name)
            {
                this.t90.text = units.defenders.t90.str_name; //Танк Т-90
                this.t90_old = units.defenders.t90.str_name;
            }

            if (t14Armata_old != units.defenders.t14Armata.str_name)
            {
                this.t14Armata.text = units.defenders.t14Armata.str_name; //Танк Т-14 Армата
                this.t14Armata_old = units.defenders.t14Armata.str_name;
            }

            if (tos_old != units.defenders.tos.str_name)
            {
                this.tos.text = units.defenders.tos.str_name; //ТОС-1А
                this.tos_old = units.defenders.tos.str_name;
            }

            if (commandcenter_old != units.defenders.commandCenter.str_name)
            {
                this.commandCenter.text = units.defenders.commandCenter.str_name; //Командный пункт
                this.commandcenter_old = units.defenders.commandCenter.str_name;
            }

            // The reset caption comes from the AllUnits captions, not from Defenders.
            if (reset_old != units.reset)
            {
                this.reset.text = units.reset;
                this.reset_old = units.reset;
            }
        }
    }
}
