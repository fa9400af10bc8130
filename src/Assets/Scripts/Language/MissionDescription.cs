/*
 * Provides the localized mission briefings and the two captions of the mission info frame.
 * MissionFrame's constructor reads GameLanguage's current language and fills infoTitle,
 * btnTextPlay and a list of eighteen MissionDescription entries, with ids 1 to 18 in order. Every
 * construction also stores itself in the static _instance, so MissionFrame.Instance always returns
 * the most recently created frame. Code that builds a new frame after a language switch, as
 * MissionPanel does each frame, therefore also refreshes what Instance returns. A language other
 * than Rus or Eng leaves the list and both captions empty.
 */
using System;
using System.Collections.Generic;
using Game;

namespace Language.MainMenu
{
    /// <summary>
    /// Serializable so Unity can store and display it; pairs a mission id with its briefing text.
    /// </summary>
    [System.Serializable]
    public class MissionDescription
    {
        /// <summary>
        /// Defaults to -1 when no id is passed; MissionFrame passes ids 1 to 18.
        /// </summary>
        public int id = -1; //произвольное значение не ниже 1
        public string description = string.Empty;

        //В конструкторе устанавливаем значения параметров
        public MissionDescription(int id = -1, string description = null)
        {
            //Устанавливаем индефикатор миссии
            this.id = id;
            // A null description becomes an empty string, so readers can use the text without a
            // null check.
            this.description = (description != null) ? description : string.Empty; //Устанавливаем описание
        }
    }

    /// <summary>
    /// Shared holder of mission texts. Its public constructor may be called any number of times,
    /// and each call replaces Instance.
    /// </summary>
    public class MissionFrame
    {
        /// <summary>
        /// The static initializer runs the constructor, which also assigns _instance, so both
        /// assignments store the same object.
        /// </summary>
        private static MissionFrame _instance = new MissionFrame(); 
        public static MissionFrame Instance
        {
            // Returns the frame constructed last, which may still hold an older language if no
            // frame was built after a switch.
            get { return _instance; }
        }

        /// <summary>
        /// Filled in id order, so the entry with id n sits at index n - 1 in either language, e.g.
        /// mission 5 at index 4.
        /// </summary>
        public List<MissionDescription> descriptions = new List<MissionDescription>();
        /// <summary>
        /// Heading for the mission info frame; it stays empty for an unhandled language.
        /// </summary>
        public string infoTitle = string.Empty;
        /// <summary>
        /// Caption of the play button, read by MissionPanel.
        /// </summary>
        public string btnTextPlay = string.Empty;

        //при создании класса проверяем язык
        //меняем предварительно записанное описание на язык игры
        public MissionFrame()
        {
            // Assigned before the fields are filled, so Instance already points at this frame
            // while its texts are being built. Any new MissionFrame, even one made only to read
            // captions, replaces the shared instance.
            _instance = this; //Экземпляр указывает на текущий фрэйм
            // For a freshly constructed object the field initializer has just created the list, so
            // after this call it holds only the entries added below.
            descriptions.Clear();

            // Both branches add the same eighteen ids, so the count and the id-to-index match do
            // not depend on which handled language is active.
            switch (GameLanguage.Instance.CurentLanguage)
            {
                case GameLanguage.Language.Rus:
                    infoTitle = "Задание";
                    btnTextPlay = "В БОЙ";
                    descriptions.Add(new MissionDescription(1, "Группа террористов атаковала военную базу и захватила большое количество вооружения и техники. В данный момент они направляются по крупной автомагистрали в мегаполис, сея хаос и разрушения. Остановите их."));
                    descriptions.Add(new MissionDescription(2, "По данным разведки крупное бандформирование планирует провести акцию, целью которой стоит нарушение судоходства в данном регионе. Только Ваши подразделения стоят на их пути."));
                    // Escaped quotes (\") in these texts appear in the UI as ordinary quotation
                    // marks.
                    descriptions.Add(new MissionDescription(3, "Для осуществления дальнейших диверсий, террористы пытаются захватить подводную лодку. Они смогут подходить к нашим портам незаметно. Сами понимаете - правительства многих стран не в восторге от таки \"перспектив\". Не дайте террористам осуществить задуманное."));
                    descriptions.Add(new MissionDescription(4, "О том,что на этой ракетной базе состоят на вооружении ракеты с ядерными боеголовками уже давно не секрет. И видимо, поэтому сюда движется крупная группа вооружённых до зубов людей. Их просто необходимо остановить любой ценой - на кону жизни тысяч (если не миллионов) людей."));
                    descriptions.Add(new MissionDescription(5, "На дальней станции стоит состав с оружием и боеприпасами. Среди вооружений есть и перспективные разработки. Они не должны попасть в руки бандитов. Захватив его они погрузят в хаос всю округу."));
                    descriptions.Add(new MissionDescription(6, "Бывший военный городок после расформирования военной части  был превращён в хранилище химического и бактериологического оружия. Говорят здесь есть штаммы сибирской язвы. Более \"лакомым\" куском для террористов является только ядерное оружие. Задачу вы поняли..."));
                    descriptions.Add(new MissionDescription(7, "На этот раз террористы решили ударить по нашим \"глазам\" - атакован центр управления группировкой орбитальных спутников. Сами понимаете, что его потеря приведёт к ухудшению и без того сложной ситуации. Не дайте им этого сделать."));
                    descriptions.Add(new MissionDescription(8, "Атакован космодром. Целью атаки является новейший разведывательный спутник наших вооружённых сил. Все подразделения охраняющие космодром приведены в боевую готовность. Вам поручается командование обороной."));
                    descriptions.Add(new MissionDescription(9, "По последней информации, полученной нашими разведчиками, атаке должен подвергнуться центр разработки современных вооружений, скрытый в толще горы. противник имеет численное превосходство и использует тяжелую технику. Удачи Вам, командир..."));
                    descriptions.Add(new MissionDescription(10, "Суэцкий канал - мировая транспортная артерия. Мы предполагали, что рано или поздно она подвергнется атаке. Мы обнаружили большую группу военной техники движущейся к одному из шлюзов. Теперь мы знаем и место атаки. Действуйте..."));
                    descriptions.Add(new MissionDescription(11, "Самолет с генералом НАТО совершил вынужденную посадку в зоне действия бандитских вооруженных формирований. По стечению обстоятельст ваши подразделения действуют этом же регионе. Не дайте добраться до генерала."));
                    descriptions.Add(new MissionDescription(12, "Боевой самолет был подбит и совершил аварийную посадку в зоне контролируемой вашими подразделениями. Разведка докладывает о выдвижении в район падения боевых подразделений как минимум трех бандитских группировок. Задача: не дать им добраться до самолета."));
                    descriptions.Add(new MissionDescription(13, "Разведка докладывает: Руины древних храмов в ближайшее время подвергнутся атаке с целью полного уничтожения. Не допустите уничтожения руин."));
                    descriptions.Add(new MissionDescription(14, "Отряды противника при поддержке тяжелой техники двигаются в направлении военного комплекса с ядерным вооружением. Военному комплексу очень повезло, что вы командуете обороной."));
                    descriptions.Add(new MissionDescription(15, "Одним из источников финансирования преступной деятельности является переправка беженцев в более благополучные страны - конечно же за очень большие денеги. Нам стало известно о том что, будет предпринята попытка захватить морской порт. Удержите порт."));
                    descriptions.Add(new MissionDescription(16, "Местная ячейка международной терористической организации остро нуждается в финансировании. Решение этой проблемы они видят в захвате нефтяного месторождения. Недопустите этого..."));
                    descriptions.Add(new MissionDescription(17, "Разведка утверждает, что у местного крыла международной террористической организаии есть намерения захватить морскую нефтедобывающую платформу. Необходимо проверить эту информацию."));
                    descriptions.Add(new MissionDescription(18, "Внимание! Гидроэлектростанция подверглась атаке. Что повлечет за собой взрыв дамбы, думаю, сами догадываетесь. Приказываю: любой ценой недопустить ее захвата."));
                // Ends the Russian set; the English set mirrors it id for id.
                break;
                // A new GameLanguage value needs its own case with eighteen entries, otherwise the
                // list stays empty for it.
                case GameLanguage.Language.Eng:
                    infoTitle = "Mission";
                    btnTextPlay = "TO BATTLE";
                    // Ids are written explicitly rather than taken from the position, so
                    // reordering these lines keeps each id but breaks the n - 1 index match.
                    descriptions.Add(new MissionDescription(1, "A group of terrorists attacked a military base and seized large amounts of weapons and equipment. At the moment they are sent on a major highway in the metropolis, wreaking havoc and destruction. Stop them."));
                    descriptions.Add(new MissionDescription(2, "According to intelligence major gang is planning a campaign whose purpose is a violation of navigation in the region. Once your units are on their way."));
                    descriptions.Add(new MissionDescription(3, "To further sabotage the terrorists are trying to capture the submarine. They will come to our ports unnoticed. You understand - many governments are not happy with the same \"prospects\". Do not let the terrorists carry out their plan."));
                    descriptions.Add(new MissionDescription(4, "The fact that this missile base in service with missiles with nuclear warheads are no longer secret. And apparently, so here it is moving a large group of heavily armed men. They simply must be stopped at all costs - at stake is the lives of thousands (if not millions) of people."));
                    descriptions.Add(new MissionDescription(5, "On the far station is part of weapons and ammunition. Among the weapons there are promising developments. They must not fall into the hands of bandits. Capturing him, they plunged into chaos the whole district."));
                    descriptions.Add(new MissionDescription(6, "A former military town after the dissolution of the military unit was turned into a repository of chemical and bacteriological weapons. They say there are strains of anthrax. More \"tasty\" piece of terrorists is only nuclear weapons. The problem you realize ..."));
                    descriptions.Add(new MissionDescription(7, "At this time, the terrorists decided to strike at our \"eyes\" - attacked the control center grouping orbiting satellites. You understand that its loss will lead to a deterioration of an already difficult situation. Do not let them do that."));
                    descriptions.Add(new MissionDescription(8, "He attacked the spaceport. The aim of the attack is the latest reconnaissance satellite of our armed forces. All units guarding the spaceport put on alert. You entrusted the command of the defense."));
                    descriptions.Add(new MissionDescription(9, "According to the latest information received by our scouts, the attack should undergo development center of modern weapons, hidden deep in the mountains. opponent has superior numbers and uses heavy machinery. Good luck to you, commander ..."));
                    descriptions.Add(new MissionDescription(10, "Suez Canal - the world transport artery. We assumed that sooner or later it will be attacked. We found a large group of military equipment for moving one of the gateways. Now we know, and the place of attack. Proceed ..."));
                    descriptions.Add(new MissionDescription(11, "Plane with NATO General made an emergency landing in the zone of gang armed groups. By coincidence through circumstances your units are in the same region. Do not let the reach of the general."));
                    descriptions.Add(new MissionDescription(12, "Combat aircraft was shot down and crash-landed in the zone controlled by your units. Intelligence reports on the nomination in the impact area of combat troops at least three gangs. Problem: I do not give them access to the aircraft."));
                    descriptions.Add(new MissionDescription(13, "Scouting report: The ruins of the ancient temples in the near future be subjected to the attack with the purpose of total destruction. Do not let the destruction of the ruins."));
                    descriptions.Add(new MissionDescription(14, "Detachments of the enemy, with the support of heavy equipment moving in the direction of a military complex with nuclear weapons. Military complex are very fortunate that you are in command of the defense."));
                    descriptions.Add(new MissionDescription(15, "One of the sources of funding for criminal activity is the convey of refugees in the more prosperous countries - certainly for a lot of money. We have learned that it will attempt to capture the seaport. Hold port."));
                    descriptions.Add(new MissionDescription(16, "A local cell of the international terrorist organization in dire need of funding. The solution to this problem they see in the capture of the oil field. This is unacceptable ..."));
                    descriptions.Add(new MissionDescription(17, "Intelligence claims that the local wing of the international terrorist organization has the intention to capture the offshore oil platforms. It is necessary to verify this information."));
                    // Last entry. A new mission needs a line with the next id in both language
                    // branches so the two lists stay the same length.
                    descriptions.Add(new MissionDescription(18, "Attention! Hydroelectric power station under attack. That would entail the dam burst, I think, have guessed. I order it at any cost nedopustit capture."));
                break;
            }
        }
    }
}
