using UnityEngine;

namespace UIMap
{
    /// <summary>
    /// Data holder for one map mission. All values come from the constructor, and only OnPlay can
    /// change later.
    /// </summary>
    public class Mission//-----------класс миссии
    {
        //----------данные для класса миссии
        private int _id;//----ключ миссии - номер
        private string _title;//----название
        private Sprite _img;//-------Sprite миссии - вывод на кнопку UI
        private string _info;//------описание 
        private bool _onPlay;//-----миссия играется или нет

        /// <summary>
        /// Every parameter is optional. Calling with no arguments gives id 0, null texts and no
        /// sprite.
        /// </summary>
        public Mission(int id = default(int), string title = null, Sprite img = null, string info = null, bool onPlay = false)
        {//----------------------конструктор класса миссия - заполнит данными
            _id = id;
            _title = title;
            _img = img;
            _info = info;
            _onPlay = onPlay;
        }//---------------конец конструктора класса миссия

        public int Id
        {//-----------ID миссии
            get { return _id; }//-----------возвращает ID
        }//-----------конец

        public string Title
        {
            get
            {
                return _title;
            }
        }

        public Sprite Img
        {//-----------изображение на кнопку миссии
            get { return _img; }//-----------возвращает spite
        }//-----------конец

        public string Info
        {//-----------описание
            get { return _info; }//-----------Вывод описания
        }//-----------конец

        public bool OnPlay
        {//-----------проиграть миссию, в зависимости от открытых миссий
            get { return _onPlay; }//-----------возвращает можно ли проиграть миссию
            set { _onPlay = value; }
        }//-----------конец
    }//-----------конец класса миссии
}//--------конец скрипта Mission
