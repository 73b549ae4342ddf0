/*
 * Serves the game's display text in seven languages, looked up by a string key. A static table
 * maps each language code to a column position, and one static integer holds the chosen position.
 * A static dictionary, built once when the type initializes, maps each text key to a list of
 * strings ordered by that same position. SwitchLang moves the shared position, and L_Str and
 * L_Enemy then return text in the new language for every caller. HL_Str reads a column the caller
 * names and leaves the shared position alone. An absent key logs an error and yields the literal
 * "ERROR" instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// All members are static, so the class is used without creating an object. Its state lives in
/// three static fields, initialized in the order they are written. The first access to any static
/// member runs keyToString's initializer, which builds the whole table. If that build throws, for
/// example because a key is repeated, the type initializer fails. From then on, every use of the
/// class throws TypeInitializationException.
/// </summary>
public class LocalizManager
{
    /// <summary>
    /// The keys are the only codes SwitchLang accepts, and they are matched with the default
    /// case-sensitive comparer, so "EN" or "en-US" are rejected. The values 0 to 6 are positions in
    /// the string lists built below, in the order given by the note inside InitLocDicBonusEn. To
    /// add a language, add a code here with the next number and put one string at that position in
    /// every list, because L_Str indexes the lists directly.
    /// </summary>
    protected static Dictionary<string, int> langToIndex = new Dictionary<string, int>{ { "en", 0 }, { "de", 1 }, { "fr", 2 }, { "sp", 3 }, { "ua", 4 }, { "ru", 5 }, { "ch", 6 } };

    /// <summary>
    /// This is the current column, shared by all callers. It starts at 0, the English position in
    /// langToIndex, so text comes out in English until SwitchLang succeeds. In this class only
    /// SwitchLang writes it. L_Str and L_Enemy read it on every call, and HL_Str ignores it.
    /// </summary>
    protected static int langIndex = 0;

    /// <summary>
    /// The static field initializer fills this by calling InitLocDicBonusEn, so the table exists
    /// before any method body here runs, and nothing in this class rebuilds it. Because the field
    /// is protected static, a derived class can reach the same shared dictionary and change it. Any
    /// such change is seen by every later lookup from any caller.
    /// </summary>
    protected static Dictionary<string, List<string>> keyToString = InitLocDicBonusEn();

    /// <summary>
    /// Returns whether the code was accepted. Nothing is logged, so a false result is the caller's
    /// only sign that the language did not change.
    /// </summary>
    public static bool SwitchLang(string newLang)
    {
        // An unknown code returns here with langIndex untouched, so the previous language stays in
        // effect. A null code makes ContainsKey throw ArgumentNullException before this branch can
        // return false.
        if (!LocalizManager.langToIndex.ContainsKey(newLang))
        {
            return false;
        }
        // Example: SwitchLang("ua") looks up 4 and stores it, so a later L_Str("coin") picks the
        // fifth string of the "coin" list. Only the shared index changes. The string table itself
        // is not touched.
        LocalizManager.langIndex = LocalizManager.langToIndex[newLang];
        // True is also returned when the code names the language already in use; the same index is
        // simply stored again.
        return true;
    }

    /// <summary>
    /// Enemy names are not kept in keyToString. They are requested from FabricEnemy.GetEnemyName,
    /// which receives the current langIndex, so enemy names are asked for at the same language
    /// position as the rest of the text. The third argument passed from here is always -1.
    /// </summary>
    public static string L_Enemy(ENEMY_T t)
    {
        // langIndex is read at call time. A name fetched before a SwitchLang stays in the old
        // language, so a caller that keeps the returned string must fetch it again after
        // switching.
        return FabricEnemy.GetEnemyName(t, LocalizManager.langIndex, -1);
    }

    /// <summary>
    /// Returns the text for the current language. Example: with langIndex 0, L_Str("buy") gives the
    /// first entry of the "buy" list. After SwitchLang("de"), the same call gives the second entry
    /// of that list.
    /// </summary>
    public static string L_Str(string key_str)
    {
        // This is the placeholder returned when the key is absent. The caller gets visible text
        // rather than an exception, and the placeholder is the same whatever language is active.
        string output = "ERROR";
        // Keys match exactly, including case, spaces and symbols. "coins pack1" and "metal
        // detector #3" are separate keys, and "Coin" is not found although "coin" is. A null key
        // throws ArgumentNullException here instead of reaching the error branch.
        if (!LocalizManager.keyToString.ContainsKey(key_str))
        {
            // The logged message includes the key that was asked for, which makes a mistyped key
            // easy to find at run time. It is reported through Unity's error log, not thrown.
            Debug.LogError("Error get value for key: " + key_str);
            // Returning here means the list indexer below is only reached for keys that exist, so
            // an absent key never causes an index exception.
            return output;
        }
        // The list is indexed directly by position, so the list under the key must have an entry
        // at langIndex. langIndex is only ever set from langToIndex values 0 to 6, so a
        // seven-string list covers it. A list with fewer than langIndex + 1 entries would throw
        // ArgumentOutOfRangeException here.
        output = LocalizManager.keyToString[key_str][LocalizManager.langIndex];
        
        return output;
    }
    
    // H means "Hardcode"
    public static string HL_Str(string key_str, int lang_index)
    {
        // Does the same lookup as L_Str, but the column comes from lang_index. The text language
        // is therefore fixed by the caller, and the shared langIndex is neither read nor changed.
        // An absent key produces "ERROR" and an error log, exactly as in L_Str.
        string output = "ERROR";
        if (!LocalizManager.keyToString.ContainsKey(key_str))
        {
            // Because this path returns before indexing, a bad lang_index goes unnoticed when the
            // key is also absent. Only the key problem is reported.
            Debug.LogError("Error get value for key: " + key_str);
            return output;
        }
        // lang_index is used exactly as given. It must be one of the values in langToIndex, 0 to
        // 6, or the list indexer throws ArgumentOutOfRangeException. Example: HL_Str("exit", 5)
        // returns the sixth entry of the "exit" list, whatever language is active.
        output = LocalizManager.keyToString[key_str][lang_index];

        return output;
    }
    

    #region Localiz

    /// <summary>
    /// Builds and returns a new dictionary on every call. keyToString holds the one from the single
    /// call in its field initializer. Calling this method again only produces a separate copy and
    /// does not change the shared table.
    /// </summary>
    protected static Dictionary<string, List<string>> InitLocDicBonusEn()
    {
        // Each entry is added with Add, which throws ArgumentException if the key is already
        // present. A repeated key anywhere below therefore stops the whole build during type
        // initialization. The dictionary uses the default comparer, so keys that differ only in
        // case count as different keys.
        Dictionary<string, List<string>> output = new Dictionary<string, List<string>>();

        //en, de, fr, sp, ua, ru, ch

        output.Add("coins",                             new List<string>() { "coins", "M\u00fcnzen", "Pi\u00e8ces", "Monedas", "Монети",                                "Монеты",                                                   "硬币" });
        // "diamonds" is lower-case and plural, while "coin" below is singular and "coins" above is
        // plural. Each is its own key, so a caller must use the exact spelling it wants.
        output.Add("diamonds",                          new List<string>() { "diamonds", "diamanten", "diamants", "diamantes", "діамантів",                            "алмазов",                                                  "颗钻石" });
        // All seven entries are string.Empty. L_Str("none") therefore returns an empty string and
        // logs nothing, unlike an absent key, which yields "ERROR".
        output.Add("none",                              new List<string>() { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,     string.Empty,                                               string.Empty });
        // The upper-case and capitalised spellings are separate entries because keys are
        // case-sensitive. Without them, L_Str("NONE") or L_Str("None") would log an error and
        // return "ERROR" instead of an empty string.
        output.Add("NONE",                              new List<string>() { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,     string.Empty,                                               string.Empty });
        output.Add("None",                              new List<string>() { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,     string.Empty,                                               string.Empty });
        // "coin" and the "middlecoin" key further down hold the same words in several columns, but
        // they are separate entries. Editing one does not change the other.
        output.Add("coin",                              new List<string>() { "Coin", "M\u00fcnze", "Pi\u00e8ce", "Moneda", "Монета",                                  "Монета",                                                   "币" });
        output.Add("unknown",                           new List<string>() { "Unknown", "Unbekannt", "Ignor\u00e9", "Desconocido", "Невідомо",                        "Неизвестно",                                               "未知" });
        // "unknown" and "Unknown" have identical lists only because keys are case-sensitive and
        // both spellings are stored. A wording change has to be made in both lists to stay
        // consistent.
        output.Add("Unknown",                           new List<string>() { "Unknown", "Unbekannt", "Ignor\u00e9", "Desconocido", "Невідомо",                        "Неизвестно",                                               "未知" });

        // The 24-hour period is written into each string as plain text. Nothing in this class
        // computes or checks it, so changing the period means editing all seven strings.
        output.Add("WithdrawSuccessText",               new List<string>() { "You will receive a prize within 24 hours", "Sie erhalten innerhalb von 24 Stunden einen Preis", "Vous recevrez un prix dans les 24 heures", "Recibir\u00e1s un premio en 24 horas", "Ви отримаєте приз протягом 24 годин",              "Вы получите приз в течение 24 часов",                      "您将在24小时内收到奖品" });
        output.Add("AuthenticateToWithdrawText",        new List<string>() { "To withdraw money, you must register", "Um Geld abzuheben, musst du dich registrieren", "Pour retirer de l'argent, vous devez vous inscrire", "Para transferir dinero, debes registrarte", "Для виведення грошей вам потрібно зареєструватися", "Для вывода денег вам нужно зарегистрироваться",              "要提款，您必须注册" });
        // The figure of 3000 diamonds is literal text, repeated in all seven strings. If the
        // required amount changes, each string here has to be edited by hand, because the number
        // is never substituted at run time.
        output.Add("NeedMoreDiamondsText",              new List<string>() { "Collect 3000 diamonds and get a prize from the developer", "Sammle 3000 Diamanten und erhalte einen Preis vom Entwickler", "Collectez 3000 diamants et obtenez un prix du développeur", "Recoge 3000 diamantes y obtén un premio del desarrollador", "Зберіть 3000 діамантів та отримайте приз від розробника",  "соберите 3000 алмазов и получите приз от разработчика",    "收集3000颗钻石并获得开发商的奖品" });
        output.Add("WinHeader",                         new List<string>() { "Congratulations! You collected all the amulets!", "Herzliche Glückwünsche! Du hast alle Amulette gesammelt!", "Toutes nos félicitations! Vous avez rassemblé toutes les amulettes!", "¡Felicidades! ¡Has recogido todos los amuletos!", "Вітаємо! Ви зібрали всі амулети!", "Поздравляем! Вы собрали все амулеты!", "恭喜！ 你收集了所有的护身符！" });
        // Long sentences are stored as single strings with no line breaks. Wrapping is left to
        // whatever displays them.
        output.Add("WinInfo",                           new List<string>() { "Please, enter your email so that we can contact you in case of a win", "Bitte geben Sie Ihre E-Mail-Adresse ein, damit wir Sie kontaktieren können, wenn Sie gewinnen", "Veuillez entrer votre adresse email afin que nous puissions vous contacter si vous gagnez.", "Por favor, introduzca su dirección de correo electrónico para que podamos contactarlo si gana", "Будь ласка, введіть свою електронну пошту, щоб ми могли зв'язатися з вами у випадку перемоги", "Пожалуйста, введите свой адрес электронной почты, чтобы мы могли связаться с вами в случае победы", "请输入您的电子邮件地址，以便我们在您获胜时与您联系。" });
        output.Add("WithdrawHeader",                    new List<string>() { "Withdraw money", "Geld abheben", "Retirer de l'argent", "Transferir dinero", "Зняти гроші", "Снять деньги", "提取资金" });
        output.Add("WithdrawInfo",                      new List<string>() { "Your e-mail", "Deine E-Mail", "Votre e-mail", "Tu correo electrónico", "Ваш мейл", "Ваш е-мейл", "你的邮件" });
        output.Add("WithdrawText",                      new List<string>() { "Receive a prize", "Preis erhalten", "Obtenir un prix", "Obtener un premio", "Отримати приз", "Получить приз", "您收到奖品" });

        output.Add("RewardHeader",                      new List<string>() { "Join the autumn challenge!", "Mach mit bei der herbstlichen Herausforderung!", "Rejoignez le défi de l'automne!", "¡Únete al desafío de otoño!", "Візьми участь в осінньому драйві!", "Прими участие в осеннем драйве!", "加入秋季挑战赛！" });
        // The counts of winners and amulets, 10 and 5, are literal text in each language and are
        // not read from any value. They stay as written when the rules change elsewhere.
        output.Add("RewardInfo",                        new List<string>() { "Become one of 10 winners. Collect all 5 amulets and get the perfect reward", "Werde einer von 10 Gewinnern. Sammle alle 5 Amulette und erhalte die perfekte Belohnung.", "Devenez l'un des 10 gagnants. Recueillez les 5 amulettes et obtenez la récompense parfaite.", "Conviértete en uno de los 10 ganadores. Recoge los 5 amuletos y obtén la recompensa perfecta.", "Стань одним із 10 переможців. Збери всі 5 амулетів та отримай в подарунок", "Стань одним из 10 победителей. Собери все 5 амулетов и получи в подарок", "成为十大赢家之一。收集所有五个护身符并获得完美的奖励。" });
        // Reward_0 to Reward_2 are numbered keys, and only 0, 1 and 2 exist. A caller that builds
        // keys as "Reward_" plus a counter gets "ERROR" for Reward_3 and beyond.
        output.Add("Reward_0",                          new List<string>() { "1st place - iPhone X", "Platz 1 - iPhone X", "1ère place - iPhone X", "1er lugar - iPhone X", "1 місце - iPhone X", "1 место - iPhone Х", "第一名 iPhone X." });
        output.Add("Reward_1",                          new List<string>() { "2nd - 5th place - iPad", "2. - 5. Plätze - iPad", "2ème - 5ème place - iPad", "2 ° - 5 ° lugar - iPad", "2 - 5 місце - iPad", "2 – 5 место - iPad", "第二名 - 第五名 iPad" });
        output.Add("Reward_2",                          new List<string>() { "6th - 10th place - Apple Watch", "6. - 10. Plätze - Apple Watch", "6ème - 10ème place - Apple Watch", "6 ° - 10 ° lugar - Apple Watch", "6 -10 місце - Apple Watch", "6 - 10 место - Apple Watch", "第六名 - 第十名 Apple Watch" });

        output.Add("AllArtefactsCollectedTitle",        new List<string>() { "Congratulations!",   "Herzliche Glückwünsche!",  "Félicitations!",   "¡Felicidades!",    "Вітаємо!",             "Поздравляем!",       "恭喜！" });
        // The wording here is separate from "AllArtefactsCollectedTitle" above. The title and the
        // text are fetched as two keys, so either can change without the other.
        output.Add("AllArtefactsCollectedText",         new List<string>() { "You've collected all the artifacts in the area",    "Du hast alle Artefakte in der Umgebung gesammelt",    "Vous avez collecté tous les artefacts de la zone",    "Has recogido todos los artefactos en el área",    "Ви зібрали всі артефакти на локації",    "Вы собрали все артефакты на локации", " 您已收集该区域中的所有工件" });
        output.Add("YouAreDead",                        new List<string>() { "Oops! You are dead", "Hoppla! Du bist tot", "Oops! Tu es mort", "Uy! Estás muerto", "Ой! Ви померли",   "Ой! Вы умерли",    "哎呀！ 你死了" });
        output.Add("WatchAdsToRevive",                  new List<string>() { "Watch a video and get another chance",    "Schau dir ein Video an und erhalte eine weitere Chance",    "Regardez une vidéo et obtenez une autre chance",    "Mire un video y tenga otra oportunidad",    "Подивіться відео та отримайте ще один шанс",    "Посмотрите видео и получите еще один шанс",    "观看视频并获得另一次机会" });
        output.Add("ExitPrompt",                        new List<string>() { "Do you really want to quit the game zone?", "Willst du wirklich die Spielzone verlassen?", "Voulez-vous vraiment quitter la zone de jeu?", "¿De verdad quieres salir de la zona de juego?", "Ви впевнені, що бажаєте вийти?", "Вы уверены, что хотите выйти?", "你真的想离开游戏区吗？" });
        // FindMoreP1 and FindMoreP2 are the two halves of one sentence, and neither has a
        // placeholder, so any count must be joined in between by the caller. Example with
        // langIndex 0 and a count of 3: "Find" + " 3 " + "more items and you'll get the bonus and
        // the star".
        output.Add("FindMoreP1",                        new List<string>() { "Find", "Finde", "Trouvez", "Encuentra", "Знайдіть ще", "Найдите еще", "找到" });
        // The German, French and Spanish halves begin with the word that follows the count, so the
        // join order P1, count, P2 reads correctly in those columns as well. Example in German
        // with 3: "Finde 3 Gegenstände mehr …".
        output.Add("FindMoreP2",                        new List<string>() { "more items and you'll get the bonus and the star", "Gegenstände mehr und du erhältst den Bonus und den Stern", "objets de plus et vous recevrez le bonus et l'étoile.", "objetos más y obtendrás el bono y la estrella.", "предметів та отримайте зірку й бонус.", "предметов и получите звезду и бонус", "个项目，你将获得奖金和明星" });
        output.Add("AdsReward",                         new List<string>() { "Watch a short video and get a bonus", "Sieh dir ein kurzes Video an und erhalte einen Bonus",    "Regardez une courte vidéo et obtenez un bonus",    "Mira un video corto y obtén una bonificación", "Подивись коротке відео та отримай бонус", "Посмотри короткое видео и получи бонус",    "观看一段视频并获得奖励" });
        output.Add("TutorialWant",                      new List<string>() { "Do you want to start a quick tutorial?", "Möchten Sie ein kurzes Tutorial starten?", "Voulez-vous commencer un tutoriel rapide?", "¿Quieres comenzar un tutorial rápido?", "Бажаєте розпочати навчання?", "Хотите пройти обучение?", "你想开始快速教程吗？" });
        output.Add("close",                             new List<string>() { "Close", "Schließen", "Quitter", "Cerrar", "ЗАКРИТИ",         "ЗАКРЫТЬ",          "闭关" });
        output.Add("exit",                              new List<string>() { "Exit", "Ausfahrt", "Sortie", "Salida", "Вихід",               "Выход",            "退出" });
        // The key is spelled "liderboard", and lookups must use that spelling exactly. Any other
        // spelling falls into the "ERROR" branch of L_Str.
        output.Add("liderboard",                        new List<string>() { "LEADERBOARD", "RANGLISTE", "CLASSEMENT", "MARCADOR", "РЕЙТИНГ ПЕРЕМОЖЦІВ", "РЕЙТИНГ ПОБЕДИТЕЛЕЙ", "排行榜" });
        // These menu titles are stored in upper case in the lists themselves. L_Str applies no
        // case change, so the stored form is what appears.
        output.Add("setting",                           new List<string>() { "SETTINGS", "DIE EINSTELLUNGEN", "PARAMÈTRES", "AJUSTES", "НАЛАШТУВАННЯ", "НАСТРОЙКИ", "SETTINGS" });
        output.Add("shop",                              new List<string>() { "SHOP", "GESCHÄFT", "BOUTIQUE", "TIENDA", "МАГАЗИН", "МАГАЗИН", "SHOP" });
        output.Add("buy",                               new List<string>() { "Buy", "Kaufen", "Acheter", "Comprar", "Придбати", "Купить", "购买" });

        //liderboard rewards
        output.Add("CgkI4-fMtLoXEAIQAA",                new List<string>() { "Lord of treasure", "Herr des Schatzes", "Seigneur des trésors", "Señor del tesoro", "Володар Скарбів", "Повелитель сокровищ", "宝藏的主宰者" });
        // The four identifier keys in this group differ only in their last character. A slip when
        // copying one can select another title silently instead of failing with "ERROR".
        output.Add("CgkI4-fMtLoXEAIQAQ",                new List<string>() { "Mega liquidator", "Super-Liquidator", "Super-liquidateur", "Súper liquidador", "Вправний винищувач", "Мега ликвидатор", "超强的消灭者" });
        output.Add("CgkI4-fMtLoXEAIQAw",                new List<string>() { "Lucky Kaboom", "Feli Bang", "Félix Baoum", "Feliciano Cataplum", "Невмирущий", "Бабаха Бессмертный", "永生的轰隆者" });
        output.Add("CgkI4-fMtLoXEAIQAg",                new List<string>() { "Junk yard king", "Schrottplatz König", "Roi des déchets", "Rey del chatarrería", "Володар звалища", "Король свалки", "垃圾场的王子" });

        //store
        output.Add("coins pack_t25",                    new List<string>() { "25 coins",      "25 Münzen",   "25 pièces",     "25 monedas",        "25 монет",             "25 монет",                 "25 硬币" });
        output.Add("coins pack_t30",                    new List<string>() { "30 coins",      "30 Münzen",   "30 pièces",     "30 monedas",        "30 монет",             "30 монет",                 "30 硬币" });
        output.Add("coins pack_t40",                    new List<string>() { "40 coins",      "40 Münzen",   "40 pièces",     "40 monedas",        "40 монет",             "40 монет",                 "40 硬币" });
        output.Add("coins pack_t50",                    new List<string>() { "50 coins",      "50 Münzen",   "50 pièces",     "50 monedas",        "50 монет",             "50 монет",                 "50 硬币" });
        output.Add("coins pack_t100",                    new List<string>() { "100 coins",      "100 Münzen",   "100 pièces",     "100 monedas",        "100 монет",             "100 монет",                 "100 硬币" });

        // Each pack amount is part of the string, not a number substituted at run time. Changing a
        // pack size means editing all seven strings under its key.
        output.Add("coins pack1",                       new List<string>() { "100 coins",     "100 Münzen",  "100 pièces",    "100 monedas",       "100 монет",            "100 монет",                "100 硬币" });
        output.Add("coins pack2",                       new List<string>() { "300 coins",     "300 Münzen",  "300 pièces",    "300 monedas",       "300 монет",            "300 монет",                "300 硬币" });
        output.Add("coins pack3",                       new List<string>() { "500 coins",     "500 Münzen",  "500 pièces",    "500 monedas",       "500 монет",            "500 монет",                "500 硬币" });
        output.Add("coins pack4",                       new List<string>() { "1000 coins",    "1000 Münzen", "1000 pièces",   "1000 monedas",      "1000 монет",           "1000 монет",               "1000 硬币" });
        // Unlike "none", the key "empty" returns the word "empty" in every column. It never
        // produces a blank label, and switching language does not change what it shows.
        output.Add("empty",                             new List<string>() { "empty",         "empty",       "empty",         "empty",             "empty",                "empty",                    "empty" });

        // The key is spelled "landmina" and must be looked up in that form.
        output.Add("landmina",                          new List<string>() { "Landmine",     "Landmine",             "Mine terrestre",   "mina terrestre",   "Міна",   "Мина",     "地雷" });
        output.Add("trash",                             new List<string>() { "Trash",           "Müll",                "poubelle",            "basura",      "Сміття", "Куча мусора","垃圾" });
        
        //metal detector
        
        output.Add("amber nugget 10",                   new List<string>() { "Amber Nugget 10",   "Bernstein Nugget 10",  "pépite d'ambre 10",            "pepita de ámbar 10",   "Бурштин 10", "Янтарный самородок 10", "琥珀原石 10" });
        output.Add("amber nugget 15",                   new List<string>() { "Amber Nugget 15",   "Bernstein Nugget 15",  "pépite d'ambre 15",            "pepita de ámbar 15",   "Бурштин 15", "Янтарный самородок 15", "琥珀原石 15" });
        output.Add("amber nugget 20",                   new List<string>() { "Amber Nugget 20",   "Bernstein Nugget 20",  "pépite d'ambre 20",            "pepita de ámbar 20",   "Бурштин 20", "Янтарный самородок 20", "琥珀原石 20" });
        output.Add("amber nugget 25",                   new List<string>() { "Amber Nugget 25",   "Bernstein Nugget 25",  "pépite d'ambre 25",            "pepita de ámbar 25",   "Бурштин 25", "Янтарный самородок 25", "琥珀原石 25" });
        output.Add("amber nugget 30",                   new List<string>() { "Amber Nugget 30",   "Bernstein Nugget 30",  "pépite d'ambre 30",            "pepita de ámbar 30",   "Бурштин 30", "Янтарный самородок 30", "琥珀原石 30" });
        output.Add("amber nugget 35",                   new List<string>() { "Amber Nugget 35",   "Bernstein Nugget 35",  "pépite d'ambre 35",            "pepita de ámbar 35",   "Бурштин 35", "Янтарный самородок 35", "琥珀原石 35" });
        output.Add("amber nugget 40",                   new List<string>() { "Amber Nugget 40",   "Bernstein Nugget 40",  "pépite d'ambre 40",            "pepita de ámbar 40",   "Бурштин 40", "Янтарный самородок 40", "琥珀原石 40" });
        output.Add("golden coin",                       new List<string>() { "Golden Coin",     "Goldmünze",            "pièce d'or",            "moneda de oro",       "Золота монета", "Золотая монета", "金币" });
        output.Add("silver coin",                       new List<string>() { "Silver Coin",     "Silbermünze",          "pièce d'argent",            "moneda de plata",       "Срібна монета", "Серебряная монета", "银币" });
        output.Add("golden cup",                        new List<string>() { "Golden Cup",     "goldene Tasse",          "coupe d'or",            "copa de oro",       "Золотий кубок", "Золотая чаша", "金杯子" });
        output.Add("scepter",                           new List<string>() { "Scepter",     "Zepter",          "sceptre",            "cetro",       "Скіптр", "Скипетр", "权杖" });
        output.Add("dish",                              new List<string>() { "Dish",     "Schüssel",          "plat",            "plato",       "Тарілка", "Тарелка", "碗" });
        output.Add("coronet",                           new List<string>() { "Coronet",     "Krönchen",          "couronne",            "diadema",       "Обруч", "Обруч", "发箍" });
        output.Add("bangle",                            new List<string>() { "Bangle",     "Armreif",          "bracelet",            "brazalete",       "Браслет", "Браслет", "手镯" });
        // Several items have both a plain key and a "bonus" key: "knife" and "knife bonus",
        // "horseshoe" and "horseshoe bonus", "revolver" and "revolver bonus". They are separate
        // entries that can be changed independently, and the capitalisation of their English text
        // differs between the pair.
        output.Add("knife bonus",                       new List<string>() { "Knife",     "Messer",          "couteau",            "cuchillo",       "Ніж", "Нож", "刀" });
        output.Add("sword",                             new List<string>() { "Sword",     "Schwert",          "épée",            "espada",       "Меч", "Меч", "剑" });
        output.Add("crockery",                          new List<string>() { "Crockery",     "Geschirr",          "vaisselle",            "vajilla",       "Посуд", "Посуда", "餐具" });
        output.Add("crucifix",                          new List<string>() { "Crucifix",     "Kruzifix",          "crucifix",            "crucifijo",       "Хрестик", "Нательный крестик", "十字架" });
        output.Add("axe",                               new List<string>() { "Axe",     "Axt",          "hache",            "hacha",       "Сокира", "Топор", "轴" });
        // "middlecoin" shows "coin" in lower case in English, while the "coin" key shows "Coin".
        // The two keys give differently cased English text for the same word.
        output.Add("middlecoin",                        new List<string>() { "coin",     "Münze",          "Pièce",            "Moneda",       "Монета", "Монета", "币" });
        output.Add("padlock",                           new List<string>() { "Padlock",     "Vorhängeschloss",          "cadenas",            "candado",       "Колодка", "Замок", "吊锁" });
        output.Add("signet ring",                       new List<string>() { "Signet Ring",     "Siegelring",          "chevalière",            "anillo de sello",       "Перстень", "Перстень", "印戒" });
        output.Add("horseshoe bonus",                   new List<string>() { "Horseshoe",     "Hufeisen",          "fer à cheval",            "herradura",       "Підкова", "Подкова", "蹄铁" });
        output.Add("armour fragments",                  new List<string>() { "Armor Fragments",     "Rüstungsfragmente",          "fragments d'armure",            "fragmentos de armadura",       "Шматки лат", "Куски лат", "板甲的组成部分" });
        output.Add("short roman sword",                 new List<string>() { "Short Roman Sword",     "kurzes römisches Schwert",          "épée romaine courte",            "espada romana corta",       "Короткий римський меч", "Короткий римский меч", "短的罗马剑" });


        output.Add("spearhead",                         new List<string>() { "Spearhead",     "Speerspitze",          "fer de lance",            "punta de lanza",       "Наконечник списа", "Наконечник копья", "枪尖" });
        output.Add("laurel wreath",                     new List<string>() { "Laurel Wreath",     "Lorbeerkranz",          "couronne de laurier",            "corona de laurel",       "Вінок Цезаря", "Венок Цезаря", "凯撒的月桂花环" });

        output.Add("silver dollar",                     new List<string>() { "Silver Dollar",     "Silberdollar",          "dollar en argent",            "dólar de plata",       "Срібний долар", "Серебряный доллар", "摩根银元" });
        output.Add("sheriff's star",                    new List<string>() { "Sheriff's Star",     "Sheriffstern",          "l'étoile du shérif",            "estrella del sheriff",       "Зірка шерифа", "Звезда шерифа", "警长六角形的徽章" });
        output.Add("bullet casings",                    new List<string>() { "Bullet Casings",     "Patronenhülsen",          "étuis",            "vainas",       "Гільзи", "Гильзы", "空弹壳" });
        output.Add("arrowheads",                        new List<string>() { "Arrowheads",     "Pfeilspitzen",          "pointes de flèches",            "puntas de flecha",       "Наконечники стріл", "Наконечники стрел", "箭镞" });
        output.Add("golden statuette",                  new List<string>() { "Golden Statuette",     "goldene Statuette",          "statuette dorée",            "estatuilla dorada",       "Золота статуетка", "Золотая статуетка", "金像" });
        output.Add("golden nugget",                     new List<string>() { "Golden Nugget",     "goldenes Nugget",          "pépite d'or",            "pepita dorada",       "Золотий самородок", "Золотой самородок", "自然金块" });
        output.Add("pocket watch",                      new List<string>() { "Pocket Watch",     "Taschenuhr",          "montre de poche",            "reloj de bolsillo",       "Кишеньковий годинник", "Часы на цепочке", "手表上链条" });
        output.Add("revolver bonus",                    new List<string>() { "Revolver",     "Revolver",          "revolver",            "revólver",       "Револьвер", "Револьвер", "转轮手枪" });
        output.Add("tomahawk",                          new List<string>() { "Tomahawk",     "Tomahawk",          "tomahawk",            "tomahawk",       "Томагавк", "Томагавк", "钺" });
        
        // The seven metal detector keys differ only in the number after "#". Their text is
        // identical in every column, so the name shown is the same for all seven. A caller that
        // needs to tell them apart cannot rely on this text.
        output.Add("metal detector #1",                 new List<string>() { "metal detector",     "Metalldetektor",          "détecteur de métaux",            "detector de metales",       "Металошукач", "Металлоискатель", "金属探测器" });
        output.Add("metal detector #2",                 new List<string>() { "metal detector",     "Metalldetektor",          "détecteur de métaux",            "detector de metales",       "Металошукач", "Металлоискатель", "金属探测器" });
        output.Add("metal detector #3",                 new List<string>() { "metal detector",     "Metalldetektor",          "détecteur de métaux",            "detector de metales",       "Металошукач", "Металлоискатель", "金属探测器" });
        output.Add("metal detector #4",                 new List<string>() { "metal detector",     "Metalldetektor",          "détecteur de métaux",            "detector de metales",       "Металошукач", "Металлоискатель", "金属探测器" });
        output.Add("metal detector #5",                 new List<string>() { "metal detector",     "Metalldetektor",          "détecteur de métaux",            "detector de metales",       "Металошукач", "Металлоискатель", "金属探测器" });
        output.Add("metal detector #6",                 new List<string>() { "metal detector",     "Metalldetektor",          "détecteur de métaux",            "detector de metales",       "Металошукач", "Металлоискатель", "金属探测器" });
        output.Add("metal detector #7",                 new List<string>() { "metal detector",     "Metalldetektor",          "détecteur de métaux",            "detector de metales",       "Металошукач", "Металлоискатель", "金属探测器" });
        
        // For many equipment keys the English string equals the key. L_Str still returns the list
        // entry, not the key, so an absent key yields "ERROR" rather than falling back to the
        // key's own text.
        output.Add("baseball cap",                 new List<string>() { "baseball cap",     "Baseballmütze",          "casquette de baseball",            "gorra de béisbol",       "Бейсболка", "Бейсболка", "运动帽" });
        output.Add("bucket hat",                 new List<string>() { "bucket hat",     "Eimer Hut",          "chapeau de seau",            "sombrero del cubo",       "Панамка", "Панама", "巴拿马帽" });
        output.Add("cowboy hat",                 new List<string>() { "cowboy hat",     "Cowboy-Hut",          "chapeau de cowboy",            "sombrero de vaquero",       "Ковбойський капелюх", "Ковбойская шляпа", "牛仔帽" });
        output.Add("helmet",                 new List<string>() { "helmet",     "Helm",          "casque",            "casco",       "Шолом", "Шлем", "橙色的头盔" });
        output.Add("tactical helmet",                 new List<string>() { "tactical helmet",     "taktischer Helm",          "casque tactique",            "casco táctico",       "Тактичний шолом", "Тактический шлем", "战术的头盔" });
        output.Add("gas mask",                 new List<string>() { "gas mask",     "Gasmaske",          "masque à gaz",            "máscara de gas",       "Протигаз", "Противогаз", "防毒面具" });
        output.Add("beekeeping hat",                 new List<string>() { "beekeeping hat",     "Imkerhut",          "chapeau d'apiculture",            "sombrero de apicultura",       "Сітка від комах", "Сетка от насекомых", "反昆虫的网" });
        
        output.Add("shirt",                 new List<string>() { "shirt",     "Hemd",          "chemise",            "camisa",       "Сорочка", "Рубашка", "衬衫" });
        output.Add("summer canvas jacket",                 new List<string>() { "summer canvas jacket",     "Sommer-Canvas-Jacke",          "veste en toile d'été",            "chaqueta de lona de verano",       "Літня куртка", "Летняя парусиновая куртка", "夏天外衣" });
        output.Add("autumn jacket",                 new List<string>() { "autumn jacket",     "Herbstjacke",          "veste d'automne",            "chaqueta de otoño",       "Осіння куртка", "Осенняя куртка", "秋天外衣" });
        output.Add("body armour jacket",                 new List<string>() { "body armor jacket",     "Protektoren Jacke",          "veste protectrice",            "chaqueta protectora",       "Куртка з елементами захисту", "Куртка с элементами защиты", "战术的外衣" });
        output.Add("winter insulated jacket",                 new List<string>() { "winter insulated jacket",     "Winter isolierte Jacke",          "veste isolante d'hiver",            "chaqueta con aislamiento de invierno",       "Зимова куртка", "Зимняя утепленная куртка", "冬天外衣" });
        
        output.Add("shorts",                 new List<string>() { "shorts",     "kurze Hose",          "short",            "pantalones cortos",       "Шорти", "Шорты", "短裤" });
        output.Add("canvas pants",                 new List<string>() { "canvas pants",     "Leinenhosen",          "pantalon de toile",            "pantalones de lona",       "Літні штани", "Парусиновые брюки", "帆布的裤子" });
        output.Add("jeans",                 new List<string>() { "jeans",     "Jeans",          "jeans",            "jeans",       "джинси", "Джинсы", "牛仔裤" });
        output.Add("protective pants",                 new List<string>() { "protective pants",     "Protektoren Hose",          "pantalon de protection",            "pantalones protectores",       "Штани з елементами захисту", "Штаны с элементами защиты", "战术的裤子" });
        output.Add("insulated pants",                 new List<string>() { "insulated pants",     "warme Winterhose",          "pantalon chaud hiver",            "invierno cálido pantalones",       "Утеплені штани", "Утепленные штаны", "冬天的裤子" });
        
        output.Add("moccasins",                 new List<string>() { "moccasins",     "Mokassins",          "mocassins",            "mocasines",       "Мокасини", "Мокасины", "豆豆鞋" });
        output.Add("military boots",                 new List<string>() { "military boots",     "Militärstiefel",          "bottes militaires",            "botas militares",       "Берци", "Берцы", "军靴" });
        output.Add("rubber boots",                 new List<string>() { "rubber boots",     "Gummistiefel",          "bottes en caoutchouc",            "botas de goma",       "Гумові чоботи", "Резиновые сапоги", "胶靴" });
        output.Add("winter boots",                 new List<string>() { "winter boots",     "Winterstiefel",          "bottes d'hiver",            "botas de invierno",       "Зимові черевики", "Зимние ботинки", "冬天靴" });
        output.Add("tactical boots",                 new List<string>() { "tactical boots",     "taktische Stiefel",          "bottes tactiques",            "botas tácticas",       "Тактичні берци", "Тактические берцы", "战术的军靴" });
        
        // These keys begin with a digit and contain a hyphen. They are matched exactly like any
        // other key, with no number parsing.
        output.Add("5-cell bag",                 new List<string>() { "5-cell bag",     "5-Zellen-Tasche",          "sac à 5 cellules",            "bolsa de 5 células",       "Сумка на 5 комірок", "Сумка на 5 ячеек", "手提包、在内含五个内部" });
        output.Add("10-cell bag",                 new List<string>() { "10-cell bag",     "10-Zellen-Tasche",          "sac à 10 cellules",            "bolsa de 10 células",       "Сумка на 10 комірок", "Сумка на 10 ячеек", "手提包、在内含十个内部" });
        
        // The lower-case amulet keys here and the underscore keys such as "Amulet_Life" further
        // down are separate families. Nothing links an entry in one to an entry in the other.
        output.Add("indian amulet",                 new List<string>() { "Indian amulet",     "indisches Amulett",          "amulette indienne",            "amuleto indio",       "Індіанський амулет", "Индейский амулет", "印第安人的护身符" });
        output.Add("pharaoh amulet",                 new List<string>() { "pharaoh amulet",     "Pharaoamulett",          "amulette pharaon",            "amuleto del faraón",       "Амулет фараона", "Амулет фараона", "法老的护身符" });
        output.Add("dead man amulet",                 new List<string>() { "dead man amulet",     "Totemamulett",          "amulette de l'homme mort",            "amuleto del hombre muerto",       "Амулет мерця", "Амулет мертвеца", "死人的护身符" });
        output.Add("lucky rabbit foot",                 new List<string>() { "lucky rabbit foot",     "glücklicher Kaninchenfuß",          "pied de lapin chanceux",            "pie de conejo con suerte",       "Кроляча лапка", "Кроличья лапка", "兔腿" });
        output.Add("horseshoe",                 new List<string>() { "horseshoe",     "Hufeisen",          "fer à cheval",            "herradura",       "Підкова", "Подкова", "蹄铁" });
        output.Add("four leaf clover",                 new List<string>() { "four leaf clover",     "vierblättriges Kleeblatt",          "trèfle à quatre feuilles",            "trébol de cuatro hojas",       "Щаслива конюшина", "Четырехлистный клевер", "三叶草" });
        
        output.Add("knife",                 new List<string>() { "knife",     "Messer",          "couteau",            "cuchillo",       "Ніж", "Нож", "刀" });
        output.Add("metal pipe",                 new List<string>() { "metal pipe",     "Metallrohr",          "tuyau métallique",            "tubo de metal",       "Металева труба", "Металлическая труба", "管子" });
        output.Add("baseball bat",                 new List<string>() { "baseball bat",     "Baseballschläger",          "batte de baseball",            "bate de béisbol",       "Бейсбольна битка", "Бейсбольная бита", "击棒" });
        output.Add("spear",                 new List<string>() { "spear",     "Speer",          "lance",            "lanza",       "Спис", "Копье", "长矛" });
        output.Add("machete",                 new List<string>() { "machete",     "Machete",          "machette",            "machete",       "Мачете", "Мачете", "开山刀" });
        output.Add("gun",                 new List<string>() { "gun",     "Gewehr",          "pistolet",            "pistola",       "Пістолет", "Пистолет", "手枪" });
        output.Add("revolver",                 new List<string>() { "revolver",     "Revolver",          "revolver",            "revólver",       "Револьвер", "Револьвер", "转轮手枪" });
        // The key "uzi" is lower-case while its English text is capitalised. Lookups must use the
        // lower-case key.
        output.Add("uzi",                 new List<string>() { "Uzi",     "Uzi",          "Uzi",            "Uzi",       "Узі", "Узи", "乌兹冲锋枪" });
        output.Add("torch",                 new List<string>() { "torch",     "Fackel",          "torche",            "antorcha",       "Смолоскип", "Факел", "火把" });
        
        output.Add("small first aid kit",                   new List<string>() { "small first aid kit",     "Erste Hilfe Set klein",          "petite trousse de premiers soins",            "pequeño botiquín de primeros auxilios",       "Мала аптечка", "Маленькая аптечка", "小号药箱" });
        output.Add("large first aid kit",                   new List<string>() { "large first aid kit",     "großes Erste Hilfe Set",          "grande trousse de premiers soins",            "gran botiquín de primeros auxilios",       "Велика аптечка", "Большая аптечка", "大号药箱" });
        output.Add("military first aid kit",                   new List<string>() { "military first aid kit",     "Erste Hilfe Kasten",          "trousse de premiers soins militaire",            "botiquín de primeros auxilios militar",       "Військова аптечка", "Военная аптечка", "战药箱" });
        // The key is spelled "antidot", the same as the English string, and must be looked up in
        // that form.
        output.Add("antidot",                   new List<string>() { "antidot",     "Antidot",          "antidote",            "antídoto",       "Протиотрута", "Противоядие", "解毒药" });
        output.Add("chemical reagent",                   new List<string>() { "chemical reagent",     "chemisches Reagens",          "réactif chimique",            "reactivo químico",       "Хімреактив", "Химреактив", "化学试剂" });
        output.Add("healing tincture",                   new List<string>() { "healing tincture",     "heilende Tinktur",          "teinture médicinale",            "tintura medicinal",       "Лікувальна мікстура", "Лечебная микстура", "血瓶" });

        // The key carries its own suffix and is matched verbatim. The volume is fixed digits
        // inside each string, with a point in most columns and a comma in the seventh. Changing
        // the shown volume means editing the strings, not the key.
        output.Add("water05t",                   new List<string>() { "water 0.5",     "Wasser 0.5",          "eau 0.5",            "agua 0.5",       "Вода 0.5", "Вода 0.5", "普通水 0,5" });
        output.Add("swater05t",                   new List<string>() { "sparkling water 0.5",     "Sprudel  0.5",          "eau pétillante 0.5",            "agua con gas 0.5",       "Газована вода 0.5", "Газированная вода 0.5", "汽水 0,5" });
        output.Add("water15t",                   new List<string>() { "water 1.5",     "Wasser 1.5",          "eau 1.5",            "agua 1.5",       "Вода 1.5", "Вода 1.5", "普通水 1,5" });
        output.Add("swater15t",                   new List<string>() { "sparkling water 1.5",     "Sprudel 1.5",          "eau pétillante 1.5",            "agua con gas 1.5",       "Газована вода 1.5","Газированная вода 1.5", "汽水 1,5" });
        output.Add("water60t",                   new List<string>() { "water 6.0",     "Wasser 6.0",          "eau 6.0",            "agua 6.0",       "Вода 6.0", "Вода 6.0", "普通水 6" });
        
        output.Add("warm tea",                   new List<string>() { "warm tea",     "warmer Tee",          "thé chaud",            "té caliente",       "Теплий чай", "Теплый чай", "红茶" });
        output.Add("cold green tea",                   new List<string>() { "cold green tea",     "kalter grüner Tee",          "thé vert froid",            "té verde frío",       "Охолоджений зелений чай", "Охлажденный зеленый чай", "绿茶" });
        output.Add("hot coffee",                   new List<string>() { "hot coffee",     "heißer Kaffee",          "café chaud",            "café caliente",       "Гаряча кава", "Горячий кофе", "咖啡" });
        
        output.Add("small batteries",                   new List<string>() { "small batteries",     "kleine Batterien",          "petites batteries",            "pilas pequeñas",       "Маленькі батарейки", "Маленькие батарейки", "small batteries" });
        output.Add("large batteries",                   new List<string>() { "large batteries",     "große Batterien",          "grandes batteries",            "baterías grandes",       "Великі батарейки", "Большие батарейки", "large batteries" });


        //store sections
        output.Add("all",                           new List<string>() { "All",         "Alles",        "Tout",             "Todo",                 "Усі товари",   "Все товары",   "所有产品" });
        output.Add("popular",                       new List<string>() { "Popular",     "Beliebt",      "Populaire",        "Popular",              "Популярне",   "Популярное",   "流行的产品"});
        output.Add("sale",                          new List<string>() { "Sale",        "Sale",         "Sale",             "Sale",                 "Розпродаж",   "Распродажа",   "Sale" });
        output.Add("metal detectors",               new List<string>() { "Metal detectors",     "Metalldetektoren",         "Détecteurs de métaux",             "Detectores de metales",                        "Металошукачі", "Металлоискатели", "金属探测器" });
        output.Add("weapons",                       new List<string>() { "Weapons",     "Waffen",        "Armes",          "Armas",                 "Зброя",   "Вооружение",   "军装置" });
        output.Add("equipment",                     new List<string>() { "Equipment",        "Ausrüstung",        "équipement",          "Equipo",                 "Екіпірування",   "Экипировка",   "装备品" });
        output.Add("med kits",                      new List<string>() { "Med kits",        "Med-Kits",       "Kits médicaux",         "Kits médicos",                 "Ліки",   "Aптечки",   "药箱" });
        output.Add("accessories",                  new List<string>() { "Accessories",     "Zubehör",         "Accessoires",         "Accesorios",                 "Aксессуари", "Aксессуары", "辅助用品" }); 
        
        // The zone keys rome, egypt, medieval, amber and wildwest each have matching keys formed
        // by appending "desc" and "_end" further down. A caller that derives keys this way finds
        // all three for each of these five zones.
        output.Add("rome",                  new List<string>() { "Ancient Rome",    "Das alte Rom",        "Rome antique",         "Antigua Roma",         "Стародавній Рим", "Древний Рим", "古罗马" });
        output.Add("egypt",                 new List<string>() { "Ancient Egypt",   "Altes Ägypten",       "Égypte antique",       "Antiguo Egipto",       "Стародавній Єгипет", "Древний Египет", "古埃及" });
        output.Add("medieval",              new List<string>() { "Medieval Europe", "Mittelalterliches Europa",    "l'Europe médiévale", "Europa medieval",      "Середньовічна Європа", "Средневековая Европа", "欧洲中世纪" });
        output.Add("amber",                 new List<string>() { "Amber",           "Bernstein",           "L’ambre",              "Ámbar",                "Бурштин", "Янтарь", "琥珀" });
        output.Add("wildwest",              new List<string>() { "Wild West",       "Wilder Westen",       "Far West",             "Salvaje Oeste",        "Дикий захід", "Дикий Запад", "美国旧西部" });

        // The \n inside each string starts a new line when displayed. Some columns put a space
        // before it, and that space then sits at the end of the first line.
        output.Add("intro",                 new List<string>() { "John is the greatest treasure hunter in the world.\nWill you join the hunt?", "John ist der größte Schatzsucher der Welt.\nWerden Sie sich der Schatzsuche anschließen?", "John est le plus grand chasseur de trésors du monde. \nVoulez-vous rejoindre la recherche?", "John es el mejor cazador de tesoros del mundo. \n¿Te unirás a la búsqueda?", "Джон - видатний шукач скарбів у світі. \nПриєднаєшся до пошуків?", "Джон - величайший кладоискатель в мире. \nПрисоединишься к поискам?", "约翰 - 世界上最伟大宝藏寻找人。\n你想不想加入他一起寻找？" });
        // "tutorial" and "tutorialdesc" hold the same word in all seven columns, so switching
        // language changes nothing in what they show.
        output.Add("tutorial",              new List<string>() { "Tutorial",                 "Tutorial", "Tutorial", "Tutorial", "Tutorial", "Tutorial", "Tutorial" });
        
        output.Add("tutorialdesc",          new List<string>() { "Tutorial",     "Tutorial",    "Tutorial",    "Tutorial",         "Tutorial",         "Tutorial",         "Tutorial" });
        // Line breaks here are written as \r\n, while the zone texts use \n. A caller that splits
        // text into lines has to handle both forms. The exchange figure inside this text is
        // literal.
        output.Add("tutorial_end",          new List<string>() { "Welcome to the Secrets of the Earth 2!\r\nHere you can collect diamonds. Collect and exchange. 1 USD = 30 diamonds. Press 'Receive a prize'\r\nGood luck, treasure hunters!",
                                                                 "Willkommen zu den Geheimnissen der Erde 2!\r\nHier kannst du Diamanten sammeln. Sammle und tausche. 1 USD = 30 Diamanten. Drücke das 'Preis erhalten'\r\nViel Glück, Schatzsucher!",
                                                                 "Bienvenue dans les Secrets de la Terre!\r\nIci, vous pouvez collecter des diamants. Recueillir et échanger. 1 USD = 30 diamants. Appuyez sur le 'Obtenir un prix'\r\nBonne chance aux chasseurs de trésors!",
                                                                "¡Bienvenido a los Secretos de la Tierra 2!\r\nAquí puede recoger diamantes. Recoger e intercambiar. 1 USD = 30 diamantes. Presione el 'Obtener un premio'\r\n¡Buena suerte, cazadores de tesoros!",
                                                                "Ласкаво просимо в Секрети Землі 2!\r\nТут ви можете збирати діаманти. Збери та обміняй. 1 USD = 30 діамантів. Тисни 'Отримати приз'\r\nУспіху вам, шукачі скарбів!",
                                                                "Добро пожаловать в Секреты Земли 2!\r\nЗдесь вы можете собирать алмазы. Собери и обменяй. 1 USD = 30 алмазов. Жми 'Получить приз'\r\nУдачи, искатели сокровищ!",
                                                                "欢迎来到地球的秘密2！\r\n在这里，您可以收集钻石。收集和交换。1美元= 30颗钻石。按 '您收到奖品'\r\n祝你好运，寻宝者！"});
        
        // This holds the same exchange sentence that is embedded in "tutorial_end". The two keys
        // store the figure separately, so a rate change must be made in both.
        output.Add("exchangeRate",          new List<string>() { "Collect and exchange. 1 USD = 30 diamonds",   "Sammle und tausche. 1 USD = 30 Diamanten",    "Recueillir et échanger. 1 USD = 30 diamants",    "Recoger e intercambiar. 1 USD = 30 diamantes",    "Збери та обміняй. 1 USD = 30 діамантів",    "Собери и обменяй. 1 USD = 30 алмазов",    "收集和交换。1美元= 30颗钻石" });
        // The layout across several source lines is only for readability. Each string is still a
        // single literal, and the list keeps one entry per language in the usual column order.
        output.Add("medievaldesc",          new List<string>() { "As the ancient world fell, all treasures were taken to the cities of medieval Europe. \nSolve the secrets of the Templars, find the legendary Grail!",
                                                                 "Als die antike Welt fiel, wurden alle Reichtümer in die Städte des mittelalterlichen Europas ausgeführt. \nLöse die Geheimnisse der Templer auf, finde den legendären Gral!",
                                                                 "Quand le monde antique est tombé, tous les trésors ont été pris aux villes de l'Europe médiévale. \nRésolvez les secrets des Templiers, trouvez le légendaire Graal!",
                                                                "Cuando el mundo antiguo cayó, todos los tesoros fueron llevados a las ciudades de la Europa medieval. \n¡Resuelve los secretos de los Templarios, encuentra el legendario Grial!",
                                                                "Коли занепав античний світ, всі багатства вивезли в міста середньовічної Європи. \nРозгадай таємниці тамплієрів, знайди легендарний Грааль!",
                                                                "Когда пал античный мир, все богатства вывезли в города средневековой Европы. \nРазгадай секреты тамплиеров, найди легендарный Грааль!",
                                                                "古典时代的世界衰落以后，所有宝藏被搬运到欧洲中世纪的城市。\n猜中圣殿骑士的谜语、找一下传说的圣杯吧！"});
        // The reward of 40 coins is fixed text in each string. The other zones' _end keys repeat
        // the same sentence with 25 for rome, 30 for egypt, 50 for wildwest and 100 for amber.
        output.Add("medieval_end",          new List<string>() { "Find all the treasures and get 40 coins as a reward.\nGood luck!",  "Finde alle Schätze und erhalte 40 Münzen als Belohnung.\nViel Glück!",
                                                                 "Trouvez tous les trésors et obtenez 40 pièces en récompense.\nBonne chance!",     "Encuentra todos los tesoros y obtén 40 monedas como recompensa. \nBuena suerte!",
                                                                  "Знайди всі скарби та отримай у винагороду 40 монет!\nУспіхів у пошуках!", "Найди все сокровища и получи в награду 40 монет.\nУдачи в поисках!",
                                                                  "来寻找所有的宝藏并获得 40 硬币的奖励。\n祝你好运气！"});

        // The source puts one or two strings on each line. Only their order in the list counts,
        // and it must stay en, de, fr, sp, ua, ru, ch for L_Str to pick the right one.
        output.Add("romedesc",              new List<string>() { "The Eternal City that hides thousands of secrets. \nFind treasures of the ancient emperors in the shadows of Colosseum!",
                                                                    "Die Ewige Stadt, wo Tausende von Geheimnissen versteckt sind. \nFinden Sie Schätze der alten Kaiser im Schatten des Kolosseums!",
                                                                    "La cité éternelle, qui cache des milliers de secrets. \nTrouvez les trésors des anciens empereurs dans l'ombre du Colisée!",
                                                                    "La Ciudad Eterna, que esconde miles de secretos. \n¡Encuentra tesoros de los emperadores antiguos en las sombras del Coliseo!",
                                                                    "Вічне місто, що приховує тисячоліття таємниць. \nВідшукай в тіні Колізею скарби стародавніх імператорів!",
                                                                    "Вечный город, скрывающий тысячелетия тайн. \nОтыщи в тени Колизея сокровища древних императоров!",
                                                                    "马不朽之城保守几千年历史的秘密。\n在罗马斗兽场荫下来找古老皇帝们的宝藏吧！"});
        // Example: with langIndex 5, L_Str("rome_end") returns the sixth string, the one with 25
        // coins in that language.
        output.Add("rome_end",              new List<string>() { "Find all the treasures and get 25 coins as a reward.\nGood luck!",    "Finde alle Schätze und erhalte 25 Münzen als Belohnung.\nViel Glück!",
                                                                 "Trouvez tous les trésors et obtenez 25 pièces en récompense.\nBonne chance!", "Encuentra todos los tesoros y obtén 25 monedas como recompensa. \nBuena suerte!",
                                                                 "Знайди всі скарби та отримай у винагороду 25 монет!\nУспіхів у пошуках!", "Найди все сокровища и получи в награду 25 монет.\nУдачи в поисках!",
                                                                 "来寻找所有的宝藏并获得 25 硬币的奖励。\n祝你好运气！"});

        output.Add("egyptdesc",             new List<string>() { "Plunge into the mysterious atmosphere of the ancient Pyramids. \nEscape all traps and take hold of pharaoh's treasure!",
                                                                    "Tauchen Sie in die geheimnisvolle Atmosphäre der alten Pyramiden ein. \nWeiche alle Fallen aus und nimm die Schätze der Pharaonen ein!",
                                                                    "Plongez dans l'atmosphère mystérieuse des anciennes pyramides. \nÉchappez à tous les pièges et emparez-vous du trésor du pharaon!",
                                                                    "Sumérgete en la misteriosa atmósfera de las pirámides antiguas. \n¡Escapa todas las trampas y toma el tesoro del faraón!",
                                                                    "Поринь у загадкову атмосферу стародавніх пірамід. \nОбійди всі пастки і заволодій скарбами фараонів!",
                                                                    "Окунись в загадочную атмосферу древних пирамид. \nОбойди все ловушки и завладей сокровищами фараонов!",
                                                                    "沉浸一下到金字塔的神秘气氛。\n避免所有圈套，而获得法老的宝藏吧！"});
        // Several columns put a space before \n, so the first displayed line ends with that space.
        output.Add("egypt_end",             new List<string>() { "Find all the treasures and get 30 coins as a reward.\nGood luck!", "Finde alle Schätze und erhalte 30 Münzen als Belohnung.\nViel Glück!", 
                                                                  "Trouvez tous les trésors et obtenez 30 pièces en récompense.\nBonne chance!", "Encuentra todos los tesoros y obtén 30 monedas como recompensa. \nBuena suerte!",
                                                                  "Знайди всі скарби та отримай у винагороду 30 монет!\nУспіхів у пошуках!", "Найди все сокровища и получи в награду 30 монет.\nУдачи в поисках!",
                                                                  "来寻找所有的宝藏并获得 30 硬币的奖励。\n祝你好运气！"});

        output.Add("wildwestdesc",          new List<string>() { "Incredible treasures of Indian civilizations. Buried chests from robbed stagecoaches. \nAll this can be yours! Ready for hunt?",
                                                                  "Die unzähligen Schätze der indischen Zivilisationen. Begrabene Truhen von beraubten Kutschen. \nAll das kann dir gehören! Bist du bereit zur Schatzsuche?",
                                                                  "Les trésors incroyables des civilisations indiennes. Les coffres enterrés des diligences pillées. \nTout ça vous attend! Étes- vous prêt à commencer à chercher?",
                                                                  "Increíbles tesoros de las civilizaciones indias. Cofres enterrados de diligencias robadas. \n¡Todo esto puede ser tuyo! ¿Listo para empezar a buscar?",
                                                                  "Незліченні скарби індіанських цивілізацій. Закопані скрині з пограбованих диліжансів. \nУсе це може стати твоїм! Готовий почати пошуки?",
                                                                  "Несметные сокровища индейских цивилизаций. Закопанные сундуки с ограбленных дилижансов. \nВсе это может стать твоим! Готов начать поиски?",
                                                                  "印第安人文明的金银财宝。已埋入土中的箱子来自被抢劫的驿站马车。\n这一切将会属于你！你准备好开始寻找吗？"});
        // The source puts two strings on most lines here. A string added or dropped on any line
        // shifts every later column, and the list would then no longer line up with langToIndex.
        output.Add("wildwest_end",          new List<string>() {  "Find all the treasures and get 50 coins as a reward.\nGood luck!",   "Finde alle Schätze und erhalte 50 Münzen als Belohnung.\nViel Glück!",
                                                                  "Trouvez tous les trésors et obtenez 50 pièces en récompense.\nBonne chance!", "Encuentra todos los tesoros y obtén 50 monedas como recompensa. \nBuena suerte!",
                                                                  "Знайди всі скарби та отримай у винагороду 50 монет!\nУспіхів у пошуках!", "Найди все сокровища и получи в награду 50 монет.\nУдачи в поисках!",
                                                                  "来寻找所有的宝藏并获得 50 硬币的奖励。\n祝你好运气！"});

        output.Add("amberdesc",             new List<string>() { "Amber is the sun, frozen in a stone. Olevsk is the richest deposit in the world. Try your luck! \nDig up the biggest nugget!", 
                                                                  "Bernstein ist die Sonne, in einem Stein eingefroren. Olewsk ist die reichste Fundstätte der Welt. Versuch dein Glück! \nGrabe den größten Klumpen aus!",
                                                                  "L'ambre est le soleil, gelé dans une pierre. Olevsk est le gisement le plus riche du monde. Tentez votre chance! \nDéterrez la plus grosse pépite!",
                                                                  "Ámbar es el sol, congelado en una piedra. Olevsk es el depósito más rico del mundo. ¡Prueba tu suerte! \n¡Encuentra la joya más grande!",
                                                                  "Бурштин це сонце, застигле в камені. Олевськ - найбагатше родовище в світі. Випробуй вдачу! \nВикопай найбільший самородок!",
                                                                  "Янтарь - солнце, застывшее в камне. Олевск - богатейшее месторождение в мире. Испытай удачу! \nВыкопай самый большой самородок!",
                                                                  "琥珀 - 是太阳凝固成石头里。奥列夫斯克 - 世界上最高品位的矿床。碰碰运气吧！\n挖出一下最大的一块琥珀吧！"});
        // At 100 coins, this is the largest of the five rewards written into the zone _end
        // strings. It is fixed text like the others.
        output.Add("amber_end",             new List<string>() { "Find all the treasures and get 100 coins as a reward.\nGood luck!", "Finde alle Schätze und erhalte 100 Münzen als Belohnung.\nViel Glück!", 
                                                                  "Trouvez tous les trésors et obtenez 100 pièces en récompense.\nBonne chance!", "Encuentra todos los tesoros y obtén 100 monedas como recompensa. \nBuena suerte!",
                                                                  "Знайди всі скарби та отримай у винагороду 100 монет!\nУспіхів у пошуках!", "Найди все сокровища и получи в награду 100 монет.\nУдачи в поисках!",
                                                                  "来寻找所有的宝藏并获得 100 硬币的奖励。\n祝你好运气！"});

        // Keys in this group use capitalised words joined by underscores, unlike the lower-case
        // keys above. Callers must use exactly that form, because lookup is case-sensitive.
        output.Add("Treasure_Key",                  new List<string>() { "Lock pick",          "Meisterschlüssel",      "Clé squelette",         "Ganzúa",                 "Відмичка",     "Отмычка",  "骨架钥匙" });
        output.Add("Amulet_Life",                   new List<string>() { "Amulet of Life",     "Amulett des Lebens",    "Amulette de vie",       "Amuleto de la vida",     "Амулет життя",  "Амулет жизни", "生命护身符" });

        // Amulet_Life_Part is a separate key, not a suffix lookup on Amulet_Life. L_Str never
        // falls back from one key to another.
        output.Add("Amulet_Life_Part",              new List<string>() { "Fragment of the amulet of life",     "Fragment des Amuletts des Lebens",    "Fragment de l'amulette de la vie",       "Fragmento del amuleto de la vida",     "Уламок амулету життя",  "Обломок амулета жизни", "生命护身符的碎片" });
        output.Add("Amulet_Caesar",                 new List<string>() { "Amulet of Caesar",   "Amulett von Caesar",      "Amulette de César",     "Amuleto de César",       "Амулет Цезаря",   "Амулет Цезаря", "凯撒护身符" });
        output.Add("Amulet_Horus",                  new List<string>() { "Amulet Horus",       "Amulett Horus",        "Amulette Horus",        "Amuleto Horus",        "Амулет Гора",   "Амулет Гора",  "荷魯斯之眼" });
        output.Add("Amulet_Condor",                 new List<string>() { "Amulet Condor",      "Amulett Der Kondor",   "Amulette Le condor",    "Amuleto El cóndor",    "Амулет Кондор", "Амулет Кондор", "“神鹫”护身符" });

        // The tutorial keys are numbered but not contiguous. They run from tut100 to tut121, with
        // tut109a and tut109b inserted, then tut123, tut124 and tut710. There is no tut122, so a
        // caller that builds keys from a counter gets "ERROR" at the gaps.
        output.Add("tut100",                new List<string>() { "To return to the menu, go outside the game zone.", "Um zum Menü zurückzukehren, gehen Sie außerhalb der Spielzone.", "Pour revenir au menu, sortez de la zone de jeu.","Para regresar al menú, salga de la zona de juego.","Щоб повернутись до меню, вийди за межі ігрової зони.","Для возвращения в меню выйди за границу игровой зоны.","为了要返回到菜单，请过到游戏场外。" });
        output.Add("tut101",                new List<string>() { "Hello, treasure hunter!", "Hallo, Schatzjäger!", "Bonjour, chasseur de trésor!", "Hola, cazadore de tesoros!", "Привіт, шукач скарбів!", "Привет, искатель сокровищ!", "宝藏寻找者，你好！" });
        // Inside a double-quoted C# string, \' is simply an apostrophe. The escape is accepted and
        // changes nothing in the stored text.
        output.Add("tut102",                new List<string>() { "Let\'s get acquainted with the interface.", "Machen wir uns mit der Schnittstelle vertraut.", "Familiarisons-nous avec l\'interface.", "Vamos a familiarizarse con la interfaz.", "Давай познайомимося з інтерфейсом.", "Давай познакомимся с интерфейсом.", "Let\'s get acquainted with the interface." });
        output.Add("tut103",                new List<string>() { "These are inventory, store, settings, achievements.", "Dies sind Inventar, Laden, Einstellungen, Erfolge.", "Ce sont l\'inventaire, le magasin, la configuration, les réalisations.", "Estos son inventario, tienda, configuración, logros.", "Це інвентар, магазин, налаштування, досягнення.", "Это инвентарь, магазин, настройки, достижения.", "These are inventory, store, settings, achievements." });
        output.Add("tut104",                new List<string>() { "Go into the settings and name your character.", "Gehe zu den Einstellungen und nenne deinen Charakter.", "Aller à la configuration et nommez votre personnage.", "Ve a la configuración y nombra a tu personaje.", "Перейди до налаштувань та назви свого персонажа.", "Зайди в настройки и назовите своего персонажа.", "Go into the settings and name your character." });
        output.Add("tut105",                new List<string>() { "Let\'s go on the first expedition.", "Lass uns zur ersten Expedition gehen.", "Allons à la première expédition.", "Vayamos a la primera expedición.", "Давай поїдемо до твоєї першої експедиції.", "Давай отправимся в первую экспедицию.", "我们一起第一次外出勘察吧。" });
        output.Add("tut106",                new List<string>() { "Now you\'re at the site of the excavation.", "Jetzt sind Sie am Ort der Ausgrabung.", "Maintenant vous êtes sur le site de l\'excavation.", "Ahora estás en el sitio de la excavación.", "Зараз ти знаходишся на ділянці розкопок.", "Сейчас ты на месте раскопок. ", "现在我们在发掘地点。" });
        output.Add("tut107",                new List<string>() { "Let\'s figure out how to control the character.", "Lassen Sie uns herausfinden, wie man den Charakter kontrolliert.", "Voyons voir comment contrôler le personnage.", "Veamos cómo controlar el personaje.", "Давай подивимося, як керувати персонажем.", "Давай разберемся, как управлять персонажем. ", "我们要学会怎么可操控角色。" });
        output.Add("tut108",                new List<string>() { "This is the button for switching the search mode and combat.", "Dies ist die Schaltfläche zum Umschalten zwischen Suchmodus und Kampf.", "C\'est le bouton pour basculer entre le mode de recherche et le combat.", "Este es el botón para alternar entre el modo de búsqueda y el combate.", "Це кнопка перемикання режиму пошуку артефактів і бою.", "Это кнопка переключения режима поиска артефактов и боя.", "This is the button for switching the search mode and combat." });
        output.Add("tut109",                new List<string>() { "This is a move button.", "Dies ist eine Schaltfläche zum Verschieben.", "Ceci est un bouton de mouvement.", "Este es un botón de movimiento.", "Це кнопка руху.", "Это кнопка передвижения.", "这里按钮“动作”。" });
        // tut109a and tut109b come between tut109 and tut110 only in the source. Dictionary keys
        // carry no order, so any sequence of steps has to come from the caller.
        output.Add("tut109a",               new List<string>() { "This is an inventory button.", "Dies ist eine Inventarschaltfläche.", "Ceci est un bouton d\'inventaire.", "Este es un botón de inventario.", "Це кнопка інвентарю.", "Это кнопка инвентаря.", "工具按钮。" });
        output.Add("tut109b",               new List<string>() { "This is an action button.", "Dies ist eine Aktionsschaltfläche.", "Ceci est un bouton d\'action.", "Este es un botón de acción.", "Це кнопка дії.", "Это кнопка действия.", "行动按钮。" });
        output.Add("tut110",                new List<string>() { "Let\'s check this place with a metal detector.", "Lassen Sie uns diesen Ort mit einem Metalldetektor überprüfen.", "Vérifions cet endroit avec un détecteur de métaux.", "Revisemos este lugar con un detector de metales.", "Давай перевіримо ділянку за допомогою металошукача.", "Давайте проверим площадку с помощью металлоискателя.", "我们用金属探测器检查一下场子。" });
        output.Add("tut111",                new List<string>() { "Go to the indicator.", "Gehe zum Indikator.", "Aller à l\'indicateur.", "Ve al indicador.", "Підійди до мітки.", "Подойди к метке. ", "你过来到标志。" });
        output.Add("tut112",                new List<string>() { "Now dig up the treasure!", "Jetzt den Schatz ausgraben!", "Creuser le trésor maintenant!", "¡Excavar el tesoro ahora!", "Розкопуй скарби!", "Теперь выкапывай сокровище!", "现在要发掘宝藏吧！" });
        output.Add("tut113",                new List<string>() { "Excellent! Your first find!", "Ausgezeichnet! Dein erster Fund!", "Excellent! Votre première trouvaille!", "Excelente! ¡Tu primer hallazgo!", "Супер! Твоя перша знахідка!", "Отлично! Твоя первая находка!", "很棒！这是你的第一次发现东西！" });
        output.Add("tut114",                new List<string>() { "Here you can meet the tomb robbers.", "Hier können Sie die Grabräuber treffen.", "Ici vous pouvez rencontrer les voleurs de tombes.", "Aquí puedes conocer a los ladrones de tumbas.", "Тут ти можеш також зустріти розкрадачів гробниць.", "Здесь ты также можешь встретить расхитителей гробниц.", "在这里你也会碰到盗墓人。" });
        output.Add("tut115",                new List<string>() { "Switch to combat mode and attack the enemy.", "Wechsle in den Kampfmodus und greife den Gegner an.", "Passez en mode combat et attaquez l\'adversaire.", "Cambia al modo de combate y ataca al oponente.", "Перемикайся в режим бою і атакуй ворога.", "Переключайся в режим боя и атакуй врага.", "转到战斗状态并攻击敌人。" });
        output.Add("tut116",                new List<string>() { "Oh! Something went wrong. The enemies were stronger. Will be lucky another time.", "Oh! Etwas ist schief gelaufen. Die Feinde waren stärker. Wird ein anderes Mal Glück haben.", "Oh! Quelque chose s\'est mal passé. Les ennemis étaient plus forts. Tu seras chanceux une autre fois.", "Oh! Algo salió mal. Los enemigos fueron más fuertes. Será afortunado en otro momento.", "Ой! Щось пішло не так. Вороги виявилися сильнішими. Пощастить іншим разом.", "Ой! Что-то пошло не так. Враги оказались сильнее. Повезет в другой раз.", "咬哟！出了问题。敌人是比较强。下次再来碰运气。" });
        output.Add("tut117",                new List<string>() { "Well done! Now you know how to defend yourself.", "Gut gemacht! Jetzt weißt du, wie du dich verteidigen kannst.", "Bien fait! Maintenant vous savez comment vous défendre.", "¡Bien hecho! Ahora sabes cómo defenderte.", "Молодець! Тепер ти вмієш захищатися.", "Молодец! Теперь ты знаешь, как защищаться.", "好样的！现在你学会了怎么保护自己。" });
        output.Add("tut118",                new List<string>() { "You were wounded. Let\'s learn to use the first aid kit. Use it.", "Du wurdest verwundet. Lasst uns lernen, das Erste-Hilfe-Set zu benutzen. Benutze es.", "Tu as été blessé. Apprenons à utiliser la trousse de premiers soins. Utilise le.", "Estabas herido. Aprendamos a usar el botiquín de primeros auxilios. Úselo.", "Тебе поранили. Давай навчимося користуватися аптечкою. Використовуй її.", "Тебя ранили. Давай научимся пользоваться аптечкой. Используй ее.", "你被受伤了。我们要学会怎么用药箱吧。你使用它一下。" });
        output.Add("tut119",                new List<string>() { "Excellent! Now you are healthy and full of energy!", "Ausgezeichnet! Jetzt bist du gesund und voller Energie!", "Excellent! Maintenant vous êtes en bonne santé et plein d\'énergie!", "Excelente! ¡Ahora estás sano y lleno de energía!", "Відмінно! Тепер ти здоровий і насичений енергією!", "Отлично! Теперь ты здоров и полон сил!", "好极了！现在你健康的而充满力量！" });
        output.Add("tut120",                new List<string>() { "Here is your inventory.", "Hier ist dein Inventar.", "Voici votre inventaire.", "Aquí está tu inventario.", "Тут ти можеш подивитися на свій інвентар.", "Здесь ты можешь посмотреть свой инвентарь.", "Here is your inventory." });
        output.Add("tut121",                new List<string>() { "Super! You have become an experienced adventurer!", "Großartig! Du bist ein erfahrener Abenteurer geworden!", "Génial! Vous êtes devenu un aventurier expérimenté!", "¡Estupendo! ¡Te has convertido en un aventurero experimentado!", "Чудово! Ти став досвідченим шукачем пригод!", "Супер! Теперь ты стал опытным искателем приключений!", "很棒！现在你变成老练的宝藏寻找人！" });
        output.Add("tut123",                new List<string>() { "Find all the treasures and get extra bonuses!", "Finde alle Schätze und erhalte Extra-Boni!", "Trouvez tous les trésors et obtenez des bonus supplémentaires!", "¡Encuentra todos los tesoros y obtén bonos extra!", "Знайди всі скарби і отримай додаткову винагороду!", "Найди все сокровища и получи дополнительные бонусы!", "来找所有的宝藏，并获得额外的奖金！" });
        output.Add("tut124",                new List<string>() { "Collect five fragments of the artifact and get additional bonuses!", "Sammle fünf Fragmente des Artefakts und erhalte zusätzliche Boni.", "Récupérez cinq fragments de l\'artefact et obtenez des bonus supplémentaires.", "Recoge cinco fragmentos del artefacto y obtén bonos adicionales.", "Збери п\'ять уламків артефакту та отримай додаткові бонуси!", "Собери пять осколков артефакта и получи дополнительные бонусы!", "收集护身符的五个碎片并获得额外奖励！" });
        output.Add("tut710",                new List<string>() { "You have a chance to find powerful amulets that will fill you with power.", "Du hast die Chance, mächtige Amulette zu finden, die dich mit Macht erfüllen werden.", "Vous avez l\'opportunité de trouver de puissantes amulettes qui vous rempliront de pouvoir.", "Tienes la oportunidad de encontrar poderosos amuletos que te llenarán de poder.", "На локаціях є шанс знайти потужні амулети, які наповнять тебе могутністю.", "На локациях есть шанс найти мощные амулеты, которые наполнят тебя могуществом.", "You have a chance to find powerful amulets that will fill you with power." });
        // This holds the same greeting line that opens "tutorial_end". The two are separate
        // entries and are edited separately.
        output.Add("rulesHeader",           new List<string>() { "Welcome to the Secrets of the Earth 2!", "Willkommen zu den Geheimnissen der Erde 2!", "Bienvenue dans les Secrets de la Terre!", "¡Bienvenido a los Secretos de la Tierra 2!", "Ласкаво просимо в Секрети Землі 2!", "Добро пожаловать в Секреты Земли 2!", "欢迎来到地球的秘密2！" });
        // "treasure chest" is a lower-case key containing a space, unlike the underscore key
        // "Treasure_Key" above.
        output.Add("treasure chest",        new List<string>() { "Treasure chest", "Schatzkiste", "Coffre au trésor", "Cofre del tesoro", "Скриня зі скарбами", "Сундук с сокровищами", "个藏宝箱" });

        output.Add("rulesText",      new List<string>() { "Rules of the game:\r\n" +
                                                          "- Select the game zone and its level. To select the level of the game zone, click on the first, second or third star.\r\n" +
                                                          "- To enter the game zone, purchase gold coins in the store.\r\n" +
                                                          "- Equipment, weapons and improvements can be bought in the store for diamonds.\r\n" +
                                                          "- Each artifact you will find gives you diamonds.\r\n" +
                                                          "- Collect all the artifacts in the game zone to get bonuses (even more diamonds!)\r\n" +
                                                          "- You also have a chance to find a treasure chest (a pile of diamonds!).\r\n" +
                                                          "- You can open the chest with a master key, which you will find on monsters.\r\n\r\n" +
                                                          "Good luck, treasure hunters!",

                                                          "Spielregeln:\r\n" +
                                                          "- Wähle den Spielbereich und dein Level. Um das Level des Spielbereichs auszuwählen, klicke auf den ersten, zweiten oder dritten Stern.\u00A0\r\n" +
                                                          "- Um den Spielbereich zu betreten, kaufe Goldmünzen im Laden.\r\n" +
                                                          "- Ausrüstung, Waffen und Verbesserungen können im Geschäft für Diamanten gekauft werden.\r\n" +
                                                          "- Für jedes gefundene Artefakt erhältst du Diamanten.\u00A0\r\n" +
                                                          "- Für jeden gefundenen Gegenstand erhältst du Diamanten.\r\n" +
                                                          "- Sammle alle Gegenstände des Spielbereichs, um Boni zu erhalten (noch mehr Diamanten!).\r\n" +
                                                          "- Du hast auch die Chance, eine Schatzkiste zu finden (ein Haufen Diamanten!).\r\n" +
                                                          "- Du kannst die Truhe mit einem Meisterschlüssel öffnen, den du auf Monstern findest.\r\n\r\n" +
                                                          "Viel Glück, Schatzsucher!",

                                                           "\r\nRègles du jeu:\r\n" +
                                                          "- Sélectionnez la zone de jeu et son niveau. Pour sélectionner le niveau de la zone de jeu, cliquez sur la première, la deuxième ou la troisième étoile.\r\n" +
                                                          "- Pour entrer dans la zone de jeu, achetez des pièces d'or dans le magasin.\r\n" +
                                                          "- Le matériel, les armes et les améliorations peuvent être achetés dans le magasin pour les diamants.\r\n" +
                                                          "- Chaque artefact que vous trouverez vous donne des diamants.\r\n" +
                                                          "- Récupérez tous les artefacts dans la zone de jeu pour obtenir des bonus (encore plus de diamants!)\r\n" +
                                                          "- Vous avez également une chance de trouver un coffre au trésor (un tas de diamants!).\r\n" +
                                                          "- Vous pouvez ouvrir le coffre avec une clé maîtresse que vous trouverez sur les monstres.\r\n\r\n" +
                                                          "Bonne chance aux chasseurs de trésors!",

                                                          "Reglas del juego:\r\n" +
                                                          "- Seleccione la zona de juego y su nivel. Para seleccionar el nivel de la zona de juego, haga clic en la primera, segunda o tercera estrella.\r\n" +
                                                          "- Para ingresar a la zona de juego, compre monedas de oro en la tienda.\r\n" +
                                                          "- Equipo, armas y mejoras se pueden comprar en la tienda de diamantes.\r\n" +
                                                          "- Cada artefacto que encuentres te dará diamantes.\r\n" +
                                                          "- Recoge todos los artefactos en la zona de juego para obtener bonos (¡incluso más diamantes!)\r\n" +
                                                          "- También tienes la oportunidad de encontrar el cofre del tesoro (¡un montón de diamantes!).\r\n" +
                                                          "- Puedes abrir el cofre con una llave maestra, que encontrarás en los monstruos.\r\n\r\n" +
                                                          "¡Buena suerte, cazadores de tesoros!",

                                                          "Правила гри:\r\n" +
                                                          "- Виберіть локацію та її рівень. Щоб вибрати рівень локації, натисніть на першу, другу або третю зірку.\r\n" +
                                                          "- Щоб увійти на локацію, придбайте золоті монети в магазині.\r\n" +
                                                          "- Спорядження, зброя і поліпшення можна купити в магазині за діаманти.\r\n" +
                                                          "- За кожен знайдений артефакт ви отримуєте діаманти.\r\n" +
                                                          "- Зберіть всі артефакти на локації, щоб отримати бонуси (ще більше діамантів!)\r\n" +
                                                          "- Також у вас є шанс знайти скриню зі скарбами (купа діамантів!).\r\n" +
                                                          "- Скриня відкривається відмичкою, яку ви зможете підібрати з монстрів.\r\n\r\n" +
                                                          "Успіху вам, шукачі скарбів!",

                                                          "Правила игры:\r\n" +
                                                          "- Выберите локацию и ее уровень. Чтобы выбрать уровень локации, нажмите на первую, вторую или третью звезду.\r\n" +
                                                          "- Для захода на локацию приобретите золотые монеты в магазине.\r\n" +
                                                          "- Снаряжение, оружие и улучшения можно купить в магазине за алмазы.\r\n" +
                                                          "- За каждый найденный артефакт вы получаете алмазы.\r\n" +
                                                          "- Соберите все артефакты на локации, чтобы получить бонусы (еще больше алмазов!)\r\n" +
                                                          "- Также у вас есть шанс найти сундук с сокровищами (куча алмазов!). \r\n" +
                                                          "- Сундук открывается отмычкой, которую вы сможете подобрать с монстров.\r\n\r\n" +
                                                          "Удачи, искатели сокровищ!",

                                                          "游戏规则\r\n1.选择游戏区域及其级别。 要选择游戏区域的级别，请单击第一颗，第二颗或第三颗星。\r\n2.要进入游戏区，请在商店购买金币。\r\n3. 你可以在商店购买武器和设备。\r\n4.你找到的每件神器都会给你钻石。\r\n5. 收集游戏区中的所有神器以获得奖励（更多钻石！）\r\n6.你也有机会找到一个藏宝箱（一堆钻石！）。 \r\n您可以使用万能钥匙打开箱子。怪物保留万能钥匙。\r\n\r\n祝你好运，寻宝者！"
        });
        
        

        // Returns the filled dictionary to keyToString's field initializer. Nothing makes it
        // read-only, so the shared instance can still be changed after it is built.
        return output;
    }

    #endregion

}
