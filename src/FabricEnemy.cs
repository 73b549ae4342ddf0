/*
 * Keeps two static tables keyed by ENEMY_T. In enemyNames, each type owns twenty-one display names
 * laid out as seven rows of three. In enemyDic, each type owns one ActorState built from an
 * ExtSkillData list, an AttackData list, a DefendData list and a trailing float. Static field
 * initializers fill both tables the first time the class is touched, and nothing in the class
 * writes to them afterwards. GetEnemyName, the only reader here, multiplies lgIndex by three to
 * find a row start and adds either the caller's offset or a random one from zero to two.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every member that carries data is static, so the tables exist once however many instances are
/// created.
/// </summary>
public class FabricEnemy
{
	/// <summary>
	/// Empty because all state lives in static fields; creating an instance neither builds nor
	/// copies the tables.
	/// </summary>
	public FabricEnemy ()
	{		
	}	
	
	/// <summary>
	/// Returns one name for type t from the row picked by lgIndex. With the default indexoffset of
	/// -1 the column is random; any other value is used as the column unchanged. Throws
	/// KeyNotFoundException when t has no entry in enemyNames, and ArgumentOutOfRangeException when
	/// the computed index falls outside zero to twenty.
	/// </summary>
	public static string GetEnemyName( ENEMY_T t, int lgIndex, int indexoffset = -1 )
	{
		// Each row holds three names, so the row start is lgIndex times three: lgIndex 0 starts at
		// 0, lgIndex 2 at 6 and lgIndex 6 at 18, the last row. In InitEnemyNames the rows are
		// tagged en, untagged, fr, es, uk, ru and cn in that order, so the row a given lgIndex
		// reaches follows that sequence.
		int i = lgIndex * 3;
		// Only the exact value -1 selects a random column. UnityEngine's integer Random.Range
		// excludes its upper bound, so this adds 0, 1 or 2 and stays inside the chosen row.
		// Because it draws from Unity's global random state, repeated calls with the same t and
		// lgIndex can return different names.
		if ( indexoffset == -1 ) i += Random.Range( 0, 3 );
		else i += indexoffset;				
		// An explicit offset is not range-checked. Offset 3 with lgIndex 0 gives index 3, the
		// first name of the next row, and offset -2 with lgIndex 1 gives index 1 in the row
		// before. Example: WEREWOLF, lgIndex 2, offset 1 gives 2*3+1 = 7, which is "Loup-garou".
		// With lgIndex 7 the index is at least 21 and the List indexer throws.
		return ( enemyNames[ t ][ i ] );		
	}
	
	/// <summary>
	/// Builds the name table once. Every list holds exactly twenty-one strings, so lgIndex*3 plus 0
	/// to 2 stays in range for lgIndex 0 to 6. Dictionary.Add throws ArgumentException on a
	/// repeated key. Because this runs from a static initializer, such an exception surfaces as a
	/// TypeInitializationException the first time the class is used.
	/// </summary>
	protected static Dictionary<ENEMY_T, List<string> > InitEnemyNames()
	{
		// The local dictionary is filled completely before it is returned, so the static field
		// never holds a half-built table.
		Dictionary<ENEMY_T, List<string> > obj = new Dictionary<ENEMY_T, List<string> >();						
		
		// Layout every entry below follows: indices 0 to 2 carry the en tag, 3 to 5 have no tag, 6
		// to 8 fr, 9 to 11 es, 12 to 14 uk, 15 to 17 ru and 18 to 20 cn. For COWBOY1, lgIndex 2
		// with offset 1 gives index 7, "Guillaume".
		obj.Add( ENEMY_T.COWBOY1, new List<string>() { "Burt", "Bill", "Clyde"	// en
												, "Burt", "Bill", "Clyde"																			
												, "Burt", "Guillaume", "Clyde" // fr
												, "Burt", "Guille", "Clyde" // es
												, "Берт", "Білл", "Клайд" // uk
												, "Бёрт", "Билл", "Клайд" // ru												
												, "第一个牛仔", "第二个牛仔", "第三个牛仔" } ); // cn
		
		// LITE_COWBOY2_RO, LITE_COWBOY2_ME and COWBOY2 carry identical strings, but each Add
		// creates its own List. Changing one key's list therefore leaves the others as they are.
		obj.Add( ENEMY_T.LITE_COWBOY2_RO, new List<string>() { "James", "Jesse", "Johnny"	// en
												, "James", "Jesse", "Johnny"																			
												, "James", "Jesse", "Johnny" // fr
												, "James", "Jesse", "Johnny" // es
												, "Джеймс", "Джессі", "Джонні" // uk
												, "Джеймс", "Джесси", "Джонни" // ru
												, "比爾", "斯拉瓦", "埃利达尔" } ); // cn		
		
		// LITE_COWBOY2_ME has names here but no entry in enemyDic. GetEnemyName succeeds for it,
		// while a lookup for it in enemyDic throws KeyNotFoundException.
		obj.Add( ENEMY_T.LITE_COWBOY2_ME, new List<string>() { "James", "Jesse", "Johnny"	// en
												, "James", "Jesse", "Johnny"																			
												, "James", "Jesse", "Johnny" // fr
												, "James", "Jesse", "Johnny" // es
												, "Джеймс", "Джессі", "Джонні" // uk
												, "Джеймс", "Джесси", "Джонни" // ru
												, "比爾", "斯拉瓦", "埃利达尔" } ); // cn			

		// COWBOY2 shares its strings with the two entries above; an offset of 0 with lgIndex 4
		// returns index 12, the first name of the uk row.
		obj.Add( ENEMY_T.COWBOY2, new List<string>() { "James", "Jesse", "Johnny"	// en
												, "James", "Jesse", "Johnny"																			
												, "James", "Jesse", "Johnny" // fr
												, "James", "Jesse", "Johnny" // es
												, "Джеймс", "Джессі", "Джонні" // uk
												, "Джеймс", "Джесси", "Джонни" // ru
												, "比爾", "斯拉瓦", "埃利达尔" } ); // cn			
												
		// Where a row repeats one name three times, as for KNIGHT, the random column makes no
		// visible difference: lgIndex 3 yields "Lanzarote" for any offset from 0 to 2.
		obj.Add( ENEMY_T.KNIGHT, new List<string>() { "Lancelot", "Lancelot", "Lancelot"	// en
												, "Lancelot", "Lancelot", "Lancelot"																			
												, "Lancelot", "Lancelot", "Lancelot" // fr
												, "Lanzarote", "Lanzarote", "Lanzarote" // es
												, "Ланцелот", "Ланцелот", "Ланцелот" // uk
												, "Ланцелот", "Ланцелот", "Ланцелот" // ru
												, "兰斯洛特", "兰斯洛特", "兰斯洛特" } ); // cn	
												
		// WEREWOLF, ARAB, BEAST, ANUBIS, SKELETON_FOOTMAN and SKELETON_SORCERER also repeat one
		// name per row, so their result depends only on lgIndex.
		obj.Add( ENEMY_T.WEREWOLF, new List<string>() { "Werewolf", "Werewolf", "Werewolf"	// en
												, "Werwolf", "Werwolf", "Werwolf"
												, "Loup-garou", "Loup-garou", "Loup-garou" // fr
												, "Hombre lobo", "Hombre lobo", "Hombre lobo" // es
												, "Вовкулака", "Вовкулака", "Вовкулака" // uk
												, "Оборотень", "Оборотень", "Оборотень" // ru
												, "狼人", "狼人", "狼人" } ); // cn															
												
		// Rows with three distinct names make the random column visible. For WRAITH, lgIndex 0
		// returns "Bloody Baron", "Night King" or "Blackbeard" depending on the draw.
		obj.Add( ENEMY_T.WRAITH, new List<string>() { "Bloody Baron", "Night King", "Blackbeard"	// en
												, "Blutiger Baron", "Nachtkönig", "Schwarzbart"
												, "Baron Sanglant", "Roi de nuit", "Barbe Noire" // fr
												, "Sangriento Barón", "Rey de la noche", "Barbanegra" // es
												, "Кривавий Барон", "Король Ночі", "Чорна Борода" // uk
												, "Кровавый Барон", "Король Ночи", "Черная Борода" // ru
												, "僵屍", "游魂野鬼", "大勢鬼" } ); // cn											
												
		obj.Add( ENEMY_T.ARAB, new List<string>() { "Bedouin", "Bedouin", "Bedouin"	// en
												, "Beduine", "Beduine", "Beduine"
												, "Bédouin", "Bédouin", "Bédouin" // fr
												, "Beduino", "Beduino", "Beduino" // es
												, "Бедуїн", "Бедуїн", "Бедуїн" // uk
												, "Бедуин", "Бедуин", "Бедуин" // ru
												, "貝都因人", "貝都因人", "貝都因人" } ); // cn															
												
		obj.Add( ENEMY_T.BEAST, new List<string>() { "Frankenstein", "Frankenstein", "Frankenstein"	// en
												, "Frankenstein", "Frankenstein", "Frankenstein"																			
												, "Frankenstein", "Frankenstein", "Frankenstein" // fr
												, "Frankenstein", "Frankenstein", "Frankenstein" // es
												, "Франкенштейн", "Франкенштейн", "Франкенштейн" // uk
												, "Франкенштейн", "Франкенштейн", "Франкенштейн" // ru
												, "弗兰肯斯坦", "弗兰肯斯坦", "弗兰肯斯坦" } ); // cn					
		
		obj.Add( ENEMY_T.ANUBIS, new List<string>() { "Anubis", "Anubis", "Anubis"	// en
												, "Anubis", "Anubis", "Anubis"																			
												, "Anubis", "Anubis", "Anubis" // fr
												, "Anubis", "Anubis", "Anubis" // es
												, "Анубіс", "Анубіс", "Анубіс" // uk
												, "Анубис", "Анубис", "Анубис" // ru
												, "阿努比斯", "阿努比斯", "阿努比斯" } ); // cn		
												
		// GLADIATOR repeats its first name in columns 0 and 1, so two of the three possible random
		// columns give the same string.
		obj.Add( ENEMY_T.GLADIATOR, new List<string>() { "Spartacus", "Spartacus", "Crixus"	// en
												, "Spartacus", "Spartacus", "Crixus"																			
												, "Spartacus", "Spartacus", "Crixus" // fr
												, "Espartaco", "Espartaco", "Crixo" // es
												, "Спартак", "Спартак", "Крікс" // uk
												, "Спартак", "Спартак", "Крикс" // ru
												, "斯巴达克斯", "斯巴达克斯", "克雷斯" } ); // cn												
		
		obj.Add( ENEMY_T.SKELETON_FOOTMAN, new List<string>() { "Jolly Roger", "Jolly Roger", "Jolly Roger"	// en
												, "Jolly Roger", "Jolly Roger", "Jolly Roger"																			
												, "Jolly Roger", "Jolly Roger", "Jolly Roger" // fr
												, "Jolly Roger", "Jolly Roger", "Jolly Roger" // es
												, "Веселий Роджер", "Веселий Роджер", "Веселий Роджер" // uk
												, "Веселый Роджер", "Веселый Роджер", "Веселый Роджер" // ru
												, "滑稽之人", "滑稽之人", "滑稽之人" } ); // cn															
		
		obj.Add( ENEMY_T.SKELETON_SORCERER, new List<string>() { "Sleepwalker", "Sleepwalker", "Sleepwalker"	// en
												, "Schlafwandler", "Schlafwandler", "Schlafwandler"
												, "Somnambule", "Somnambule", "Somnambule" // fr
												, "Sonámbulo", "Sonámbulo", "Sonámbulo" // es
												, "Сновида", "Сновида", "Сновида" // uk
												, "Лунатик", "Лунатик", "Лунатик" // ru
												, "梦游人", "梦游人", "梦游人" } ); // cn															
												
		// Spellings of the same column differ from row to row. To tell whether two results name
		// the same enemy, compare t and the column rather than the returned strings.
		obj.Add( ENEMY_T.MUMMY1, new List<string>() { "Sehetepibra", "Kheperkara", "Nubkaura"	// en
												, "Sehotepibre", "Cheperkare", "Nubkaure"
												, "Séhotepibrê", "Kheperkarê", "Nebkaourê" // fr
												, "Sehetepibra", "Jeperkara", "Nubkara" // es
												, "Сехотепібра", "Хеперкара", "Небкаура" // uk
												, "Сехотепибра", "Хеперкара", "Небкаура" // ru
												, "伊柳沙", "热尼亚", "瓦夏" } ); // cn															
		
		obj.Add( ENEMY_T.MUMMY2, new List<string>() { "Khakheperra", "Nebpehtira", "Djeserkara"	// en
												, "Chacheperre", "Nebpechtire", "Djeserkare"
												, "Khakheperrê", "Nebpehtirê", "Djeserkarê" // fr
												, "Jajeperra", "Nebpehtyra", "Dyeserkara" // es
												, "Хахеперра", "Небпехтіра", "Джосеркара" // uk
												, "Хахеперра", "Небпехтира", "Джосеркара" // ru
												, "伊柳斯卡", "瓦里亚", "阿尔图尔" } ); // cn					
												
		// LITE_DJAMSHUT_RO, LITE_DJAMSHUT_ME and DJAMSHUT share identical strings, and unlike the
		// LITE_COWBOY2_ME case all three also have stats in enemyDic.
		obj.Add( ENEMY_T.LITE_DJAMSHUT_RO, new List<string>() { "Abdurrahmon", "Arzumand", "Barlos"	// en
												, "Abdurrahmon", "Arzumand", "Barlos"																			
												, "Abdurrahmon", "Arzumand", "Barlos" // fr
												, "Abdurrahmon", "Arzumand", "Barlos" // es
												, "Абдурахман", "Арзуман", "Барлас" // uk
												, "Абдуррахман", "Арзуман", "Барлас" // ru
												, "爱德华", "费多尔", "铁木尔" } ); // cn
												
		obj.Add( ENEMY_T.LITE_DJAMSHUT_ME, new List<string>() { "Abdurrahmon", "Arzumand", "Barlos"	// en
												, "Abdurrahmon", "Arzumand", "Barlos"																			
												, "Abdurrahmon", "Arzumand", "Barlos" // fr
												, "Abdurrahmon", "Arzumand", "Barlos" // es
												, "Абдурахман", "Арзуман", "Барлас" // uk
												, "Абдуррахман", "Арзуман", "Барлас" // ru
												, "爱德华", "费多尔", "铁木尔" } ); // cn
												
		obj.Add( ENEMY_T.DJAMSHUT, new List<string>() { "Abdurrahmon", "Arzumand", "Barlos"	// en
												, "Abdurrahmon", "Arzumand", "Barlos"																			
												, "Abdurrahmon", "Arzumand", "Barlos" // fr
												, "Abdurrahmon", "Arzumand", "Barlos" // es
												, "Абдурахман", "Арзуман", "Барлас" // uk
												, "Абдуррахман", "Арзуман", "Барлас" // ru
												, "爱德华", "费多尔", "铁木尔" } ); // cn												
												
		// GetEnemyName(MUSTAFA, 0, 2) computes 0*3+2 = 2 and returns "Majid".
		obj.Add( ENEMY_T.MUSTAFA, new List<string>() { "Shuxrat", "Mambet", "Majid"	// en
												, "Shuxrat", "Mambet", "Majid"																			
												, "Shuxrat", "Mambet", "Majid" // fr
												, "Shuxrat", "Mambet", "Majid" // es
												, "Шухрат", "Мамбет", "Маджид" // uk
												, "Шухрат", "Мамбет", "Маджид" // ru
												, "提莫菲", "谢尔盖", "肖马" } ); // cn												
												
		// SHAMAN has names here but no entry in enemyDic.
		obj.Add( ENEMY_T.SHAMAN, new List<string>() { "Pannoowau", "Ahote", "Chowilawu"	// en
												, "Pannoowau", "Ahote", "Chowilawu"																			
												, "Pannoowau", "Ahote", "Chowilawu" // fr
												, "Pannoowau", "Ahote", "Chowilawu" // es
												, "Паннувау", "Ахотэ", "Чингачгук" // uk
												, "Паннувау", "Ахотэ", "Чингачгук" // ru
												, "伊利努尔", "伊利达尔", "叶戈尔" } ); // cn												
												
		// For COBRA, lgIndex 3 with offset 0 gives index 9, "Serpiente".
		obj.Add( ENEMY_T.COBRA, new List<string>() { "Snake", "Cobra", "Elapidae"	// en
												, "Schlange", "Kobra", "Elapidae"																			
												, "Serpent", "Cobra", "Elapidae" // fr
												, "Serpiente", "Cobra", "Elapidae" // es
												, "Змія", "Кобра", "Аспид" // uk
												, "Змея", "Кобра", "Аспид" // ru
												, "蛇", "眼镜蛇", "蟒蛇" } ); // cn		
												
		// LITE_MARIO_RO and MARIO share strings. The third column reads "Waldemar" in the untagged
		// row but "Valdemar" in the en, fr and es rows, so the result depends on the row as well
		// as the column.
		obj.Add( ENEMY_T.LITE_MARIO_RO, new List<string>() { "Eduardo", "Sergio", "Valdemar"	// en
												, "Eduardo", "Sergio", "Waldemar"																			
												, "Eduardo", "Sergio", "Valdemar" // fr
												, "Eduardo", "Sergio", "Valdemar" // es
												, "Едуардо", "Серхіо", "Вальдемар" // uk
												, "Эдуардо", "Серхио", "Вальдемар" // ru
												, "谢苗恩", "谢廖扎", "谢尔盖" } ); // cn	

		obj.Add( ENEMY_T.MARIO, new List<string>() { "Eduardo", "Sergio", "Valdemar"	// en
												, "Eduardo", "Sergio", "Waldemar"																			
												, "Eduardo", "Sergio", "Valdemar" // fr
												, "Eduardo", "Sergio", "Valdemar" // es
												, "Едуардо", "Серхіо", "Вальдемар" // uk
												, "Эдуардо", "Серхио", "Вальдемар" // ru
												, "谢苗恩", "谢廖扎", "谢尔盖" } ); // cn			

		// LITE_LUIDJI_RO and LUIDJI carry identical lists, stored as separate List instances.
		obj.Add( ENEMY_T.LITE_LUIDJI_RO, new List<string>() { "Carlos", "Luigi", "Juan"	// en
												, "Carlos", "Luigi", "Juan"																			
												, "Carlos", "Luigi", "Juan" // fr
												, "Carlos", "Luigi", "Juan" // es
												, "Карлос", "Луїджі", "Хуан" // uk
												, "Карлос", "Луиджи", "Хуан" // ru
												, "罗马", "罗曼", "里纳特"	} ); // cn
												
		obj.Add( ENEMY_T.LUIDJI, new List<string>() { "Carlos", "Luigi", "Juan"	// en
												, "Carlos", "Luigi", "Juan"																			
												, "Carlos", "Luigi", "Juan" // fr
												, "Carlos", "Luigi", "Juan" // es
												, "Карлос", "Луїджі", "Хуан" // uk
												, "Карлос", "Луиджи", "Хуан" // ru
												, "罗马", "罗曼", "里纳特"	} ); // cn

		// For VALERA, lgIndex 1 gives "Valerian", "Pirat" or "Shank" at indices 3 to 5.
		obj.Add( ENEMY_T.VALERA, new List<string>() { "Valerian", "Pirate", "Shank"	// en
												, "Valerian", "Pirat", "Shank"																			
												, "Valerian", "Pirate", "Surin" // fr
												, "Valerian", "Pirata", "Surin" // es
												, "Валерчик", "Пірат", "Грізний" // uk
												, "Валерчик", "Пират", "Борзый" // ru
												, "瓦列尔奇可", "彼拉特", "穆拉德" } ); // cn	
												
		obj.Add( ENEMY_T.KOLYA, new List<string>() { "Kolyan", "Tony", "Bogeyman"	// en
												, "Kolyan", "Toni", "Butzemann"																			
												, "Kolyan", "Toni", "Croquemitaine" // fr
												, "Kolyan", "Toni", "Cucuy" // es
												, "Миколка", "Тоха", "Прищ" // uk
												, "Колян", "Тоха", "Бугор" // ru
												, "科俩䅞", "托哈", "科利亚"	} ); // cn
												
		// LITE_SKELETON_ME and SKELETON share their strings, though their ActorState values
		// differ.
		obj.Add( ENEMY_T.LITE_SKELETON_ME, new List<string>() { "Chitanaah khookhoo", "Kassim", "Nybras"	// en
												, "Tschitana Chuchu", "Kassim", "Nybras"																			
												, "Tchitana Khoukhu", "Kassim", "Nybras" // fr
												, "Chitana Juju", "Kassim", "Nybras" // es
												, "Чітанаа Хуху", "Касим", "Нібрас" // uk
												, "Читанаа Хуху", "Касым", "Нибрас" // ru
												, "马克", "米罗斯拉夫", "列奥尼德"} ); // cn			
												
		obj.Add( ENEMY_T.SKELETON, new List<string>() { "Chitanaah khookhoo", "Kassim", "Nybras"	// en
												, "Tschitana Chuchu", "Kassim", "Nybras"																			
												, "Tchitana Khoukhu", "Kassim", "Nybras" // fr
												, "Chitana Juju", "Kassim", "Nybras" // es
												, "Чітанаа Хуху", "Касим", "Нібрас" // uk
												, "Читанаа Хуху", "Касым", "Нибрас" // ru
												, "马克", "米罗斯拉夫", "列奥尼德"} ); // cn												
												
		// WOLF and WOLF_WE below carry identical names but quite different stats in enemyDic.
		obj.Add( ENEMY_T.WOLF, new List<string>() { "Wolf", "Coyote", "Jackal"	// en
												, "Wolf", "Kojote", "Schakal"																			
												, "Loup", "Coyote", "Chacal" // fr
												, "Lobo", "Coyote", "Chacal" // es
												, "Волк", "Койот", "Шакал" // uk
												, "Волк", "Койот", "Шакал" // ru
												, "狼", "狐狼", "郊狼"} ); // cn
												
		obj.Add( ENEMY_T.SCORP, new List<string>() { "Pandinus", "Scorpion", "Arachnid"	// en
												, "Pandinus", "Skorpion", "Arachnida"																			
												, "Pandinus", "Scorpion", "Arachnida" // fr
												, "Pandinus", "Escorpión", "Arachnida" // es
												, "Імператорский скорпіон", "Скорпіон", "Арахнид" // uk
												, "Императорский скорпион", "Скорпион", "Арахнид" // ru
												, "蝎", "蜘蛛", "狼蛛"} ); // cn	
												
		obj.Add( ENEMY_T.WOLF_WE, new List<string>() { "Wolf", "Coyote", "Jackal"	// en
												, "Wolf", "Kojote", "Schakal"																			
												, "Loup", "Coyote", "Chacal" // fr
												, "Lobo", "Coyote", "Chacal" // es
												, "Волк", "Койот", "Шакал" // uk
												, "Волк", "Койот", "Шакал" // ru
												, "狼", "狐狼", "郊狼"} ); // cn	

		// From NINJA through CROCODILE the cn row repeats the en row exactly, so lgIndex 6 and
		// lgIndex 0 return the same string for these types.
		obj.Add( ENEMY_T.NINJA, new List<string>() { "Senpai", "Kōhai", "Shinobi"	// en
												, "Senpai", "Kōhai", "Shinobi"																			
												, "Senpai", "Kōhai", "Shinobi" // fr
												, "Senpai", "Kōhai", "Shinobi" // es
												, "Семпай", "Кохай", "Шінобі" // uk
												, "Семпай", "Кохай", "Синоби" // ru
												, "Senpai", "Kōhai", "Shinobi"} ); // cn
												
		obj.Add( ENEMY_T.SAMURAY, new List<string>() { "Shōgun", "Daimyō", "Samurai"	// en
												, "Shōgun", "Daimyō", "Samurai"																			
												, "Shōgun", "Daimyō", "Samouraï" // fr
												, "Shōgun", "Daimyō", "Samurái" // es
												, "Сьогун", "Даймьо", "Самурай" // uk
												, "Сёгун", "Даймё", "Самурай" // ru
												, "Shōgun", "Daimyō", "Samurai"} ); // cn	

		// For TAMPLIER, lgIndex 3 with offset 0 gives index 9, "Caballero templario". Names may
		// contain spaces, so callers get a phrase rather than a single word.
		obj.Add( ENEMY_T.TAMPLIER, new List<string>() { "Templar", "Crusader", "Knight"	// en
												, "Templer", "Kreuzritter", "Ritter"																			
												, "Templier", "Croisé", "Chevalier" // fr
												, "Caballero templario", "Cruzado", "Caballero" // es
												, "Тамплієр", "Храмовник", "Лицар" // uk
												, "Тамплиер", "Храмовник", "Рыцарь" // ru
												, "Templar", "Crusader", "Knight"} ); // cn
												
		obj.Add( ENEMY_T.WILDHUMANOID, new List<string>() { "Savage", "Cannibal", "Barbarian"	// en
												, "Waldmensch", "Kannibale", "Barbar"																			
												, "Sauvage", "Cannibale", "Barbare" // fr
												, "Salvaje", "Caníbal", "Bárbaro" // es
												, "Дикун", "Людожер", "Варвар" // uk
												, "Дикарь", "Людоед", "Варвар" // ru
												, "Savage", "Cannibal", "Barbarian"} ); // cn	
												
		// TIGER, ETTY, ANACONDA, ALIGATOR and CROCODILE have names here but no entry in enemyDic.
		obj.Add( ENEMY_T.TIGER, new List<string>() { "Tiger", "Jaguar", "Leopard"	// en
												, "Tiger", "Jaguar", "Leopard"																			
												, "Tigre", "Jaguar", "Léopard" // fr
												, "Tigre", "Jaguar", "Leopardo" // es
												, "Тигр", "Ягуар", "Леопард" // uk
												, "Тигр", "Ягуар", "Леопард" // ru
												, "Tiger", "Jaguar", "Leopard"} ); // cn	

		obj.Add( ENEMY_T.ETTY, new List<string>() { "Yeti", "Bigfoot", "Migoi"	// en
												, "Yeti", "Großfuß", "Migö"																			
												, "Yéti", "Bigfoot", "Migoi " // fr
												, "Yeti", "Pie Grande", "Yowie" // es
												, "Йеті", "Бігфут", "Велетень" // uk
												, "Йети", "Бигфут", "Авдошка" // ru
												, "Yeti", "Bigfoot", "Migoi"} ); // cn	

		obj.Add( ENEMY_T.ANACONDA, new List<string>() { "Anaconda", "Python", "Boa"	// en
												, "Anakonda", "Boaschlange", "Boas"																			
												, "Anaconda", "Python", "Boa" // fr
												, "Anaconda", "Pitón", "Boa" // es
												, "Анаконда", "Пітон", "Боа" // uk
												, "Анаконда", "Удав", "Боа" // ru
												, "Anaconda", "Python", "Boa"} ); // cn
												
		obj.Add( ENEMY_T.ALIGATOR, new List<string>() { "Alligator", " Caiman", "Lizard"	// en
												, "Alligator", "Kaiman", "Echse"																			
												, "Alligator", " Caïman", "Lézard" // fr
												, "Alligator", "Caimán", "Lagarto" // es
												, "Алігатор", "Кайман", "Ящір" // uk
												, "Аллигатор", "Кайман", "Ящер" // ru
												, "Alligator", " Caiman", "Lizard"} ); // cn

		// Last entry. Each list is twenty-one entries long, so a new row must be appended to every
		// list. Otherwise GetEnemyName throws ArgumentOutOfRangeException for any type whose list
		// lacks the row.
		obj.Add( ENEMY_T.CROCODILE, new List<string>() { "Crocodile", "Gharial", "Mugger"	// en
												, "Krokodil", "Gharial", "Sumpfkrokodil"																			
												, "Crocodile", "Gavial", "Crocodile des marais" // fr
												, "Cocodrilo", "Gavial", "Cocodrilo de las marismas" // es
												, "Крокодил", "Гавіал", "Магер" // uk
												, "Крокодил", "Гавиал", "Магер" // ru
												, "Crocodile", "Gharial", "Mugger"} ); // cn																																			
		// The returned dictionary becomes enemyNames; nothing in this class adds to it later.
		return obj;
	}
	

	/// <summary>
	/// Static initializers run in textual order, so enemyDic is built before enemyNames. Neither
	/// builder reads the other field, so the order has no effect now, but a builder reading the
	/// other table before it is assigned would see null. enemyDic is public, so replacing an entry
	/// through it changes what every later reader sees. enemyNames is protected, so only
	/// GetEnemyName and derived classes reach it.
	/// </summary>
	public static Dictionary<ENEMY_T,ActorState > enemyDic = InitEnemyArray();
	
	// --------------------------------------------		
	protected static Dictionary<ENEMY_T, List<string> > enemyNames = InitEnemyNames();
	// --------------------------------------------	
	protected static Dictionary<ENEMY_T,ActorState > InitEnemyArray()
	{
		// Builds one ActorState per type from four arguments in a fixed order: ExtSkillData list,
		// AttackData list, DefendData list, then a float. The dictionary is fully populated before
		// return, and a repeated key throws ArgumentException during static initialization. The
		// key set is smaller than the name table's: LITE_COWBOY2_ME, SHAMAN, TIGER, ETTY,
		// ANACONDA, ALIGATOR and CROCODILE appear only in enemyNames.
		Dictionary<ENEMY_T, ActorState> obj = new Dictionary<ENEMY_T, ActorState>();			

	   	// Every ExtSkillData list puts EXT_SPEED first and EXT_HEAL second, and every non-empty
	   	// DefendData list puts DEF_PHIS before DEF_WEAPON; keep that order when adding entries so
	   	// all entries share one layout. COWBOY1 passes an empty DefendData list, which only
	   	// WILDHUMANOID shares.
	   	obj.Add (ENEMY_T.COWBOY1, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.8f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS,  0.1f, 0.02f, 0.03f)}	   				
										,
	   				new List<DefendData>(){}
										,								
	   				8f
	   				)
	   			);
	   			
	   	// All entries except WILDHUMANOID pass 8f as the last ActorState argument.
	   	obj.Add (ENEMY_T.LITE_COWBOY2_RO, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.2f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.15f, 0.011f, 1f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.15f), new DefendData(DEFEND_T.DEF_WEAPON, 0.15f)}
										,								
	   				8f
	   				)
	   			);

	   	// KNIGHT uses ATT_WEAPON where COWBOY1 uses ATT_PHIS; each AttackData takes its type
	   	// followed by three floats.
	   	obj.Add (ENEMY_T.KNIGHT, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.8f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_WEAPON,  0.2f, 0.015f, 1.3f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.2f), new DefendData(DEFEND_T.DEF_WEAPON, 0.12f)}
										,								
	   				8f
	   				)
	   			);	   			
		// Entries here are added in a different order from the name table, for example COWBOY2
		// after WEREWOLF. Lookups are by key, so the order of the Add calls does not affect
		// results.
		obj.Add (ENEMY_T.WEREWOLF, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.7f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_WEAPON, 0.18f, 0.015f, 1.3f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.17f), new DefendData(DEFEND_T.DEF_WEAPON, 0.1f)}
										,								
	   				8f
	   				)
	   			);   				   			
		obj.Add (ENEMY_T.COWBOY2, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_WEAPON,  0.25f, 0.015f, 1.3f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.25f), new DefendData(DEFEND_T.DEF_WEAPON, 0.15f)}
										,								
	   				8f
	   				)
	   			);	   			

		// WRAITH, ARAB, BEAST, ANUBIS, GLADIATOR, SKELETON_FOOTMAN, SKELETON_SORCERER, MUMMY1 and
		// LITE_DJAMSHUT_RO share the DefendData pair 0.65 and 0.25. A change meant for all of them
		// must be repeated in each Add.
		obj.Add (ENEMY_T.WRAITH, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.6f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.08f, 0.02f, 1.3f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.65f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);				
		
		// ARAB is one of the entries whose EXT_SPEED differs from 0.03: here it is 0.035, the same
		// as TAMPLIER.
		obj.Add (ENEMY_T.ARAB, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.035f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.8f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.1f, 0.025f, 2f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.65f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);	   			
	   			
		// BEAST and GLADIATOR share every value except the third AttackData float, 1.1 against
		// 1.8.
		obj.Add (ENEMY_T.BEAST, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.1f, 0.012f, 1.1f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.65f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);	   			
	   			
		obj.Add (ENEMY_T.ANUBIS, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.2f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.18f, 0.012f, 2.2f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.65f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);	   			
	   			
		obj.Add (ENEMY_T.GLADIATOR, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.1f, 0.012f, 1.8f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.65f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);	   						   			
	   							
		// SKELETON_FOOTMAN and SKELETON_SORCERER differ only in the second and third AttackData
		// floats: 0.025 and 1.8 here, 0.02 and 2 below.
		obj.Add (ENEMY_T.SKELETON_FOOTMAN, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.2f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.18f, 0.025f, 1.8f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.65f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);	   			
		obj.Add (ENEMY_T.SKELETON_SORCERER, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.2f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.18f, 0.02f, 2f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.65f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);	   			
	   			
		obj.Add (ENEMY_T.MUMMY1, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.9f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.14f, 0.012f, 0.9f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.65f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);	   			
	   			
		// MUMMY2 differs from MUMMY1 in the first and third AttackData floats, keeps the second at
		// 0.012, and lowers DEF_PHIS to 0.4 while DEF_WEAPON stays at 0.25.
		obj.Add (ENEMY_T.MUMMY2, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.8f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.15f, 0.012f, 1.3f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.4f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);	   							   		
	   			
		// The three DJAMSHUT keys share names but not stats. Both LITE variants attack with
		// ATT_PHIS, while DJAMSHUT uses ATT_WEAPON, each with its own values.
		obj.Add (ENEMY_T.LITE_DJAMSHUT_RO, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.2f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.18f, 0.016f, 1.2f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.65f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);	   						

		obj.Add (ENEMY_T.LITE_DJAMSHUT_ME, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.2f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.2f, 0.013f, 2.3f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.6f), new DefendData(DEFEND_T.DEF_WEAPON, 0.3f)}
										,								
	   				8f
	   				)
	   			);	   								   		
		obj.Add (ENEMY_T.DJAMSHUT, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.025f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.8f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_WEAPON, 0.24f, 0.015f, 1.5f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.24f), new DefendData(DEFEND_T.DEF_WEAPON, 0.16f)}
										,								
	   				8f
	   				)
	   			);	   								   		
		// DJAMSHUT, MUSTAFA and COBRA all use ATT_WEAPON with second and third floats 0.015 and
		// 1.5. In each of them DEF_PHIS equals the attack's first float: 0.24, 0.21 and 0.3.
		obj.Add (ENEMY_T.MUSTAFA, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.025f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.7f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_WEAPON, 0.21f, 0.015f, 1.5f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.21f), new DefendData(DEFEND_T.DEF_WEAPON, 0.14f)}
										,								
	   				8f
	   				)
	   			);	   								   				
		obj.Add (ENEMY_T.COBRA, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.025f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_WEAPON, 0.3f, 0.015f, 1.5f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.3f), new DefendData(DEFEND_T.DEF_WEAPON, 0.2f)}
										,								
	   				8f
	   				)
	   			);	   			
	   			
		obj.Add (ENEMY_T.LITE_MARIO_RO, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.025f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_WEAPON, 0.3f, 0.015f, 2.03f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.25f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);	   			
	   			

		// MARIO is the only entry whose single attack is ATT_MYST. WOLF, SCORP, NINJA and SAMURAY
		// carry ATT_MYST alongside ATT_PHIS and ATT_WEAPON.
		obj.Add (ENEMY_T.MARIO, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.02f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.8f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_MYST, 0.35f, 0.04f, 3.03f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.25f), new DefendData(DEFEND_T.DEF_WEAPON, 0.45f)}
										,								
	   				8f
	   				)
	   			);	   			
	   			
		// LITE_LUIDJI_RO and LUIDJI share the same attack type and third float, 2.5. They differ
		// in EXT_HEAL, the first attack float and both DefendData values.
		obj.Add (ENEMY_T.LITE_LUIDJI_RO, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.028f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.8f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_WEAPON, 0.2f, 0.011f, 2.5f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.12f), new DefendData(DEFEND_T.DEF_WEAPON, 0.2f)}
										,								
	   				8f
	   				)
	   			);	   									   		
		obj.Add (ENEMY_T.LUIDJI, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.028f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_WEAPON, 0.25f, 0.011f, 2.5f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.15f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);	   				   		
		// VALERA, KOLYA and LITE_SKELETON_ME all pass 2.02 as the third AttackData float.
		obj.Add (ENEMY_T.VALERA, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.1f, 0.011f, 2.02f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.2f), new DefendData(DEFEND_T.DEF_WEAPON, 0.25f)}
										,								
	   				8f
	   				)
	   			);	   				   		
		obj.Add (ENEMY_T.KOLYA, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.2f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.12f, 0.011f, 2.02f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.25f), new DefendData(DEFEND_T.DEF_WEAPON, 0.35f)}
										,								
	   				8f
	   				)
	   			);	   			
	   			
		obj.Add (ENEMY_T.LITE_SKELETON_ME, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.033f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.6f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.2f, 0.011f, 2.02f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.45f), new DefendData(DEFEND_T.DEF_WEAPON, 0.35f)}
										,								
	   				8f
	   				)
	   			);	   			
	   			
		obj.Add (ENEMY_T.SKELETON, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.028f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.5f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.22f, 0.012f, 2.25f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.4f), new DefendData(DEFEND_T.DEF_WEAPON, 0.3f)}
										,								
	   				8f
	   				)
	   			);	   			
		// WOLF, SCORP, NINJA and SAMURAY list three AttackData entries: ATT_PHIS, ATT_WEAPON and
		// ATT_MYST in that order. Within each of these entries, the second and third floats are
		// identical across the three attacks.
		obj.Add (ENEMY_T.WOLF, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.035f, 0.012f, 1.8f)
	   							   , new AttackData(ATTACK_T.ATT_WEAPON, 0.035f, 0.012f, 1.8f)
	   							   , new AttackData(ATTACK_T.ATT_MYST, 0.13f, 0.012f, 1.8f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.42f), new DefendData(DEFEND_T.DEF_WEAPON, 0.14f)}
										,								
	   				8f
	   				)
	   			);
		obj.Add (ENEMY_T.SCORP, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.4f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.05f, 0.012f, 1.8f)
	   							   , new AttackData(ATTACK_T.ATT_WEAPON, 0.05f, 0.012f, 1.8f)
	   							   , new AttackData(ATTACK_T.ATT_MYST, 0.18f, 0.012f, 1.8f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.6f), new DefendData(DEFEND_T.DEF_WEAPON, 0.2f)}
										,								
	   				8f
	   				)
	   			);
	   			
		// WOLF_WE shares its names with WOLF but has its own stats: a single ATT_POISON attack,
		// and a DEF_WEAPON entry that is present in the list with a value of 0f.
		obj.Add (ENEMY_T.WOLF_WE, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.003f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.6f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_POISON, 0.5f, 0.0115f, 3f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.5f), new DefendData(DEFEND_T.DEF_WEAPON, 0f)}
										,								
	   				8f
	   				)
	   			);	   			
	   			
		obj.Add (ENEMY_T.NINJA, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.028f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.2f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.05f, 0.012f, 2.02f)
	   							   , new AttackData(ATTACK_T.ATT_WEAPON, 0.05f, 0.012f, 2.02f)
	   							   , new AttackData(ATTACK_T.ATT_MYST, 0.05f, 0.012f, 2.02f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.3f), new DefendData(DEFEND_T.DEF_WEAPON, 0.3f)}
										,								
	   				8f
	   				)
	   			);	   			
	   			
		obj.Add (ENEMY_T.SAMURAY, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.03f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 1.4f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.05f, 0.012f, 2.02f)
	   							   , new AttackData(ATTACK_T.ATT_WEAPON, 0.1f, 0.012f, 2.02f)
	   							   , new AttackData(ATTACK_T.ATT_MYST, 0.1f, 0.012f, 2.02f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.5f), new DefendData(DEFEND_T.DEF_WEAPON, 0.3f)}
										,								
	   				8f
	   				)
	   			);	   					   		
	   							
		// TAMPLIER pairs ATT_PHIS with ATT_POISON; WOLF_WE and TAMPLIER are the only entries using
		// ATT_POISON.
		obj.Add (ENEMY_T.TAMPLIER, new ActorState(
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0.035f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.6f)
									},
	   				new List<AttackData>(){new AttackData(ATTACK_T.ATT_PHIS, 0.05f, 0.0115f, 2.03f)
	   							   , new AttackData(ATTACK_T.ATT_POISON, 0.35f, 0.0115f, 2.03f)}	   				
										,
	   				new List<DefendData>(){new DefendData(DEFEND_T.DEF_PHIS, 0.7f), new DefendData(DEFEND_T.DEF_WEAPON, 0.05f)}
										,								
	   				8f
	   				)
	   			);	   							   		
	   			
		// WILDHUMANOID departs from every other entry. EXT_SPEED is 0f and EXT_HEAL is 0.001f, the
		// DefendData list is empty, and the last argument is 1f instead of 8f. Its two attacks use
		// the same three floats.
		obj.Add (ENEMY_T.WILDHUMANOID, new ActorState( 
			new List<ExtSkillData>(){	new ExtSkillData(EXTSKILL_T.EXT_SPEED, 0f)
									, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.001f)}
									,
			new List<AttackData>(){	new AttackData(ATTACK_T.ATT_PHIS, 0.25f, 0.03f, 0.45f)
	   							   , new AttackData(ATTACK_T.ATT_WEAPON, 0.25f, 0.03f, 0.45f)}		   							   	
										,
	   				new List<DefendData>(){}
										,								
	   				1f
	   				)
	   			);

	   	// The returned dictionary becomes enemyDic; no code in this class writes to it after this
	   	// point.
	   	return obj;
	}	
}
