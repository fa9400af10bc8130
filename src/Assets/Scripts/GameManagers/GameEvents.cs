/// <summary>
/// String keys for game-wide messages; each value repeats its constant name. Senders and listeners
/// must use the same constant, since a changed value is a different event key.
/// </summary>
public static class GameEvents {
	// проведена успешная миссия
	public const string MISSION_SUCCESSFULL = "MISSION_SUCCESSFULL";
	// выставить общее значение здоровья
	public const string SET_HQ_MAX_HEALTH = "SET_HQ_MAX_HEALTH";
	// обновить значение здоровья HQ
	public const string UPDATE_HQ_CURRENT_HEALTH = "UPDATE_HQ_CURRENT_HEALTH";
	// обновление значение счета игрока
	public const string PLAYER_MONEY = "PLAYER_MONEY";
	// обновить количество солдат
	public const string SOLDIER_COUNT_UI = "SOLDIER_COUNT_UI";
	// обновить количество джипов
	public const string JEEP_COUNT_UI = "JEEP_COUNT_UI";
	// обновить количество бронеавтомобилей
	public const string ARMORED_COVER_COUNT_UI = "ARMORED_COVER_COUNT_UI";
	// обновить количество танков
	public const string TANK_COUNT_UI = "TANK_COUNT_UI";
	// обновить количество вертолетов
	public const string HELICOPTER_COUNT_UI = "HELICOPTER_COUNT_UI";
	// показываем рекламу за награду
	public const string CLICK_NON_SKOPABLE_VIDEO = "CLICK_NON_SKOPABLE_VIDEO";
	// открываем рекламу без возможности пропуска
	public const string SHOWN_INTERSTITIAL = "SHOWN_INTERSTITIAL";
	// закончилась волна доставки противника
	public const string END_WAVE = "END_WAVE";
}
