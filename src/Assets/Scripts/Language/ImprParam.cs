/*
 * Serializable record of one improvement holding an id, a title, a bonus text and numOpeningLvl.
 * Every constructor argument is optional, and null texts become empty strings.
 */
using UnityEngine;
using Game;

namespace Language.MainMenu
{
    [System.Serializable]
    public class ImprParam
    {
        public int id = -1; //произвольное значение не ниже 1
        public string title = string.Empty;
        public string bonus = string.Empty;
        public int numOpeningLvl;

        //В конструкторе устанавливаем значения параметров
        public ImprParam(int id = -1, string title = null, string bonus = null, int numOpeningLvl = 0)
        {
            this.id = id;
            this.title = (title != null) ? title : string.Empty; //Устанавливаем заголовок
            this.bonus = (bonus != null) ? bonus : string.Empty; //Устанавливаем бонус
            this.numOpeningLvl = numOpeningLvl;
        }
    }
}
