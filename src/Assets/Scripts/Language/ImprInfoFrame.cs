/*
 * Builds the display texts of an information panel for the current game language: five labels and
 * a list of 158 entries, each made from a running id, a title and an effect text. One shared
 * object is kept in a static field, created when the type is first used, and every constructor
 * call replaces it and fills itself at once through UpdateParam. UpdateParam puts in a fresh list,
 * then Initialize reads Game.GameLanguage.Instance.CurentLanguage and fills labels and list from
 * the matching branch. Calling UpdateParam again after the language changes is what refreshes the
 * texts; nothing else here writes the fields.
 */
namespace Language.MainMenu
{
    
    /// <summary>
    /// Holds only text and the setup code for it. Every field is public and writable, so other code
    /// can change a label. The next UpdateParam call overwrites all five labels for Rus or Eng and
    /// always rebuilds the list, so such changes last only until then.
    /// </summary>
    public class ImprInfoFrame
    {
        /// <summary>
        /// Null until UpdateParam first runs; because the constructor calls UpdateParam, every
        /// constructed object has a list. Ids are appended from 1 to 158 in ascending order, so the
        /// entry with id n sits at index n - 1: id 1 at index 0, id 30 at index 29, id 158 at index
        /// 157. A language with no case in Initialize leaves the list empty, with Count 0, so code
        /// indexing into it must check Count first.
        /// </summary>
        public System.Collections.Generic.List<ImprParam> parameters;

        /// <summary>
        /// Price label, set to "Стоимость:" or "Cost:" in Initialize. Both end with a colon so a
        /// value written after it reads as label and value. It stays empty only if no call has yet
        /// matched Rus or Eng.
        /// </summary>
        public string cost = string.Empty;
        /// <summary>
        /// Second label, set to "Требуется:" or "Required:", with the same colon ending as cost.
        /// </summary>
        public string required = string.Empty;
        /// <summary>
        /// Caption set to "ИССЛЕДОВАТЬ" or "RESEARCH". Initialize stores both captions and chooses
        /// neither; choosing between btn and btnFinished is up to the code that reads them.
        /// </summary>
        public string btn = string.Empty;
        /// <summary>
        /// Caption set to "ЗАВЕРШЕНО" or "COMPLETED", upper case like btn in both languages.
        /// </summary>
        public string btnFinished = string.Empty;
        /// <summary>
        /// Both language values end in a trailing space, so text appended directly after it stays
        /// separated: "Completed mission " plus "3" gives "Completed mission 3". It is also exposed
        /// through RequiretInfo.
        /// </summary>
        public string requiredInfo = string.Empty;

        /// <summary>
        /// The field initializer runs the constructor when the type is first used, so that first
        /// use already calls UpdateParam and reads Game.GameLanguage.Instance. If that read throws,
        /// C# reports the failure as a TypeInitializationException on use of ImprInfoFrame, not at
        /// the line that caused it.
        /// </summary>
        private static ImprInfoFrame _instance = new ImprInfoFrame();
        /// <summary>
        /// Returns whatever object was constructed last, because the constructor overwrites
        /// _instance. Creating another ImprInfoFrame with new changes what every caller gets from
        /// Instance, and the earlier object can then be reached only through references kept
        /// elsewhere.
        /// </summary>
        public static ImprInfoFrame Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Public, so it can be called any number of times. Each call makes the new object the
        /// shared one and loads the texts for the language current at that moment.
        /// </summary>
        public ImprInfoFrame()
        {
            // Runs before UpdateParam, so Instance already returns this object while its list is
            // still being filled.
            _instance = this;
            // Without this call parameters would stay null and every label would stay an empty
            // string.
            UpdateParam();
        }

        /// <summary>
        /// Only appends to parameters and never clears it, so it relies on UpdateParam having just
        /// assigned an empty list. Run twice on the same list, it would hold 316 entries with every
        /// id twice and the id to index rule would fail. It is private and called only from
        /// UpdateParam. The two branches add the same ids in the same order and differ only in the
        /// language of their strings.
        /// </summary>
        private void Initialize()
        {
            // Only Rus and Eng have a case and there is no default. For any other value the five
            // labels keep whatever they held before, empty on a fresh object, and the new list
            // stays empty.
            switch(Game.GameLanguage.Instance.CurentLanguage)
            {
                // Sets the five labels, then adds 158 entries in eight runs separated by blank
                // lines: ids 1-19, 20-40, 41-59, 60-76, 77-94, 95-110, 111-129 and 130-158. Each
                // run opens with an entry whose effect text is "все параметры +5%", at ids 1, 20,
                // 41, 60, 77, 95, 111 and 130.
                case Game.GameLanguage.Language.Rus:
                    cost = "Стоимость:";
                    required = "Требуется:";
                    btn = "ИССЛЕДОВАТЬ";
                    btnFinished = "ЗАВЕРШЕНО";
                    requiredInfo = "Завершена миссия ";

                    // First run, 19 entries: weapons, ammunition belts, sights, body armour,
                    // health, price and damage texts. Every call in both branches passes 0 as the
                    // fourth argument. As an example, index 2 holds id 3, "АК-101", with
                    // "скорострельность +10%". The percentages sit only inside the strings, and
                    // nothing in this class reads or applies them.
                    parameters.Add(new ImprParam(1, "Боевой дух", "все параметры +5%", 0));
                    parameters.Add(new ImprParam(2, "Синяя изолента", "время перезарядки -30%", 0));
                    parameters.Add(new ImprParam(3, "АК-101", "скорострельность +10%", 0));
                    parameters.Add(new ImprParam(4, "РПК", "скорострельность +15%", 0));
                    parameters.Add(new ImprParam(5, "ПКМ", "скорострельность +20%", 0));
                    parameters.Add(new ImprParam(6, "Лента на 100 патронов", "боезапас 100 патронов", 0));
                    parameters.Add(new ImprParam(7, "Лента на 250 патронов", "боезапас 250 патронов", 0));
                    parameters.Add(new ImprParam(8, "Прицельная планка", "дальность стрельбы +5%", 0));
                    parameters.Add(new ImprParam(9, "Коллиматорный прицел", "дальность стрельбы +10%", 0));
                    parameters.Add(new ImprParam(10, "Оптический прицел", "дальность стрельбы +15%", 0));
                    parameters.Add(new ImprParam(11, "Бронежилет II класса", "броня +15%", 0));
                    parameters.Add(new ImprParam(12, "Бронежилет III класса", "броня +35%", 0));
                    parameters.Add(new ImprParam(13, "Бронежилет IV класса", "броня +70%", 0));
                    parameters.Add(new ImprParam(14, "Утренняя зарядка", "здоровье +10%", 0));
                    parameters.Add(new ImprParam(15, "Физподготовка", "здоровье +15%", 0));
                    parameters.Add(new ImprParam(16, "Марш-броски", "здоровье +50%", 0));
                    parameters.Add(new ImprParam(17, "Народное ополчение", "стоимость покупки -20%", 0));
                    parameters.Add(new ImprParam(18, "Утяжеленный сердечник", "урон +15%", 0));
                    parameters.Add(new ImprParam(19, "Вольфрамовый сердечник", "урон +30%", 0));

                    // Second run, 21 entries. Ids 30 and 31 announce a new unit, and their buy
                    // price appears only inside the text, since the constructor is given no
                    // separate number for it.
                    parameters.Add(new ImprParam(20, "Боевой дух", "все параметры +5%", 0));
                    parameters.Add(new ImprParam(21, "Синяя изолента", "скорость перезарядки -30%", 0));
                    parameters.Add(new ImprParam(22, "АК - 101", "скорострельность +10%", 0));
                    parameters.Add(new ImprParam(23, "РПК", "скорострельность +15%", 0));
                    parameters.Add(new ImprParam(24, "ПКМ", "скорострельность +20%", 0));
                    parameters.Add(new ImprParam(25, "Лента на 100 патронов", "боезапас 100 патронов", 0));
                    parameters.Add(new ImprParam(26, "Лента на 250 патронов", "боезапас 250 патронов", 0));
                    parameters.Add(new ImprParam(27, "Прицельная планка", "дальность стрельбы +5%", 0));
                    parameters.Add(new ImprParam(28, "Коллиматорный прицел", "дальность стрельбы +10%", 0));
                    parameters.Add(new ImprParam(29, "Оптический прицел", "дальность стрельбы +15%", 0));
                    parameters.Add(new ImprParam(30, "Снайпер", "появляется снайпер, цена покупки 750", 0));
                    parameters.Add(new ImprParam(31, "Гранатомётчик", "появляется гранатомётчик, цена покупки 1200", 0));
                    parameters.Add(new ImprParam(32, "Народное ополчение", "стоимость постройки -20%", 0));
                    parameters.Add(new ImprParam(33, "Бронежилет III класса", "броня +50%", 0));
                    parameters.Add(new ImprParam(34, "Бронежилет IV класса", "броня +75%", 0));
                    parameters.Add(new ImprParam(35, "Бетонные блоки", "броня +100%", 0));
                    parameters.Add(new ImprParam(36, "Утренняя зарядка", "здоровье +10%", 0));
                    parameters.Add(new ImprParam(37, "Физподготовка", "здоровье +25%", 0));
                    parameters.Add(new ImprParam(38, "Марш-броски", "здоровье +50%", 0));
                    parameters.Add(new ImprParam(39, "Утяжелённый сердечник", "урон +15%", 0));
                    parameters.Add(new ImprParam(40, "Вольфрамовый сердечник", "урон +30%", 0));

                    // Third run, 19 entries. It opens with "Укрытие" instead of "Боевой дух", and
                    // its armour and health titles differ from the first two runs while the effect
                    // texts follow the same pattern.
                    parameters.Add(new ImprParam(41, "Укрытие", "все параметры +5%", 0));
                    parameters.Add(new ImprParam(42, "Синяя изолента", "скорость перезарядки -30%", 0));
                    parameters.Add(new ImprParam(43, "АК - 101", "скорострельность +10%", 0));
                    parameters.Add(new ImprParam(44, "РПК", "скорострельность +15%", 0));
                    parameters.Add(new ImprParam(45, "ПКМ", "скорострельность +20%", 0));
                    parameters.Add(new ImprParam(46, "Лента на 100 патронов", "боезапас 100 патронов", 0));
                    parameters.Add(new ImprParam(47, "Лента на 250 патронов", "боезапас 250 патронов", 0));
                    parameters.Add(new ImprParam(48, "Прицельная планка", "дальность стрельбы +5%", 0));
                    parameters.Add(new ImprParam(49, "Коллиматорный прицел", "дальность стрельбы +10%", 0));
                    parameters.Add(new ImprParam(50, "Оптический прицел", "дальность стрельбы +15%", 0));
                    parameters.Add(new ImprParam(51, "Народное ополчение", "стоимость покупки -20%", 0));
                    parameters.Add(new ImprParam(52, "Стальная броня", "броня +50%", 0));
                    parameters.Add(new ImprParam(53, "Керамическая броня", "броня + 100%", 0));
                    parameters.Add(new ImprParam(54, "Комбинированная броня", "броня +200%", 0));
                    parameters.Add(new ImprParam(55, "Перевязочные бинты", "здоровье +10%", 0));
                    parameters.Add(new ImprParam(56, "Аптечка первой помощи", "здоровье +25%", 0));
                    parameters.Add(new ImprParam(57, "Реанимационный комплекты", "здоровье +50%", 0));
                    parameters.Add(new ImprParam(58, "Утяжелённый сердечник", "урон +15%", 0));
                    parameters.Add(new ImprParam(59, "Вольфрамовый сердечник", "урон +30%", 0));

                    // Fourth run, 17 entries. Id 63 holds two effects, a damage rise and a rate
                    // drop, joined by a comma in one string, so any code that splits effects has
                    // to handle more than one per text.
                    parameters.Add(new ImprParam(60, "Умелый экипаж", "все параметры +5%", 0));
                    parameters.Add(new ImprParam(61, "Автомат заряжания", "время перезарядки -30%", 0));
                    parameters.Add(new ImprParam(62, "Улучшенный КПВТ", "скорострельность +15%", 0));
                    parameters.Add(new ImprParam(63, "Мелкокалиберная пушка 2А42", "урон +50%, скорострельность -30%", 0));
                    parameters.Add(new ImprParam(64, "Лента на 700 патронов", "боезапас 700 патронов", 0));
                    parameters.Add(new ImprParam(65, "Лента на 1000 патронов", "боезапас 1000 патронов", 0));
                    parameters.Add(new ImprParam(66, "Улучшенный прицел", "дальность стрельбы +10%", 0));
                    parameters.Add(new ImprParam(67, "Экспериментальный прицел", "дальность стрельбы +20%", 0));
                    parameters.Add(new ImprParam(68, "Трофейные запасные части", "стоимость покупки -20%", 0));
                    parameters.Add(new ImprParam(69, "Усиленная броня", "броня +10%", 0));
                    parameters.Add(new ImprParam(70, "Отставленная броня", "броня +15%", 0));
                    parameters.Add(new ImprParam(71, "Комбинированная броня", "броня +25%", 0));
                    parameters.Add(new ImprParam(72, "Перевязочные бинты", "здоровье +25%", 0));
                    parameters.Add(new ImprParam(73, "Аптечка первой помощи", "здоровье +50%", 0));
                    parameters.Add(new ImprParam(74, "Реанимационный комплект", "здоровье +100%", 0));
                    parameters.Add(new ImprParam(75, "Утяжелённый сердечник", "урон +15%", 0));
                    parameters.Add(new ImprParam(76, "Вольфрамовый сердечник", "урон +30%", 0));

                    // Fifth run, 18 entries. The title of id 81 uses \" escapes, so the stored
                    // text contains literal quote marks around the system name.
                    parameters.Add(new ImprParam(77, "Умелый экипаж", "все параметры +5%", 0));
                    parameters.Add(new ImprParam(78, "Автомат заряжания", "время перезарядки -30%", 0));
                    parameters.Add(new ImprParam(79, "Улучшенный КПВТ", "скорострельность +15%", 0));
                    parameters.Add(new ImprParam(80, "Мелкокалиберная пушка 2А42", "урон +50%, скорострельность -30%", 0));
                    parameters.Add(new ImprParam(81, "ПТРК \"Конкурс М\"", "устанавливается противотанковый ракетный комплекс \"Конкурс М\", цена покупки +20%", 0));
                    parameters.Add(new ImprParam(82, "Лента на 700 патронов", "боезапас 700 патронов", 0));
                    parameters.Add(new ImprParam(83, "Лента на 1000 патронов", "боезапас 1000 патронов", 0));
                    parameters.Add(new ImprParam(84, "Улучшенный прицел", "дальность стрельбы +10%", 0));
                    parameters.Add(new ImprParam(85, "Экспериментальный прицел", "дальность стрельбы +20%", 0));
                    parameters.Add(new ImprParam(86, "Трофейные запасные части", "стоимость покупки -20%", 0));
                    parameters.Add(new ImprParam(87, "Усиленная броня", "броня +10%", 0));
                    parameters.Add(new ImprParam(88, "Отставленная броня", "броня +15%", 0));
                    parameters.Add(new ImprParam(89, "Комбинированная броня", "броня +35%", 0));
                    parameters.Add(new ImprParam(90, "Китайские гаечные ключи", "здоровье +25%", 0));
                    parameters.Add(new ImprParam(91, "Стандартный набор инструментов", "здоровье +50%", 0));
                    parameters.Add(new ImprParam(92, "Профессиональный набор инструментов", "здоровье +120%", 0));
                    parameters.Add(new ImprParam(93, "Утяжелённый сердечник", "урон +15%", 0));
                    parameters.Add(new ImprParam(94, "Вольфрамовый сердечник", "урон +30%", 0));

                    // Sixth run, 16 entries, the shortest. It has no ammunition belt entries and
                    // two reload entries in place of one.
                    parameters.Add(new ImprParam(95, "Умелый экипаж", "все параметры +5%", 0));
                    parameters.Add(new ImprParam(96, "Автомат заряжания", "время перезарядки -10%", 0));
                    parameters.Add(new ImprParam(97, "Улучшенный автомат заряжания", "время перезарядки -20%", 0));
                    parameters.Add(new ImprParam(98, "Улучшенный прицел", "дальность стрельбы +10%", 0));
                    parameters.Add(new ImprParam(99, "Экспериментальный прицел", "дальность стрельбы +20%", 0));
                    parameters.Add(new ImprParam(100, "Трофейные запасные части", "стоимость покупки -20%", 0));
                    parameters.Add(new ImprParam(101, "Перфорированная броня", "броня +10%", 0));
                    parameters.Add(new ImprParam(102, "Динамическая броня", "броня +20%", 0));
                    parameters.Add(new ImprParam(103, "Отставленная броня", "броня +25%", 0));
                    parameters.Add(new ImprParam(104, "Керамическая броня", "броня +35%", 0));
                    parameters.Add(new ImprParam(105, "Комбинированная броня", "броня +45%", 0));
                    parameters.Add(new ImprParam(106, "Китайские гаечные ключи", "здоровье +25%", 0));
                    parameters.Add(new ImprParam(107, "Стандартный набор инструментов", "здоровье +50%", 0));
                    parameters.Add(new ImprParam(108, "Профессиональный набор инструментов", "здоровье +100%", 0));
                    parameters.Add(new ImprParam(109, "Утяжелённый сердечник", "урон +15%", 0));
                    parameters.Add(new ImprParam(110, "Экспериментальные боеприпасы", "урон +30%", 0));

                    // Seventh run, 19 entries. It ends with ids 127 to 129, whose texts add a
                    // mounted machine gun and then raise that gun's damage.
                    parameters.Add(new ImprParam(111, "Умелый экипаж", "все параметры +5%", 0));
                    parameters.Add(new ImprParam(112, "Автомат заряжания", "время перезарядки -15%", 0));
                    parameters.Add(new ImprParam(113, "Улучшенный автомат заряжания", "время перезарядки -30%", 0));
                    parameters.Add(new ImprParam(114, "Улучшенный прицел", "дальность стрельбы +10%", 0));
                    parameters.Add(new ImprParam(115, "Экспериментальный прицел", "дальность стрельбы +20%", 0));
                    parameters.Add(new ImprParam(116, "Трофейные запасные части", "стоимость покупки -20%", 0));
                    parameters.Add(new ImprParam(117, "Перфорированная броня", "броня +10%", 0));
                    parameters.Add(new ImprParam(118, "Динамическая броня", "броня +20%", 0));
                    parameters.Add(new ImprParam(119, "Отставленная броня", "броня +25%", 0));
                    parameters.Add(new ImprParam(120, "Керамическая броня", "броня +35%", 0));
                    parameters.Add(new ImprParam(121, "Комбинированная броня", "броня +55%", 0));
                    parameters.Add(new ImprParam(122, "Китайские гаечные ключи", "здоровье +25%", 0));
                    parameters.Add(new ImprParam(123, "Стандартный набор инструментов", "здоровье +50%", 0));
                    parameters.Add(new ImprParam(124, "Профессиональный набор инструментов", "здоровье +120%", 0));
                    parameters.Add(new ImprParam(125, "Утяжелённый сердечник", "урон +15%", 0));
                    parameters.Add(new ImprParam(126, "Экспериментальные боеприпасы", "урон +30%", 0));
                    parameters.Add(new ImprParam(127, "КПВТМ", "на башню устанавливается пулемёт", 0));
                    parameters.Add(new ImprParam(128, "Утяжелённый сердечник", "урон пулемёта +15%", 0));
                    parameters.Add(new ImprParam(129, "Вольфрамовый сердечник", "урон пулемёта +25%", 0));

                    // Last run, 29 entries, the longest. Besides reload, range, price, armour and
                    // health, it has texts for starting money (145-149), structure armour
                    // (150-154) and, as id 158, calling a helicopter. Ids 132 and 148 use \"
                    // escapes to put quote marks in the title.
                    parameters.Add(new ImprParam(130, "Умелый экипаж", "все параметры +5%", 0));
                    parameters.Add(new ImprParam(131, "Постоянные тренировки", "время перезарядки -10%", 0));
                    parameters.Add(new ImprParam(132, "\"Боевое братство\"", "время перезарядки -20%", 0));
                    parameters.Add(new ImprParam(133, "Спутниковая разведка", "дальность стрельбы +10%", 0));
                    parameters.Add(new ImprParam(134, "Расчет траектории", "дальность стрельбы +15%", 0));
                    parameters.Add(new ImprParam(135, "Суперинтендант", "стоимость покупки -20%", 0));
                    parameters.Add(new ImprParam(136, "Перфорированная броня", "броня +10%", 0));
                    parameters.Add(new ImprParam(137, "Динамическая броня", "броня +20%", 0));
                    parameters.Add(new ImprParam(138, "Отставленная броня", "броня +25%", 0));
                    parameters.Add(new ImprParam(139, "Керамическая броня", "броня +35%", 0));
                    parameters.Add(new ImprParam(140, "Комбинированная броня", "броня +45%", 0));
                    parameters.Add(new ImprParam(141, "Китайские гаечные ключи", "здоровье +25%", 0));
                    parameters.Add(new ImprParam(142, "Стандартный набор инструментов", "здоровье +50%", 0));
                    parameters.Add(new ImprParam(143, "Профессиональный набор инструментов", "здоровье +100%", 0));
                    parameters.Add(new ImprParam(144, "Гвардия", "здоровье, броня КП и деньги на начало уровня +5%", 0));
                    parameters.Add(new ImprParam(145, "Местный бюджет", "деньги на начало уровня +10%", 0));
                    parameters.Add(new ImprParam(146, "Территориальный бюджет", "деньги на начало уровня +20%", 0));
                    parameters.Add(new ImprParam(147, "Программа перевооружения", "деньги на начало уровня +30%", 0));
                    parameters.Add(new ImprParam(148, "\"Связи\" в министерстве финансов", "деньги на начало уровня +40%", 0));
                    parameters.Add(new ImprParam(149, "Лоббирование интересов военной компании", "деньги на начало уровня +50%", 0));
                    parameters.Add(new ImprParam(150, "Усиление конструкций", "броня +10%", 0));
                    parameters.Add(new ImprParam(151, "Продвинутое усиление конструкций", "броня +20%", 0));
                    parameters.Add(new ImprParam(152, "Бомбоубежище", "броня +25%", 0));
                    parameters.Add(new ImprParam(153, "Бункер", "броня +35%", 0));
                    parameters.Add(new ImprParam(154, "Усиленный бункер", "броня +45%", 0));
                    parameters.Add(new ImprParam(155, "Набор первой помощи", "здоровье +25%", 0));
                    parameters.Add(new ImprParam(156, "Скорая помощь", "здоровье +50%", 0));
                    parameters.Add(new ImprParam(157, "Реанимобиль", "здоровье +100%", 0));
                    parameters.Add(new ImprParam(158, "Воздушная поддержка", "возможность вызвать штурмовой вертолет для подавления сил противника", 0));
                    // Ends the Rus branch. C# does not let a non-empty case fall through, so this
                    // break is required.
                    break;

                // Adds the same 158 ids in the same order with English texts, so id n sits at
                // index n - 1 in either language. An index or id remembered before UpdateParam
                // switches language still points to the entry with the same id afterwards.
                case Game.GameLanguage.Language.Eng:
                    // Like the Russian value, it ends in a colon.
                    cost = "Cost:";
                    required = "Required:";
                    btn = "RESEARCH";
                    btnFinished = "COMPLETED";
                    // Keeps the trailing space, as the Russian value does, so appended text stays
                    // separated.
                    requiredInfo = "Completed mission ";

                    // First English run, ids 1-19, in the same order as the Russian run.
                    parameters.Add(new ImprParam(1, "Fighting spirit", "attributes + 5%", 0));
                    parameters.Add(new ImprParam(2, "Blue electrical tape", "recharge time -30%", 0));
                    parameters.Add(new ImprParam(3, "АК-101", "rate +10%", 0));
                    parameters.Add(new ImprParam(4, "Kalashnikov machine gun", "rate +15%", 0));
                    parameters.Add(new ImprParam(5, "Kalashnikov modernized machine gun", "rate +20%", 0));
                    parameters.Add(new ImprParam(6, "Tape cartridges 100", "100 rounds of ammunition", 0));
                    parameters.Add(new ImprParam(7, "Tape cartridges 250", "250 rounds of ammunition", 0));
                    parameters.Add(new ImprParam(8, "Rib", "firing range +5%", 0));
                    parameters.Add(new ImprParam(9, "Reflex sight", "firing range +10%", 0));
                    parameters.Add(new ImprParam(10, "Optical sight", "firing range +15%", 0));
                    parameters.Add(new ImprParam(11, "Body armor class II", "armor +15%", 0));
                    parameters.Add(new ImprParam(12, "Body armor class III", "armor +35%", 0));
                    parameters.Add(new ImprParam(13, "Body armor class IV", "armor +70%", 0));
                    parameters.Add(new ImprParam(14, "Morning exercises", "health +10%", 0));
                    parameters.Add(new ImprParam(15, "Physical training", "health +25%", 0));
                    parameters.Add(new ImprParam(16, "Forced march", "health +50%", 0));
                    parameters.Add(new ImprParam(17, "Civil uprising", "purchase price -20%", 0));
                    parameters.Add(new ImprParam(18, "Weighted core", "damage +15%", 0));
                    parameters.Add(new ImprParam(19, "Tungsten core", "damage +30%", 0));

                    // Second English run, ids 20-40. Ids 30 and 31 again carry their price only
                    // inside the text.
                    parameters.Add(new ImprParam(20, "Fighting spirit", "attributes + 5%", 0));
                    parameters.Add(new ImprParam(21, "Blue electrical tape", "recharge time -30%", 0));
                    parameters.Add(new ImprParam(22, "АК-101", "rate +10%", 0));
                    parameters.Add(new ImprParam(23, "Kalashnikov machine gun", "rate +15%", 0));
                    parameters.Add(new ImprParam(24, "Kalashnikov modernized machine gun", "rate +20%", 0));
                    parameters.Add(new ImprParam(25, "Tape cartridges 100", "100 rounds of ammunition", 0));
                    parameters.Add(new ImprParam(26, "Tape cartridges 250", "250 rounds of ammunition", 0));
                    parameters.Add(new ImprParam(27, "Rib", "firing range +5%", 0));
                    parameters.Add(new ImprParam(28, "Reflex sight", "firing range +10%", 0));
                    parameters.Add(new ImprParam(29, "Optical sight", "firing range +15%", 0));
                    parameters.Add(new ImprParam(30, "Sniper", "there is a sniper, the purchase price of 750", 0));
                    parameters.Add(new ImprParam(31, "Grenade launcher", "appears grenade launcher, the purchase price in 1200", 0));
                    parameters.Add(new ImprParam(32, "Civil uprising", "purchase price -20%", 0));
                    parameters.Add(new ImprParam(33, "Body armor class III", "armor +50%", 0));
                    parameters.Add(new ImprParam(34, "Body armor class IV", "armor +75%", 0));
                    parameters.Add(new ImprParam(35, "Concrete blocks", "armor +100%", 0));
                    parameters.Add(new ImprParam(36, "Morning exercises", "health +10%", 0));
                    parameters.Add(new ImprParam(37, "Physical training", "health +25%", 0));
                    parameters.Add(new ImprParam(38, "Forced march", "health +50%", 0));
                    parameters.Add(new ImprParam(39, "Weighted core", "damage +15%", 0));
                    parameters.Add(new ImprParam(40, "Tungsten core", "damage +30%", 0));

                    // Third English run, ids 41-59, opening with "Hideout".
                    parameters.Add(new ImprParam(41, "Hideout", "attributes +5%", 0));
                    parameters.Add(new ImprParam(42, "Blue electrical tape", "recharge time -30%", 0));
                    parameters.Add(new ImprParam(43, "АК-101", "rate +10%", 0));
                    parameters.Add(new ImprParam(44, "Kalashnikov machine gun", "rate +15%", 0));
                    parameters.Add(new ImprParam(45, "Kalashnikov modernized machine gun", "rate +20%", 0));
                    parameters.Add(new ImprParam(46, "Tape cartridges 100", "100 rounds of ammunition", 0));
                    parameters.Add(new ImprParam(47, "Tape cartridges 250", "250 rounds of ammunition", 0));
                    parameters.Add(new ImprParam(48, "Rib", "firing range +5%", 0));
                    parameters.Add(new ImprParam(49, "Reflex sight", "firing range +10%", 0));
                    parameters.Add(new ImprParam(50, "Optical sight", "firing range +15%", 0));
                    parameters.Add(new ImprParam(51, "Civil uprising", "purchase price -20%", 0));
                    parameters.Add(new ImprParam(52, "Steel armor", "armor +50%", 0));
                    parameters.Add(new ImprParam(53, "Ceramic armor", "armor + 100%", 0));
                    parameters.Add(new ImprParam(54, "Composite armor", "armor +200%", 0));
                    parameters.Add(new ImprParam(55, "Dressing bandages", "health +10%", 0));
                    parameters.Add(new ImprParam(56, "First aid kit", "health +25%", 0));
                    parameters.Add(new ImprParam(57, "Resuscitation kit", "health +50%", 0));
                    parameters.Add(new ImprParam(58, "Weighted core", "damage +15%", 0));
                    parameters.Add(new ImprParam(59, "Tungsten core", "damage +30%", 0));

                    // Fourth English run, ids 60-76. Id 63 again holds two comma-joined effects in
                    // one string.
                    parameters.Add(new ImprParam(60, "A skilled crew", "attributes +5%", 0));
                    parameters.Add(new ImprParam(61, "Automatic loader", "recharge time -30%", 0));
                    parameters.Add(new ImprParam(62, "Superior Vladimirov heavy machine gun", "rate +15%", 0));
                    parameters.Add(new ImprParam(63, "Small-caliber gun 2A42", "damage +50%, rate -30%", 0));
                    parameters.Add(new ImprParam(64, "Tape cartridges 700", "700 rounds of ammunition", 0));
                    parameters.Add(new ImprParam(65, "Tape cartridges 1000", "1000 rounds of ammunition", 0));
                    parameters.Add(new ImprParam(66, "Superior sight", "firing range +10%", 0));
                    parameters.Add(new ImprParam(67, "Pilot sight", "firing range +20%", 0));
                    parameters.Add(new ImprParam(68, "Trophy spare parts", "purchase price -20%", 0));
                    parameters.Add(new ImprParam(69, "Heavy armor", "armor +10%", 0));
                    parameters.Add(new ImprParam(70, "Lag armor", "armor +15%", 0));
                    parameters.Add(new ImprParam(71, "Composite armor", "armor +25%", 0));
                    parameters.Add(new ImprParam(72, "Dressing bandages", "health +25%", 0));
                    parameters.Add(new ImprParam(73, "First aid kit", "health +50%", 0));
                    parameters.Add(new ImprParam(74, "Resuscitation kit", "health +100%", 0));
                    parameters.Add(new ImprParam(75, "Weighted core", "damage +15%", 0));
                    parameters.Add(new ImprParam(76, "Tungsten core", "damage +30%", 0));

                    // Fifth English run, ids 77-94, with id 81 as the one entry adding a missile
                    // system.
                    parameters.Add(new ImprParam(77, "A skilled crew", "attributes +5%", 0));
                    parameters.Add(new ImprParam(78, "Automatic loader", "recharge time -30%", 0));
                    parameters.Add(new ImprParam(79, "Superior Vladimirov heavy machine gun", "rate +15%", 0));
                    parameters.Add(new ImprParam(80, "Small-caliber gun 2A42", "damage +50%, rate -30%", 0));
                    parameters.Add(new ImprParam(81, "Antitank missile system", "installed anti-missile system, the purchase price +20%", 0));
                    parameters.Add(new ImprParam(82, "Tape cartridges 700", "700 rounds of ammunition", 0));
                    parameters.Add(new ImprParam(83, "Tape cartridges 1000", "1000 rounds of ammunition", 0));
                    parameters.Add(new ImprParam(84, "Superior sight", "firing range +10%", 0));
                    parameters.Add(new ImprParam(85, "Pilot sight", "firing range +20%", 0));
                    parameters.Add(new ImprParam(86, "Trophy spare parts", "purchase price -20%", 0));
                    parameters.Add(new ImprParam(87, "Heavy armor", "armor +10%", 0));
                    parameters.Add(new ImprParam(88, "Lag armor", "armor +15%", 0));
                    parameters.Add(new ImprParam(89, "Composite armor", "armor +25%", 0));
                    parameters.Add(new ImprParam(90, "Chinese wrenches", "health +25%", 0));
                    parameters.Add(new ImprParam(91, "Standard toolkit", "health +50%", 0));
                    parameters.Add(new ImprParam(92, "Professional tool kit", "health +100%", 0));
                    parameters.Add(new ImprParam(93, "Weighted core", "damage +15%", 0));
                    parameters.Add(new ImprParam(94, "Tungsten core", "damage +30%", 0));

                    // Sixth English run, ids 95-110, 16 entries, as in Russian.
                    parameters.Add(new ImprParam(95, "A skilled crew", "attributes +5%", 0));
                    parameters.Add(new ImprParam(96, "Automatic loader", "recharge time -10%", 0));
                    parameters.Add(new ImprParam(97, "Superior automatic loader", "recharge tim -20%", 0));
                    parameters.Add(new ImprParam(98, "Superior sight", "firing range +10%", 0));
                    parameters.Add(new ImprParam(99, "Pilot sight", "firing range +20%", 0));
                    parameters.Add(new ImprParam(100, "Trophy spare parts", "purchase price -20%", 0));
                    parameters.Add(new ImprParam(101, "Perforated armor", "armor +10%", 0));
                    parameters.Add(new ImprParam(102, "Dynamic armor", "armor +20%", 0));
                    parameters.Add(new ImprParam(103, "Lag armor", "armor +25%", 0));
                    parameters.Add(new ImprParam(104, "Ceramic armor", "armor +35%", 0));
                    parameters.Add(new ImprParam(105, "Composite armor", "armor +45%", 0));
                    parameters.Add(new ImprParam(106, "Chinese wrenches", "health +25%", 0));
                    parameters.Add(new ImprParam(107, "Standard toolkit", "health +50%", 0));
                    parameters.Add(new ImprParam(108, "Professional tool kit", "health +100%", 0));
                    parameters.Add(new ImprParam(109, "Weighted core", "damage +15%", 0));
                    parameters.Add(new ImprParam(110, "Experimental ammunition", "damage +30%", 0));

                    // Seventh English run, ids 111-129, ending with the three machine-gun entries.
                    parameters.Add(new ImprParam(111, "A skilled crew", "attributes +5%", 0));
                    parameters.Add(new ImprParam(112, "Automatic loader", "recharge time -15%", 0));
                    parameters.Add(new ImprParam(113, "Superior automatic loader", "recharge time -30%", 0));
                    parameters.Add(new ImprParam(114, "Superior sight", "firing range +10%", 0));
                    parameters.Add(new ImprParam(115, "Pilot sight", "firing range +20%", 0));
                    parameters.Add(new ImprParam(116, "Trophy spare parts", "purchase price -20%", 0));
                    parameters.Add(new ImprParam(117, "Perforated armor", "armor +10%", 0));
                    parameters.Add(new ImprParam(118, "Dynamic armor", "armor +20%", 0));
                    parameters.Add(new ImprParam(119, "Lag armor", "armor +25%", 0));
                    parameters.Add(new ImprParam(120, "Ceramic armor", "armor +35%", 0));
                    parameters.Add(new ImprParam(121, "Composite armor", "armor +45%", 0));
                    parameters.Add(new ImprParam(122, "Chinese wrenches", "health +25%", 0));
                    parameters.Add(new ImprParam(123, "Standard toolkit", "health +50%", 0));
                    parameters.Add(new ImprParam(124, "Professional tool kit", "health +100%", 0));
                    parameters.Add(new ImprParam(125, "Weighted core", "damage +15%", 0));
                    parameters.Add(new ImprParam(126, "Experimental ammunition", "damage +30%", 0));
                    parameters.Add(new ImprParam(127, "Superior Vladimirov heavy machine gun", "the tower mounted machine gun", 0));
                    parameters.Add(new ImprParam(128, "Weighted core bullets", "damage from gun +15%", 0));
                    parameters.Add(new ImprParam(129, "Tungsten core bullets", "damage from gun +25%", 0));

                    // Last English run, ids 130-158, ending with id 158, the helicopter entry, so
                    // both lists end at the same id.
                    parameters.Add(new ImprParam(130, "A skilled crew", "attributes + 5 % ", 0));
                    parameters.Add(new ImprParam(131, "Ongoing training", "recharge time -10%", 0));
                    parameters.Add(new ImprParam(132, "The Brotherhood of War", "recharge time -20%", 0));
                    parameters.Add(new ImprParam(133, "Satellite intelligence", "firing range +10%", 0));
                    parameters.Add(new ImprParam(134, "Calculating the trajectory", "firing range +15%", 0));
                    parameters.Add(new ImprParam(135, "Superintendent", "purchase price -20%", 0));
                    parameters.Add(new ImprParam(136, "Perforated armor", "armor +10%", 0));
                    parameters.Add(new ImprParam(137, "Dynamic armor", "armor +20%", 0));
                    parameters.Add(new ImprParam(138, "Lag armor", "armor +25%", 0));
                    parameters.Add(new ImprParam(139, "Ceramic armor", "armor +35%", 0));
                    parameters.Add(new ImprParam(140, "Composite armor", "armor +45%", 0));
                    parameters.Add(new ImprParam(141, "Chinese wrenches", "health +25%", 0));
                    parameters.Add(new ImprParam(142, "Standard toolkit", "health +50%", 0));
                    parameters.Add(new ImprParam(143, "Professional tool kit", "health +100%", 0));
                    parameters.Add(new ImprParam(144, "The Guard", "health, armor and money to command post at the beginning of the level +5%", 0));
                    parameters.Add(new ImprParam(145, "The local budget", "the money at the beginning of the level +10%", 0));
                    parameters.Add(new ImprParam(146, "Regional budget", "the money at the beginning of the level +20%", 0));
                    parameters.Add(new ImprParam(147, "Аrmament program", "the money at the beginning of the level +30%", 0));
                    parameters.Add(new ImprParam(148, "Шts people in the Ministry of Finance", "the money at the beginning of the level +40%", 0));
                    parameters.Add(new ImprParam(149, "Lobbying interests of the military campaign", "the money at the beginning of the level +50%", 0));
                    parameters.Add(new ImprParam(150, "Strengthening of structures", "armor +10%", 0));
                    parameters.Add(new ImprParam(151, "Advanced strengthening of structures", "armor +20%", 0));
                    parameters.Add(new ImprParam(152, "Bomb shelter", "armor +25%", 0));
                    parameters.Add(new ImprParam(153, "Bunker", "armor +35%", 0));
                    parameters.Add(new ImprParam(154, "Reinforced bunker", "armor +45%", 0));
                    parameters.Add(new ImprParam(155, "First aid kit", "health +25%", 0));
                    parameters.Add(new ImprParam(156, "Ambulance", "health +50%", 0));
                    parameters.Add(new ImprParam(157, "Resuscitation", "health +100%", 0));
                    parameters.Add(new ImprParam(158, "Air support", "the ability to call a helicopter assault to crush enemy forces", 0));

                    // Ends the Eng branch. Like the Rus break, C# requires it because the case is
                    // not empty.
                    break;
            }
        }

        /// <summary>
        /// The one public way to reload the texts: call it after
        /// Game.GameLanguage.Instance.CurentLanguage changes. The order matters. A fresh list has
        /// to be in place before Initialize runs, since Initialize only appends. Each call builds
        /// 158 new ImprParam objects for Rus or Eng and none for any other language.
        /// </summary>
        public void UpdateParam()
        {
            // Assigns a new list instead of clearing the old one, so callers that kept the
            // previous list keep its entries unchanged. Only the field points to the new entries.
            parameters = new System.Collections.Generic.List<ImprParam>();
            // Reads the language at this moment. A language change after this call has no effect
            // until UpdateParam runs again.
            Initialize();
        }

        /// <summary>
        /// Read-only access to requiredInfo that returns the field's current value. Since the field
        /// is public and writable, a direct write to requiredInfo changes what this property
        /// returns, and so does the next UpdateParam call.
        /// </summary>
        public string RequiretInfo
        {
            get
            {
                return requiredInfo;
            }
        }

    }
}
