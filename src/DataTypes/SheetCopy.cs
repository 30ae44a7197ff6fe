/*
 * Holds every on-screen text as a fixed table of DTranslation rows and exposes each row as a
 * property named after its id. Each row has one text id and one string for each language. The
 * constructor hands the sheet name, a number, the column specs and the rows to
 * Sheet<DTranslation>. The properties fetch rows by id through the inherited indexer. GE_CopyDeck
 * reads these rows through Data.copy and sets the language before each read.
 */
namespace DataTypes
{
    /// <summary>
    /// The Copy sheet: every line of text the screens show, one column a language (DTranslation).
    /// Columns: id, en, es, zh_CN, ja, ko, fr, de, it, pt_PT, ru, zh_TW, ar, car.
    /// </summary>
    public class SheetCopy : Sheet<DTranslation>
    {
        /// <summary>
        /// Each row passes its id and then thirteen strings in the order of the language columns,
        /// en through car. A string put in the wrong position simply shows under the wrong
        /// language, with no error. A new language therefore needs a spec entry and a string in the
        /// same place on every row. The car column is filled with words like Vroom and Honk rather
        /// than a translation of the English.
        /// </summary>
        public SheetCopy() : base("Copy", 1, new string[]{ "string id", "bool overrideToAllcaps", "string en", "string es", "string zh_CN", "string ja", "string ko", "string fr", "string de", "string it", "string pt_PT", "string ru", "string zh_TW", "string ar", "string car" }, new DTranslation[]{
            new DTranslation(@"setting_languagetranslated", @"English", @"Español", @"简体中文", @"日本語", @"한국어", @"Français", @"Deutsch", @"Italiano", @"Português", @"Русский", @"繁體中文", @"العربية", @"Vroom"),
            new DTranslation(@"all_time", @"All time", @"Histórico", @"历史最佳", @"歴代", @"역대", @"De tous les temps", @"Allzeit", @"Di sempre", @"De sempre", @"За всё время", @"歷史最佳", @"كل الأوقات", @"Vroom vroom vroom"),
            new DTranslation(@"available", @"Available", @"Disponible", @"可领取", @"受け取れます", @"받기 가능", @"Disponible", @"Verfügbar", @"Disponibile", @"Disponível", @"Доступно", @"可領取", @"متاح", @"Vroom!"),
            new DTranslation(@"collected", @"Collected", @"Recogidas", @"已收集", @"獲得", @"획득", @"Ramassées", @"Gesammelt", @"Raccolte", @"Recolhidas", @"Собрано", @"已收集", @"تم الجمع", @"Honk honk"),
            new DTranslation(@"daily_rewards_day1_title", @"Day 2", @"Día 2", @"第2天", @"2日目", @"2일차", @"Jour 2", @"Tag 2", @"Giorno 2", @"Dia 2", @"День 2", @"第2天", @"اليوم 2", @"Vroom 2"),
            new DTranslation(@"daily_rewards_day1_copy", @"2 days in a row", @"2 días seguidos", @"连续2天", @"2日連続", @"2일 연속", @"2 jours de suite", @"2 Tage in Folge", @"2 giorni di fila", @"2 dias seguidos", @"2 дня подряд", @"連續2天", @"يومان متتاليان", @"Honk x2"),
            new DTranslation(@"daily_rewards_day2_title", @"Day 3", @"Día 3", @"第3天", @"3日目", @"3일차", @"Jour 3", @"Tag 3", @"Giorno 3", @"Dia 3", @"День 3", @"第3天", @"اليوم 3", @"Vroom 3"),
            new DTranslation(@"daily_rewards_day2_copy", @"3 days in a row", @"3 días seguidos", @"连续3天", @"3日連続", @"3일 연속", @"3 jours de suite", @"3 Tage in Folge", @"3 giorni di fila", @"3 dias seguidos", @"3 дня подряд", @"連續3天", @"3 أيام متتالية", @"Honk x3"),
            new DTranslation(@"daily_rewards_day3_title", @"Day 4", @"Día 4", @"第4天", @"4日目", @"4일차", @"Jour 4", @"Tag 4", @"Giorno 4", @"Dia 4", @"День 4", @"第4天", @"اليوم 4", @"Vroom 4"),
            new DTranslation(@"daily_rewards_day3_copy", @"4 days in a row", @"4 días seguidos", @"连续4天", @"4日連続", @"4일 연속", @"4 jours de suite", @"4 Tage in Folge", @"4 giorni di fila", @"4 dias seguidos", @"4 дня подряд", @"連續4天", @"4 أيام متتالية", @"Honk x4"),
            new DTranslation(@"daily_rewards_day4_title", @"Day 5", @"Día 5", @"第5天", @"5日目", @"5일차", @"Jour 5", @"Tag 5", @"Giorno 5", @"Dia 5", @"День 5", @"第5天", @"اليوم 5", @"Vroom 5"),
            new DTranslation(@"daily_rewards_day4_copy", @"5 days in a row", @"5 días seguidos", @"连续5天", @"5日連続", @"5일 연속", @"5 jours de suite", @"5 Tage in Folge", @"5 giorni di fila", @"5 dias seguidos", @"5 дней подряд", @"連續5天", @"5 أيام متتالية", @"Honk x5"),
            new DTranslation(@"daily_rewards_day5_title", @"Day 6", @"Día 6", @"第6天", @"6日目", @"6일차", @"Jour 6", @"Tag 6", @"Giorno 6", @"Dia 6", @"День 6", @"第6天", @"اليوم 6", @"Vroom 6"),
            new DTranslation(@"daily_rewards_day5_copy", @"6 days in a row", @"6 días seguidos", @"连续6天", @"6日連続", @"6일 연속", @"6 jours de suite", @"6 Tage in Folge", @"6 giorni di fila", @"6 dias seguidos", @"6 дней подряд", @"連續6天", @"6 أيام متتالية", @"Honk x6"),
            new DTranslation(@"distance_required", @"Distance required", @"Distancia necesaria", @"所需距离", @"必要な距離", @"필요 거리", @"Distance requise", @"Benötigte Strecke", @"Distanza richiesta", @"Distância necessária", @"Нужное расстояние", @"所需距離", @"المسافة المطلوبة", @"Vroooom?"),
            new DTranslation(@"double_coins_subline", @"Double your coins", @"Duplica tus monedas", @"金币翻倍", @"コイン2倍", @"코인 2배", @"Doublez vos pièces", @"Verdopple deine Münzen", @"Raddoppia le monete", @"Duplique as moedas", @"Удвойте монеты", @"金幣翻倍", @"ضاعف عملاتك", @"Honk honk x2"),
            new DTranslation(@"free_car", @"Free car", @"Coche gratis", @"免费赛车", @"無料の車", @"무료 자동차", @"Voiture gratuite", @"Gratis-Auto", @"Auto gratis", @"Carro grátis", @"Бесплатная машина", @"免費賽車", @"سيارة مجانية", @"Beep beep!"),
            new DTranslation(@"off", @"Off", @"Apagado", @"关", @"オフ", @"끔", @"Désactivé", @"Aus", @"Disattivato", @"Desligado", @"Выкл", @"關", @"إيقاف", @"Skrrt"),
            new DTranslation(@"on", @"On", @"Encendido", @"开", @"オン", @"켬", @"Activé", @"An", @"Attivato", @"Ligado", @"Вкл", @"開", @"تشغيل", @"Vroom"),
            new DTranslation(@"share", @"Share", @"Compartir", @"分享", @"シェア", @"공유", @"Partager", @"Teilen", @"Condividi", @"Partilhar", @"Поделиться", @"分享", @"مشاركة", @"Honk!"),
            new DTranslation(@"sound_fx", @"Sound FX", @"Efectos de sonido", @"音效", @"効果音", @"효과음", @"Effets sonores", @"Soundeffekte", @"Effetti sonori", @"Efeitos sonoros", @"Звуковые эффекты", @"音效", @"المؤثرات الصوتية", @"Vroom FX"),
            new DTranslation(@"today", @"Today", @"Hoy", @"今天", @"今日", @"오늘", @"Aujourd'hui", @"Heute", @"Oggi", @"Hoje", @"Сегодня", @"今天", @"اليوم", @"Vroom now"),
            new DTranslation(@"track_title_city", @"City", @"Ciudad", @"城市", @"シティ", @"도시", @"Ville", @"Stadt", @"Città", @"Cidade", @"Город", @"城市", @"المدينة", @"Vroom City"),
            new DTranslation(@"track_title_forest_road", @"Forest Road", @"Camino del bosque", @"森林公路", @"森の道", @"숲길", @"Route forestière", @"Waldstraße", @"Strada nel bosco", @"Estrada da floresta", @"Лесная дорога", @"森林公路", @"طريق الغابة", @"Vroom Road"),
            new DTranslation(@"track_title_gymkhana", @"Gymkhana", @"Gymkhana", @"金卡纳", @"ジムカーナ", @"짐카나", @"Gymkhana", @"Gymkhana", @"Gymkhana", @"Gymkhana", @"Джимхана", @"金卡納", @"جيمخانا", @"Vroom Khana"),
            new DTranslation(@"track_title_ice", @"Ice", @"Hielo", @"冰面", @"アイス", @"얼음", @"Glace", @"Eis", @"Ghiaccio", @"Gelo", @"Лёд", @"冰面", @"الجليد", @"Vroom Ice"),
        })
        {
        }

        /// <summary>
        /// Every language column of this row holds that language's own name, such as Español under
        /// es and 日本語 under ja, so reading it in the chosen language gives the language's name in
        /// its own words.
        /// </summary>
        public DTranslation setting_languagetranslated { get { return this["setting_languagetranslated"]; } }
        /// <summary>
        /// Each getter's name and key string repeat the row id exactly, and the lookup goes by that
        /// string. Renaming an id means changing the row, this string and GE_CopyDeck's matching
        /// Data.copy reference together.
        /// </summary>
        public DTranslation all_time { get { return this["all_time"]; } }
        public DTranslation available { get { return this["available"]; } }
        /// <summary>
        /// The translations agree with a feminine plural noun (Recogidas, Ramassées, Raccolte,
        /// Recolhidas), matching coins, so using this row for something else can read wrong in
        /// those languages.
        /// </summary>
        public DTranslation collected { get { return this["collected"]; } }
        /// <summary>
        /// The dayN ids are one behind the day they show: day1 holds Day 2 and 2 days in a row,
        /// through day5 with Day 6, and no row says Day 1. Code that picks a row from a day index
        /// has to keep this offset.
        /// </summary>
        public DTranslation daily_rewards_day1_title { get { return this["daily_rewards_day1_title"]; } }
        public DTranslation daily_rewards_day1_copy { get { return this["daily_rewards_day1_copy"]; } }
        public DTranslation daily_rewards_day2_title { get { return this["daily_rewards_day2_title"]; } }
        public DTranslation daily_rewards_day2_copy { get { return this["daily_rewards_day2_copy"]; } }
        public DTranslation daily_rewards_day3_title { get { return this["daily_rewards_day3_title"]; } }
        public DTranslation daily_rewards_day3_copy { get { return this["daily_rewards_day3_copy"]; } }
        public DTranslation daily_rewards_day4_title { get { return this["daily_rewards_day4_title"]; } }
        public DTranslation daily_rewards_day4_copy { get { return this["daily_rewards_day4_copy"]; } }
        public DTranslation daily_rewards_day5_title { get { return this["daily_rewards_day5_title"]; } }
        public DTranslation daily_rewards_day5_copy { get { return this["daily_rewards_day5_copy"]; } }
        public DTranslation distance_required { get { return this["distance_required"]; } }
        public DTranslation double_coins_subline { get { return this["double_coins_subline"]; } }
        public DTranslation free_car { get { return this["free_car"]; } }
        public DTranslation off { get { return this["off"]; } }
        public DTranslation on { get { return this["on"]; } }
        public DTranslation share { get { return this["share"]; } }
        public DTranslation sound_fx { get { return this["sound_fx"]; } }
        public DTranslation today { get { return this["today"]; } }
        /// <summary>
        /// Titles exist only for city, forest road, gymkhana and ice. SheetLeaderboard also has
        /// desert and retro rows, which have no title row here.
        /// </summary>
        public DTranslation track_title_city { get { return this["track_title_city"]; } }
        public DTranslation track_title_forest_road { get { return this["track_title_forest_road"]; } }
        public DTranslation track_title_gymkhana { get { return this["track_title_gymkhana"]; } }
        public DTranslation track_title_ice { get { return this["track_title_ice"]; } }
    }
}
