/*
 * Holds all of the game's user-facing text as static string arrays and fills them for the language
 * selected in the engine. InitCurrentStrings always builds the English set first. It then runs the
 * Czech or German method when the engine's language code is exactly "CS" or "DE". Each of those
 * methods assigns every one of the thirty arrays again, so the final text comes wholly from the
 * chosen language. Entries are addressed by position, as the //N markers show, so the three
 * language methods keep matching orders and counts. Every field is null until InitCurrentStrings
 * has run once. The ship cargo and speed lines are composed from the engine's ship tables, so
 * those tables must be filled before initialization.
 */
using System;
using UnityEngine;


/// <summary>
/// Has only static members and is never instantiated here: the arrays below are shared
/// process-wide, and each language method replaces them with new array objects rather than editing
/// them in place.
/// </summary>
public class SeaEmpire3Strings
{
	/// <summary>
	/// Five chapter titles per language, indexed 0 to 4; the English set differs from the others
	/// only in wording, not in count or order.
	/// </summary>
	public static string[] textChapterNames;
	/// <summary>
	/// Twenty-five mission titles; the entry at index i carries the number i+1 in its text, so
	/// index 9 reads "Mission 10" in English and "Mise 10" in Czech.
	/// </summary>
	public static string[] textMissions;
	/// <summary>
	/// Mission briefings in the same 25 positions as textMissions, so index i describes the mission
	/// titled at textMissions[i]; long briefings are split into lines with \n and joined from
	/// several literals by +, each element still being one string.
	/// </summary>
	public static string[] textDescriptions;
	/// <summary>
	/// Four ship type names whose positions are shared with shipDescriptions, and with
	/// shipCargoCapacities and shipSpeeds through the engine's ship tables.
	/// </summary>
	public static string[] shipNames;
	/// <summary>
	/// One multi-line description per ship type in the same four positions as shipNames, broken
	/// into short lines with \n.
	/// </summary>
	public static string[] shipDescriptions;
	/// <summary>
	/// Not written as literals: each language method sizes this array from
	/// SeaEmpire3Engine.shipsCount and fills it in a loop from the engine's capacity table, so its
	/// length follows the engine rather than shipNames.
	/// </summary>
	public static string[] shipCargoCapacities;
	/// <summary>
	/// Built in the same loop as shipCargoCapacities, one localized speed line per engine ship
	/// entry, read from the engine's speed table.
	/// </summary>
	public static string[] shipSpeeds;
	/// <summary>
	/// Six building names in a fixed order: village, marketplace, shipyard, miner house, foundry,
	/// fortress; buildingDescriptions uses the same positions.
	/// </summary>
	public static string[] buildingNames;
	/// <summary>
	/// Short descriptions for the six buildings, matched by index to buildingNames; index 0 states
	/// that the first building cannot be demolished.
	/// </summary>
	public static string[] buildingDescriptions;
	/// <summary>
	/// Sixteen tutorial page headlines, indices 0 to 15 in every language; each headline pairs with
	/// the tutorialDescriptions entry at the same index.
	/// </summary>
	public static string[] tutorialHeadlines;
	/// <summary>
	/// Sixteen tutorial page bodies matching tutorialHeadlines by index; each explains a step list
	/// numbered "1)", "2)" inside the text, with indentation done by leading spaces after \n.
	/// </summary>
	public static string[] tutorialDescriptions;
	/// <summary>
	/// Index 0 is the day prefix with a trailing space, indices 1 to 4 name the four island kinds,
	/// and from index 5 on entries come in title/message pairs: odd index a title, the next even
	/// index its text, up to index 32. For example, in English index 27 is "Ship wreck" and 28 "We
	/// found these useful resources:". A trailing comma after the last literal in the English and
	/// German versions adds no element.
	/// </summary>
	public static string[] gameObjectStrings;
	/// <summary>
	/// A single entry at index 0, the purchase prompt shown on the main menu.
	/// </summary>
	public static string[] stringsMainMenu;
	/// <summary>
	/// Four entries: the chapter label, the message for a map locked until the previous one is
	/// played, the message for a map limited to the paid version, and the screen title at index 3.
	/// </summary>
	public static string[] stringsCampaignSelect;
	/// <summary>
	/// Seven entries. Indices 0 and 2 are two wordings of the island-count label and 1 and 3 two
	/// wordings of the player-count label, the later ones carrying the paid-version limit. Then
	/// come the two toggle labels and the screen title at index 6.
	/// </summary>
	public static string[] stringsRandomSelect;
	/// <summary>
	/// Two entries: index 0 is the credits body, joined from several literals by + into one string,
	/// and index 1 is the screen title.
	/// </summary>
	public static string[] stringsMenuCredits;
	/// <summary>
	/// Three entries: the sound and the graphics option labels at 0 and 1 and the screen title at
	/// 2.
	/// </summary>
	public static string[] stringsMenuSettings;
	/// <summary>
	/// Three entries: a title, a greeting, and at index 2 one long body joined from literals by +
	/// that compares the free and the paid content, with \n line breaks.
	/// </summary>
	public static string[] stringsMenuFullInfo;
	/// <summary>
	/// Three entries: the name shown for a random map, the goal text ending with a colon so the
	/// conditions can follow it, and the title at index 2.
	/// </summary>
	public static string[] stringsMapInfo;
	/// <summary>
	/// Fifty-two objective fragments, mostly prefix/suffix pairs meant to surround a value and
	/// singular/plural pairs for counted items; all three languages keep the same 52 positions. For
	/// example, English index 0 "Take control over " and index 1 " island" wrap an island name. In
	/// the Czech and German versions the suffix for the first two pairs is empty, so only the
	/// prefix shows.
	/// </summary>
	public static string[] stringsObjectives;
	/// <summary>
	/// Two entries: the victory title at index 0 and the defeat title at index 1.
	/// </summary>
	public static string[] stringsMenuGameEnd;
	/// <summary>
	/// Five entries: two titles at 0 and 1, then three long story texts at 2 to 4, each joined from
	/// several literals by + into a single element.
	/// </summary>
	public static string[] stringsMenuInfoBig;
	/// <summary>
	/// Twenty-five message entries, mostly a title followed by its body. Some bodies are split into
	/// fragments that surround a value, such as 6 and 7 around the building being demolished, and
	/// 11 and 12 around what pirates destroyed.
	/// </summary>
	public static string[] stringsMenuInfoSmall;
	/// <summary>
	/// Three entries: the exit dialog title, the save-before-exit question, and the exit
	/// confirmation at index 2.
	/// </summary>
	public static string[] stringsMenuExitGame;
	/// <summary>
	/// Twenty-three entries grouped into several island panels, each group beginning with its own
	/// title at indices 0, 3, 5, 9, 17 and 20, so the same wording can repeat at different
	/// positions.
	/// </summary>
	public static string[] stringsMenuIslandInfo;
	/// <summary>
	/// Fourteen entries: title, the sell and buy questions, then 3 to 5 and 6 to 8 as prefix,
	/// middle and suffix fragments that read as one sentence around an amount and a price, a price
	/// label, and resource suffixes at 10 to 13.
	/// </summary>
	public static string[] stringsMenuMarketplace;
	/// <summary>
	/// Eight entries: title, the cargo label and unit suffix at 1 and 2, the speed label and unit
	/// suffix at 3 and 4, two refusal messages, and the price label at 7.
	/// </summary>
	public static string[] stringsMenuShipyard;
	/// <summary>
	/// Five entries: title, an "already built" suffix that starts with \n so it drops to its own
	/// line when appended, a per-day rate suffix, and two refusal messages.
	/// </summary>
	public static string[] stringsMenuBuildings;
	/// <summary>
	/// Two entries: the tutorial title and a page prefix ending in a space so a page number can
	/// follow directly.
	/// </summary>
	public static string[] stringsMenuTutorial;
	/// <summary>
	/// Five entries: the panel title, the cargo label, the two notes for a ship carrying a diplomat
	/// or warriors, and the empty-hold text at index 4.
	/// </summary>
	public static string[] stringsShipInfo;

	//SELECT and INIT corresponding text strings 		
	public static void InitCurrentStrings() {
		// English is built unconditionally, so every field holds text for any language code,
		// including unknown codes or null, which simply keep the English set.
		InitStringsEN ();
		// String == compares ordinally and case-sensitively, so only "CS" matches; "cs" stays
		// English, and a null language compares false without throwing.
		if (SeaEmpire3Engine.language == "CS") InitStringsCS ();
		// The two checks are not chained with else, but a single code can equal at most one of
		// them, so at most one localized method runs after the English pass.
		if (SeaEmpire3Engine.language == "DE") InitStringsDE ();
	} //end of select and init langauge strings

	#region czech strings
	//--------- CZECH TEXTS -----------------------------
	static private void InitStringsCS()
	{	//main menu screen
		// From here the Czech method gives every field a new array, discarding the English array
		// set a moment earlier. Code that stored a reference to an earlier array keeps the old
		// text; only reads through these fields see the new language.
		stringsMainMenu = new string[] {
		"KOUPIT VŠECHNY MAPY"};	//0

		//fixed web campaign selection screen
		stringsCampaignSelect = new string[] {
			"KAPITOLA",		//0
			"Nejdříve musíš odehrát předchozí mapu.",//1
			"Dostupné pouze v placené verzi.",
			"KAMPAŇ"       };

		//fixed web campaign objectives string
		stringsObjectives = new string[]{
			"Ovládni ostrov ","",
			"postav pevnost na ostrově ","",
			"Měj ", " na konci",
			"Měj", " na konci",
			" vesnic", " vesnici",
			" tržiště", " tržiště",
			" loděnice", " loděnici",
			" dělnické domky", " dělnické domky",
			" ocelárny", " ocelárnu",
			" pevnosti", " pevnost",
			"Zachraň trosečníka",
			"Zachraň všechny trosečníky",
			"Znič ","Gavioty","Emperadory",
			"Udrž ", " za každou cenu",
			"Neztrať žádný ostrov", "Znič piráty",
			"Měj ", " zlata na konci",
			" dřeva na konci",
			" kamení na konci",
			" železa na konci",
			" oceli na konci",
			"Měj ", " na konci",
			"kogy", " kogu",
			" pinasy", " pinasu",
			" diplomaty", " diplomata", 
			" válečné lodě", " válečnou loď",
			"Dohrej za ", " dnů",
			"Osídli ", " ostrov.",
			"Osídli ", " ostrovů.", " (nepovinné)"
		};

		//fixed web campaign selection screen
		stringsMapInfo = new string[] {
			"Náhodná mapa",		//0
			"Cílem této mapy je zničit všechny protivníky, nebo získat\nekonomickou převahu, kterou splníš za těchto podmínek:",//1
			"POPIS MAPY"
		};

		//fixed random game screen
		stringsRandomSelect = new string[] {
			"Počet ostrovů",		//0
			"Počet hráčů",
			"Počet ostrovů (max. 40 v placené verzi)",
			"Počet hráčů (max. 4 v placené verzi)",	//3
			"Skryté ostrovy",
			"Piráti",
			"NÁHODNÁ HRA"
	};
		
		//fixed credit screen
		stringsMenuCredits = new string[]{
			"Tato strategická hra byla vytvořena týmem RalroBex v průběhu\n"+
			"srpna až prosince 2012.\n\n"+
				"Rádi bychom poděkovalo Alexi Samplovi za pomoc s překladem\n"+
				"a dále beta-testerům: seabird, wave.rider a x-anchor.",
			"O HŘE"};

		//fixed settings screen
		stringsMenuSettings = new string[]{"ZVUKY A HUDBA","GRAFICKÉ EFEKTY","NASTAVENÍ HRY"};

		//fixed end screen
		stringsMenuGameEnd = new string[]{"VÍTĚZSTVÍ","PROHRA"};

		//fixed missing strings (date and description of character)
		gameObjectStrings = new string[]{"Den ",	//0 day
			"Ostrov se dřevem","Ostrov s kamením","Ostrov se železnou rudou","Ostrov s pokladem","Trosečník","Zachránili jsme trosečníka který nám\nprozradil kde se nachází ostrov s pokladem!",//5-6
			"Trosečník","Gaviotové....odjeli na jih\n...bylo to...včera","Trosečník","Ten zlatý ostrov patří Zirgovi,\nhlavnímu pirátovi. Přepadl ... nás...ughh.",	//7
			"Trosečník","Nedaleko jsou bohaté ostrovy\n... Ukážu Ti je ...",	//11
			"Trosečník","Chceš najít Rebeku?\nTa tu není ...",	//13
			"Trosečník","Zirgo, vrchní pirát\nji taky hledá ...",
			"Trosečník","Vodu, prosím ...",
			"Trosečník","Nějakou mladou holku prodali Emperadorům ...",	//19
			"Trosečník","Před dvěma dny ...\nujížděla na západ rychlá loď...",
			"Trosečník","Zachránili jsme trosečníka\na řekl nám o zlatém ostrovu!",
			"Trosečník","Zachránili jsme trosečníka\na řekl nám o sídle pirátů!",	//25
			"Vrak lodi","Nalezli jsme tyto suroviny:",
			"Vrak lodi","Pojďme se podívat, jestli\nnenajdeme nějaké užitečné suroviny",
			"Trosečník","V dáli vidíme trosečníka.\nPojďme ho zachránit!"};


		//fixed end and strory messages
		stringsMenuInfoBig = new string[]{
			"ZPRÁVA",	//0
			"KONEC HRY",	//1
			"José - jaké překvapení! Tuhle jsem viděl popravu\n"+		//2
			"tvých rodičů...můj strejda je utnul. Hehe.\n"+
			"No..nestrkej nos kam nemáš ... nebo ...\n"+
			"však víš, ne? Měj se!\n\n"+
			"Takže ... proto jsem musel tak rychle\n"+
			"pryč. Ubozí rodiče. Ten bastard za to zaplatí!",
			"Pozdravy od Carifa, krále Mesíčního království.\n"+	//3
			"José, naše království je ohrožováno piráty.\n"+
			"Pomůžeš nám? Budeš potřebovat na cestu\n"+
			"alespoň dvě pinasy ...",
			"Cesta je u konce! Zachránil jsi Rebeku a získali\n"+	//4
			"jsme Zlaté ostrovy. A Zirgo ... ano, Zirgo.\n"+
			"Ne, nepopravíme ho. Ale bude pracovat\n"+
			"v kamenném dole až do posledních dnů jeho\n"+
			"života!\n"+
			"A RalroBex tým Ti děkuje za zakoupení plné\n"+
				"verze hry Sea Empire 3!"			
		};


		//fixed info and question messages
		stringsMenuInfoSmall = new string[]{
			"NOVÝ OSTROV!",	//0
			"Nalezli jsme ostrov\ns těmito surovinami:", //1
			"den",	//2
			"PRODAT LOĎ",	//3
			"Opravdu chceš prodat loď\na získat tyto suroviny zpět?",
			"DEMOLICE BUDOVY",	//5
			"Opravdu zničit ",			//6
			" a získat\n tyto suroviny?",	//7
			"UKONČIT HRU",	//8
			"Ukončit a uložit hru?\n"+		//9
			"Při uložení se přepíše\npředchozí postup.",
			"INVAZE PIRÁTŮ",	//10
			"Piráti zničili ",			//11
			"\na ukradli ti:",		//12
			"VYHRÁL JSI",	//13
			"Zaútočili sme na pirátskou osadu,\n"+		//14
			"vyplenili jejich vesnici \n"+
			"a obsadili ostrov.",
			"NOVÝ OSTROV!",	//15
			"Loď zničena, ale objevili jsme ostrov\n"+
			"obsazený piráty a s těmito surovinami:",
			"ÚTOK",		//17
			"Zaútočil jsi na nepřátelský ostrov,\n"+
			"a snížil hodnotu ostrova o 1/2!",
			"PODPLACEN!",	//19
			"Špatné zprávy! Guvernér našeho\n"+
			"ostrova byl podplacen a ostrov\nje teď pod kontrolou nepřítele!",
			"ZPRÁVA",	//21
			"José, tvá Rebeka je teď naše!\n"+
			"Pojede se mnou domů ... nazdar!",
			"MÁLO PENĚZ",	//23
			"Všechny tvé lodě a budovy budou\n"+
			"pracovat velmi pomalu, dokud\n"+
			"nezískaš dost peněz na provoz!"
		};

		// The Czech exit dialog keeps the English layout: title at 0, save question at 1, exit
		// confirmation at 2.
		stringsMenuExitGame = new string[]{
			"UKONČIT HRU",	//0
			"Chcete svůj postup uložit?\n"+	//1
			"(Přechodzí postup bude přepsán)",
			"Opravdu ukončit hru?" //dialog B.. EXIT NOT SAVE questionn
				
		};

		//fixed island info messages
		stringsMenuIslandInfo = new string[]{
			"OSTROV",		//0
			"Suroviny na ostrově:",	//1
			"Pouze pinasa může založit vesnici na ostrově. Cena:",
			"Neobjevený ostrov",		//3
			"den",
			"OSTROV",
			"Suroviny na ostrově:",
			"Ostrov není prozkoumaný. Pošli sem nějakou loď.",
			"Neprozkoumaný ostrov",		//8
			"OSTROV",
			"Hodnota: ",		//10
			"Denní produkce a spotřeba surovin:",
			"Pošli Diplomata pro ovládnutí ostrova.",	//12
			"Pošli válečnou loď pro snížení hodnoty ostrova.",
			"Úplatek bude stát ",		//14
			"Nemáš ",			//15: so ... dont have ..
			" zlata!",
			"OSTROV",		//17
			"Hodnota: ",		//18
			"Denní produkce a spotřeba surovin:",
			"PIRÁTI",		//20
			"Suroviny na ostrově:",	//21
			"Pošli válečnou loď proti pirátské základně"
		};


		//fixed marketplace messages
		stringsMenuMarketplace = new string[]{
			"TRŽNICE",	//0
			"Co budeme prodávat?",
			"Co budeme nakupovat?",
			"Prodat ",	//3
			" za ",		//4
			" zlata?",	//5
			"Koupit ",
			" za ",
			" zlata?",	//8
			"Cena: ",	//9
			" ks dřeva",	//10
			" ks kamení",
			" ks železa",
			" ks oceli"
		};


		//fixed shipyard messages
		stringsMenuShipyard = new string[]{
			"LODĚNICE",	//0
			"Kapacita: ",
			" ks",
			"Rychlost: ",	//3
			" uzlů",
			"Potřeba pevnost!",
			"Právě se staví loď!",
			"Cena:"				//7
		};

		//fixed buildings messages
		stringsMenuBuildings = new string[]{
			"BUDOVY",	//0
			"\n(postavena)",
			"/den",	
			"Právě se staví jiná budova!",
			"Nedostatek surovin!"	//4
		};

		//fixed tutorial messages
		stringsMenuTutorial = new string[]{
			"NÁVOD",	//0
			"Strana "	
		};

		//fixed ship info messages
		stringsShipInfo = new string[]{
			"TVOJE LOĎ",	//0
			"Převážené zboží:",
			"Na lodi jede diplomat.",
			"Loď veze skupinu bojovníků.",
			"Prázdná"
		};
		//GENERATED TEXTS
		textChapterNames = new string[] {
			"José",				//0
			"Rebeka",		
			"Pronásledování",	
			"Emperia",		
			"Zlaté ostrovy"
		};

		// The Czech mission titles keep the 25 positions of the English list, each numbered index
		// plus one, so textDescriptions stays aligned by index.
		textMissions = new string[]	{
			"Mise 1: Nový domov",			//0
			"Mise 2: Těžba surovin",		
			"Mise 3: Malé impérium",		
			"Mise 4: Trosečník",			
			"Mise 5: Obsaď Riccaron",		
			"Mise 6: Pomoc!",				//5	
			"Mise 7: Proti pirátům",		
			"Mise 8: Na Spring Island",	
			"Mise 9: Norte Ponta",		
			"Mise 10: Únos",
			"Mise 11: Pátrání po Rebece",	//10
			"Mise 12: Pirátské zlato",	
			"Mise 13: Příprava války",		
			"Mise 14: Mrtvý pirát-dobrý pirát",		
			"Mise 15: Impérium Gaviotů",	
			"Mise 16: Blízko ostrovů Emperia",	//15
			"Mise 17: Království Emperia",
			"Mise 18: Potřebujeme špeha",	
			"Mise 19: Osvoboď Garciu",	
			"Mise 20: Boj o Rebeku",	
			"Mise 21: Pirátské opevnění",	//20
			"Mise 22: Dopis od Zirga",	
			"Mise 23: To zlato bude naše!",	
			"Mise 24: Ještě pár pirátů...",	
			"Mise 25: A bude klid"	
		};

		//descriptions for missions
		textDescriptions	 = new string[] {
			"Nejdražší José, nasedni na tuto loď a ujížděj nejdál, jak můžeš!\n"+
			"Daleko na východě najdeš útočiště, Ilha Esquecida. Tam začni\n"+
			"žít nový život. Tví milovaní rodiče Adelina a Rodriko Pajaros.",	//0
			
			"Potřebujeme nasbírat nové suroviny. Na nedalekých ostrovech\n"+
			"by mělo být, kamení, dřevo a železo. Suroviny můžeš také\n"+
			"nakupovat na tržnici, ale ocel je lepší vyrábět ve slévárnách.",	//1
			
			"Pinasa je velká loď, se kterou můžeš navíc zakládat vesnice\n"+
			"na opuštěných ostrovech. Zkusme obsadit okolní ostrovy!",	//2
			
			"Trosečník na jihovýchodě! Měli bychom ho zachrátnit a poté\n"+
			"pokračovat s budováním impéria. Také jsme slyšeli, že\n"+
			"daleko na východě je Měsíční království.",	//3
			
			"Je čas na malou odvetu. Nic nevrátí tvé rodiče zpět, ale aspoň\n"+
			"si můžeme sebrat nějaké drobné od toho chuligána Ludviga Gavioty.\n"+
			"Postavme Diplomata a vezměmě si Riccaron, náš nový domov!",	//4
			
			"Vítej, José. Měsíční království potřebuje Tvoji pomoc.\n"+
			"Potřebujeme mnoho kamení na stavbu pevností v našich městech.\n"+
			"Pomohl bys nám s tím?",		//5
			
			"José, na naše města útočí piráti. Předávám Ti velení. Postav\n"+
			"tolik pevností, kolik jen budeš moct! Ostrovy nesmí\n"+
			"padnout!",		//6
			
			"José, jsem teď tak šťastný otec! Postarej se o moji dceru\n- od nynějška Tvoji ženu, Rebeku a žijte blaze na Spring Island.\n"+
			"Bez pirátů je to krásné místo a surovin je zde habaděj!",		
			
			"Vše je špatně. Gaviotas se objevili na jihu a piráti příjíždějí\n"+
			"ze západu. José, ukažme jim, že zde nemají co pohledávat!",	//8

			"José, na Norte Ponta míří nepřátelské lodě! Spěchej, ať zachráníš\n"+
			"Rebeku ze spárů těch gaviotských chuligánů!",	//9
			
			"Musíme najít Rebeku! Možná je stále někde na ostrovech\n"+
			"jižně od nás ...",		
			
			"Musíme sehnat moře peněz pro válku s Gavioty. A podpalubím\n"+
			"se šíří zvěsti, že někde tady by měly být velké zásoby zlata.",		//11
			
			"Aj. To zlato patřilo pirátům. Jejich vůdce, Zirgo, vypsal odměnu\n"+
			"na moji hlavu. Postavme válečné lodě, ať se máme čím ohánět.",
			
			"Pojďme se vypořádat se Zirgem. A potom půjdeme za našimi\n"+
			"přáteli, Gavioty a vezměme si zpět Rebeku.",		//13
			
			"Jsme v srdci království Gaviotů. Někde tu musí být Rebeka.\n"+
			"Snad je v pořádku.",		
			
			"Zlořádi z království Emperia unesli Rebeku. Musíme ji hledat\n"+
			"někde v těchto místech.",	
			
			"Kde je??? Zkusme pátrat na dvou největších ostrovech.\n"+
			"Třeba ji tam objevíme. Kdo ví, kde je jí konec.",	//16
			
			"Nikdy nebudeme schopni koupit všechny jejich ostrovy.\n"+
			"Musíme zajistit zlato pro našeho špeha Garciu, aby zjistil,\n"+
			"kde Rebeku schovávají.",		
			
			"Garcia to zvládl! Má informace o Rebece a skrývá se\n"+
			"na pirátském ostrově Amarelo. Musíme tam poslat válečnou loď,\n"+
			"aby ho zachránila.",		
			
			"Konečně víme, kde je Rebeka! Drží ji ve vězení na ostrově\n"+
			"Emperia Nuova. Pojďme si pro ni, dost bylo otálení!",		//19
			
			"Když už máme Rebeku, pojďme se vypořádat s piráty.\n"+
			"Začneme zde a vyzkoušíme, kolik ještě mají síly!",		
			
			"Dopis od Zirga: Drahý José, Rebeka se mi zamlouvala od první\n"+
			"chvíle, kdy jsme vydrancovali její domov. Díky, že jsi\n"+
			"mi ji přivezl až sem! Tvůj Zirgo.",	//21
			
			"Pojďme vzít pirátům, co jim stejně nepatří. Pošleme domů,\n"+
			"do Měsíčního království, nový a blyštivý rodinný poklad.",	
			
			"Další dopis od Zirga: José, José. Ty mě neposloucháš.\n"+
			"Inu, jak chceš. Něchť tvá kostra tleje ve větrech racků!\n"+
			"Zemři!!!!",	//23
			
			"Poslední bitva proti Zirgovi, rodu Emporiors a Gaviotas.\n"+
			"Nechť promluví ocel a krev!"		//24
		};


		//SHIP NAMES
		shipNames = new string[] {
			"KOGA",	//0
			"PINASA",		
			"DIPLOMAT",	
			"VÁLEČNÁ LOĎ"	        };

		//SHIP DESCRIPTIONS
		shipDescriptions = new string[] {
			"Malá loď pro převoz\nsurovin. Nejpomalejší\ns nejmenší kapacitou.", //0
			"Největší loď pro\npřevoz surovin.\nPinasa může zakládat\nvesnice na ostrovech.",		
			"Loď použitelná pouze\npro podplácení\nprotihráčů.",		
			"Válečná loď slouží pro\nničení pirátských osad,\nnebo snižování\nhodnoty ostrovů."	
		};

		// The array length comes from the engine rather than from shipNames. A shipsCount of zero
		// gives an empty array, and a negative count makes the array creation throw an
		// OverflowException.
		shipCargoCapacities	= new string[SeaEmpire3Engine.shipsCount];
		// Sized the same as shipCargoCapacities so both derived arrays share ship indices with the
		// engine tables.
		shipSpeeds			= new string[SeaEmpire3Engine.shipsCount];

		// Reads shipCapacities and shipSpeeds at indices 0 to shipsCount-1, so both engine arrays
		// must already exist and hold at least shipsCount entries, or this loop throws.
		for (int i = 0; i < SeaEmpire3Engine.shipsCount; i++) {
			// Each number is turned into text by string concatenation between a Czech label and a
			// Czech unit word; if the engine table held 20 at index 0, entry 0 would read "Zboží:
			// 20 jednotek".
			shipCargoCapacities[i]="Zboží: " + SeaEmpire3Engine.shipCapacities[i]+" jednotek";			
			// Same composition for speed, with the Czech knots word as suffix, giving one line per
			// engine ship index.
			shipSpeeds[i]="Rychlost: "+SeaEmpire3Engine.shipSpeeds[i]+" uzlů";
		}

		//BUILDING NAMES
		buildingNames = new string[] {
			"VESNICE",
			"TRŽIŠTĚ",
			"LOĎENICE",
			"DĚLNICKÉ DOMY",
			"OCELÁRNA",
			"PEVNOST"
		};

		//BUILDING DESCRIPTION
		buildingDescriptions = new string[] {
			"První budova na ostrově.\n" +
			"nelze ji bourat.",//0
			"Umožňuje nakupovat nebo\n" + "prodávat suroviny.",
			"Zde se staví lodě.",
			"Zdvojnásobí produkci \n" + "surovin na ostrově.",
			"Vyrábí ocel ze železa\n" + "v poměru 2:1.",
			"Opevní ostrov před \n" + "nájezdy pirátů."
		};

		//TUTORIAL HEADLINES
		tutorialHeadlines = new string[] {
			"Vítej námořníku!",//0
			"Ovládání hry", "Objevuj ostrovy", "Osídlování ostrovů", "Tržiště", "Loděnice", //5
			"Stavění lodí", "Další osídlení", "Suroviny", "Obchodování",//9
			"Těžba surovin", "Produkce oceli", //11
			"Ovládání hry", "Diplomat", "Hodnota ostrova", "Válečná loď" //15
		};

		//TUTORIAL DESCRIPTIONS
		tutorialDescriptions = new string[] {
			"Tato nápověda tě provede základy hry\n"+
			"Sea Empire 3.\n\n"+		//0
			"1) Toto je Tvoje vybraná loď\n"+
			"2) Použij červené tlačítko\n    pro zavření dialogu\n\n"+
			"Další část nápovědy se objeví záhy.",
			
			"Hra se ovládá pomocí gest.\n\n"+	//1
			"1) Táhni a posouvej pro posun obrazu\n\n"+
			"2) Roztáhni prsty pro zoom",
			
			"Ve hře jsou neprozkoumané ostrovy.\n" +
			"Musíš na ně poslat loď,aby byly\n" +	//2
			"prozkoumány.\n\n"+
			"1) Klikni na neprozkoumaný ostrov\n\n"+
			"2) Pošli na něj loď",
			
			"Když pinasa dorazí k ostrovu,\n"+	//3
			"můžeš na něm postavit vesnici. Pinasa\n"+
			"bude rozebrána na kusy dřeva a zmizí.\n\n"+
			"1) Tímto tlačítkem zadej stavbu\n"+
			"    vesnice\n\n"+
			"2) Počkej na dokončení stavby",
			
			"Nyní postav další budovy. Nejdříve\n"+	//4
			"Tržiště, abychom zvýšili denní příjem\n"+
			"zlata.\n\n" +
			"1) Zvol tlačítko se symbolem stavby\n"+
			"2) Vyber Tržiště\n" +
			"3) Tímto tlačítkem zadáš stavbu",
		
			"Pro stavbu lodí potřebuješ mít\n"+				//5
			"na ostrově loděnici.\n\n"+
			"1) Zvol budovu - Loděnici\n\n" +
			"2) Dokončená loděnice",

			"V loděnici můžeš stavět různé typy\n" +	//6
			"lodí!\n\n"+
			"1) Vyber ostrov s loděnicí a vejdi\n" +
			"     do loděnice\n" +
			"2) Vyber Pinasu pomocí bočních\n" +
			"    šipek\n" +
			"3) Zadej stavbu lodě tímto tlačítkem",

			"Jak postavit další vesnici?\n\n"+	//7
			"1) Klikni na ostrov\n\n"+
			"2) Poté, co jej prozkoumáš, na něm\n" +
			"postav novou vesnici",

			"Ve hře je pět druhů surovin\n\n"+	//8
			"1) Zlato produkují některé budovy\n"+
			"    nebo ho získáš prodejem surovin:\n"+
			"2) Dřevo, kámen, železo se těží\n"+
			"    na ostrovech\n" +
			"3) Ocel se taví ze železa ve slévárně",

			"Na Tržišti můžeš prodávat a kupovat\n"+
			"suroviny.\n\n"+
			"1) Klikni na tlačítko\n"+
			"2) Vyber tlačítko pro prodej nebo\n"+
			"    koupi\n"+
			"3) Vyber surovinu\n" +
			"4) Zadej množství a uzavři obchod",

			"Suroviny na svém ostrově získáváš\n" +		//10
			"automaticky z tamních dolů.\n" +
			"Suroviny také můžeš vozit z okolních\n" +
			"ostrovů pomocí lodí\n\n"+
			"1) Vyber loď\n"+
			"2) Klikni na cílový ostrov\n"+
			"3) Tímto tlačítkem pošleš loď na cestu\n" +
			"\n",

			"Ocel je velmi důležitá pro lepší lodě\n"+	
			"a stavbu pevností. Ocel je získávána\n"+		//11
			"ve slévárnách, nebo si ji můžeš\n"+
			"draze koupit na tržišti\n\n" +
			"1) Postav Slévárnu\n"+
			"2) A čekej ...",
			
			"Na spodní hraně obrazovky je několik\n"+	//12
			"tlačítek pro ovládání hry.\n\n"+
			"1) Volba rychlosti hry\n\n" +
			"2) Nápověda, Cíle hry, Nastavení",
			
			"Ostrov můžeš získat pomocí intrik.\n"+
			"Je potřeba poslat loď typu\nDiplomat a podplatit guvernéra.\n\n" +	//13
			"1) Postav Diplomata\n"+
			"2) Pošli tuto loď na cizí ostrov\n" +
			"3) Podplať guvernéra",
			
			"Každý ostrov má svoji hodnotu, která\n"+	//14
			"se zvyšuje s množstvím vytěžených\n"+
			"surovin a stavbou budov.\n"+
			"K úspěšnému podplacení potřebuješ\n" +
			"dostatek peněz.\n\n" +
			"1) Klikni na ostrov\n" +
			"2) Zde vidíš hodnotu ostrova",

			"Pirátský ostrov můžeš obsadit pomocí\n"+	//15
			"válečné lodě. Loď je poté rozebrána\n" +
			"na základní materiál pro vesnici.\n"+
			"Válečnou loď můžeš také poslat\n"+
			"na svoje protivníky.\n\n"+
			"1) Postav válečnou loď\n"+
			"2) Vyber pirátský ostrov\n" +
			"3) Pošli válečnou loď do bitvy"

		};
		// The last assignment of the Czech method; once it runs, all thirty fields hold Czech
		// arrays.
		stringsMenuFullInfo = new string[]{
			"INFORMACE",
			"Vítej námořníku!",
			"Chystáš se hrát demo verzi hry Sea Empire 3, která obsahuje:\n"+
			"- 6 map kampaně s tutoriálem\n"+
			"- generátor náhodných map s 2 protivníky a max. 20 ostrovy\n\n"+
			"PLNOU verzi hry můžeš získat pomocí IN-APP platby a získáš:\n"+
			"- hru bez zobrazování reklam\n" +
			"- kompletní kampaň s 25 mapami\n" +
			"- generátor náhodných map se 4 protivníky a až 40 ostrovy\n" +
			"- zakoupení PLNÉ verze se aktivuje na všech tvých zařízeních!" 
		};

	}
	#endregion

	#region german strings
	//-------- GERMAN TEXTS -----------------------------
	static private void InitStringsDE()
	{	//main menu screen
		// The German method repeats the Czech pattern: each field is replaced by a new German
		// array, so nothing from the English pass remains once it finishes.
		stringsMainMenu = new string[] {
			"ALLE KARTEN KAUFEN"};	//0
		
		//fixed web campaign selection screen
		stringsCampaignSelect = new string[] {
			"KAPITEL",		//0
			"Spiel zuerst die vorige Karte.",//1
			"Erreichbar nur in der Vollversion.",
			"KAMPAGNE"       };

		// The German objective fragments keep the 52 positions of the English list; as in the
		// Czech text, the first two pairs have an empty suffix, so the island name ends the
		// sentence.
		stringsObjectives = new string[]{
			"Beherrsche die Insel ","",
			"baue eine Festung auf der Insel ","",
			"Habe ", " am Ende",
			"Habe", " am Ende",
			" Dörfer", " ein Dorf",
			" Markthallen", " Markthalle",
			" Schiffswerften", " Schiffswerft",
			" Herbergen", " Herberge",
			" Stahlwerke", " Stahlwerk",
			" Festungen", " Festung",
			"Rette den Schiffbrüchigen",
			"Rette alle Schiffbrüchigen",
			"Vernichte ","Gavioten","Emperadoren",
			"Halte ", " um jeden Preis",
			"Halte alle Inseln", "Vernichte Piraten",
			"Habe ", " Gold am Ende",
			" Holz am Ende",
			" Stein am Ende",
			" Eisen am Ende",
			" Stahl am Ende",
			"Habe ", " am Ende",
			"Koggen", " Kogge",
			" Pinassen", " Pinasse",
			" Diplomaten", " Diplomat", 
			" Kriegsschiffe", " Kriegsschiff",
			"Beende innerhalb ", " Tage",
			"Besetz ", " Insel.",
			"Besetz ", " Inseln.", " (freiwillig)"
		};

		//fixed web campaign selection screen
		stringsMapInfo = new string[] {
			"Zufallskarte",		//0
			"Das Ziel ist alle Gegenspieler zu besiegen oder ökonomisches\nÜbergewicht erobern - das meint:",//1
			"Ziele"
		};
		
		//fixed random game screen
		stringsRandomSelect = new string[] {
			"Inselanzahl",		//0
			"Spieleranzahl",
			"Inselanzahl (max. 40 in Vollversion)",
			"Spieleranzahl (max. 4 in Vollversion)",	//3
			"Verborgene Inseln",
			"Piraten",
			"ZUFALLSKARTE "
		};
		//fixed credit screen
		stringsMenuCredits = new string[]{""//0
			+"Dieses Strategiespiel hat RalroBex Team innerhalb \n"
				+"August bis Dezember 2012 erstellt.\n\n"
				+"Wir möchten Alex Sample für Hilfe mit Übersetzung danken. \nWeitere Danke den Beta Tester: seabird, wave.rider und x-anchor.",
			"ÜBER SPIEL"};
		//fixed settings screen
		stringsMenuSettings = new string[]{"TÖNE UND MUSIK","GRAPHISCHE EFFEKTE","EINSTELLUNG"};
		//fixed end screen
		stringsMenuGameEnd = new string[]{"SIEG","NIEDERLAGE"};
		//fixed missing strings
		gameObjectStrings = new string[]{"Tag ",												//0 day
			"Holz-Insel","Stein-Insel","Eisenerz-Insel","Schatz-Insel","Schiffbrüchige","Wir haben einen Schiffsbrüchigen gerettet,\nder uns verratet, wo eine Schatz-Insel ist!",
			"Schiffbrüchige",	"Gavioten... sind nach Süden gefahren\n... Es war... gestern",//8
			"Schiffbrüchige",	"Die Gold-Insel gehört Zirgo,\nden Piratenboss. Er hat uns... überfallen... ughh.",//10
			"Schiffbrüchige",	"Unweit liegen reiche Inseln\n... Ich zeige sie Dir...",
			"Schiffbrüchige",	"Willst du Rebeka finden?\nSie ist hier nicht ...",
			"Schiffbrüchige",	"Zirgo, der Piratenboss\nsucht sie auch...",
			"Schiffbrüchige",	"Wasser, bitte...",
			"Schiffbrüchige",	"Sie haben ein Mädel den Emperadoren verkauft...",//20
			"Schiffbrüchige",	"Vor zwei Tage...\nist ein fastes Schiff westlich gesaust...",
			"Schiffbrüchige",	"Wir haben einen Mann gerettet und \ner hat uns über die Gold-Insel gesagt!",
			"Schiffbrüchige",	"Wir haben einen Mann gerettet und \ner hat uns über die Piratenhöhle gesagt!",//26
			"Schiffswrack",		"Wir haben gefunden:",
			"Schiffswrack",		"Mal sehen, was drin ist.",
			"Schiffbrüchige",	"Es gibt einen Schiffbrüchigen auf See.\nRetten wir ihn!",
		};
		//fixed end and strory messages
		stringsMenuInfoBig = new string[]{"NACHRICHT","SPIELEND",
			 "José - so eine Überraschung! Ich habe\n"+		//2
			 "gesehen, wie mein Onkel deine Eltern umbracht hat. Hehe.\n"+
			 "Kümmere dich gefälligst um deinen eigenen Kram! Sonst...\n"+
			 "weißt du, oder? Adieu!\n\n"+
			 "So... darum musste ich so schnell\n"+
			 "los. Arme Eltern. Der Missgeburt!",
			 "Carifa, der King vom Mondkönigreich grüsst dich.\n"+	//3
			 "José, unser Königreich ist in Gefahr wegen Piraten.\n"+
			 "Wirst du hilfen? Dafür brauchst du\n"+
			 "mindestens zwei Pinasse...",
			 "Fertige Schlacht! Du hast Rebeka gerettet und\n"+
			 "wir haben Gold-Inseln gewonnen. Und was mit Zirgo?\n"+
			 "Nein, keine Hinrichtung. Er wird Stein\n"+
			 "bis zu seinen letzten Tage\n"+
			 "abbauen!\n"+
			 "Und RalroBex-Team dankt dir für Einkaufen der Vollversion\n"+
			 "des Spiels Sea Empire 3!"			
		};
		//fixed info and question messages
		stringsMenuInfoSmall = new string[]{"NEUE INSEL!",				//0
			"Wir haben eine Insel\nmit dieser Rohstoffe gefunden:",			//1
			"Tag",														//2
			"SCHIFF VERKAUFEN",										//3
			"Willst du wirklich dein Schiff\nverkaufen und diese Rohstoffe erhalten?",
			"GEBÄUDEDEMOLITION",
			"Wirklich vernichten ",															//6
			" und diese\n Rohstoffe bekommen?",
			"SPIEL BEENDEN",													//8
			"Willst du wirklich das Spiel beenden?\nDas Spiel wird gespeichert\nfür das nächste Mal.",
			"PIRATENINVASION",											//10
			"Die Piraten haben vernichtet\n",											//11
			" und gestohlen:",//12
			"DU HAST GEWONNEN",											//13
			"Wir haben Piratenhöhle angegriffen,\nausgeplündert und ganze Insel besetzt.",//14
			"NEUE INSEL!",											//15
			"Dein Schiff ist vernichtet, aber wir haben eine Pirateninsel\nmit dieser Rohstoffe gefunden:",//16
			"ANSCHLAG",											//17
			"Du hast die Feindinsel eingegriffen\nund damit den Inselwert um 1/2 gesenkt!",
			"BESTECHUNG",					//19
			"Schlechte Nachrichten! Feinde haben den Gouverner\nbestecht und jetzt besetzen unsere Insel.",//20
			"NACHRICHT",					//21
			"osé, Rebeka ist jetzt unsere! Ich nehme\n"+						//22
				"ihr mit mir nach Hause... Ciao!",
			"MANGEL AN GELD",	//23
			"Alle deine Schiffe und Gebäude\n"+
				"arbeiten langsam, bis du genug Geld beschaffst."
		};

		// The German exit dialog keeps three entries, with the save question joined from three
		// literals into the single element at index 1.
		stringsMenuExitGame = new string[]{"SPIEL BEENDEN",		//0
			"Möchten Sie Ihren Fortschritt\n"+	//1
			"speichern? (Der vorherige Fortschritt\n"+
			"wird überschrieben.)",
			"Willst du wirklich das Spiel beenden?" //dialog B.. EXIT NOT SAVE questionn	
		};

		//fixed island info messages
		stringsMenuIslandInfo = new string[]{"INSEL",					//0
			"Lokalrohstoffe:",												//1
			"Um ein Dorf zu gründen, brauchst du eine Pinasse. Preis:",
			"Unentdeckte Insel",										//3
			"Tag",
			"INSEL",
			"LOKALROHSTOFFE:",
			"Unbekannte Insel. Schicke her ein Schiff.",
			"Unbekannte Insel",
			"INSEL",														//9
			"Wert: ",
			"Produktion und Rohstoffverbrauch pro Tag:",
			"Sende deinen Diplomat um die Insel zu besiedeln.",
			"Sende dein Kriegsschiff um den Inselwert zu senken.",//13
			"Bestechung kostet ",
			"Du hast nicht ",
			" Gold!",
			"INSEL",
			"Wert: ",													//18
			"Produktion und Rohstoffverbrauch pro Tag:",
			"PIRATEN",
			"Lokalrohstoffe:",
			"Sende dein Kriegsschiff gegen die Piratenbasis"
		};

		//fixed marketplace messages
		stringsMenuMarketplace = new string[]{"MARKTHALLE",				//0
			"Was werden wir verkaufen?",										//1
			"Was werden wir einkaufen?",
			"Verkaufen ",		//3
			" für ",			//4
			" Gold?",			//5
			"Einkaufen ",	//6
			" für ",			//7
			" Gold?",			//8
			"Preis: ",			//9
			" Stck. Holz",		//10
			" Stck. Stein",		//11
			" Stck. Eisen",		//12
			" Stck. Stahl"		//13
		};

		//fixed shipyard messages
		stringsMenuShipyard = new string[]{"Schiffswerft",				//0
			"Kapazität: ",													//1
			" Stck.",
			"Tempo: ",			//3
			" Knoten",
			"Eine Festung nötig!",
			"Das Schiff wird bereits gebaut!",
			"Preis:"													//7
		};
		//fixed buildings messages
		stringsMenuBuildings = new string[]{"Gebäude",					//0
			"\n(gebaut)",														//1
			"/Tag",
			"Ein anderes Gebäude wird bereits gebaut!",
			"Mangel an Rohstoffe!"										//4
		};
		//fixed tutorial messages
		stringsMenuTutorial = new string[]{"Anleitung",				//0
			"Seite "
		};
		//fixed ship info messages
		stringsShipInfo = new string[]{"DEIN SCHIFF",					//0
			"Fracht:",
			"Ein Diplomat reist auf dem Schiff.",
			"Das Schiff befördert eine Kämpfergruppe.",
			"Leer"
		};
		//GENERATED TEXTS
		textChapterNames = new string[] {
			"José",				//0
			"Rebeka",		
			"Verfolgung",	
			"Emperia",		
			"Gold-Inseln"
		};
		
		// The German mission titles keep the 25 positions of the English list. In the German
		// descriptions that follow, a trailing comma after the last literal adds no element, so
		// both arrays still have 25 entries.
		textMissions = new string[]	{
			"Mission 1: Neues Heim",				//0
			"Mission 2: Rohstoffabbau",		
			"Mission 3: Kleines Imperium",		
			"Mission 4: Schiffbrüchige",			
			"Mission 5: Besetze Riccaron",		
			"Mission 6: Hilfe!",					//5	
			"Mission 7: Gegen Piraten",		
			"Mission 8: Auf Spring Island",	
			"Mission 9: Norte Ponta",		
			"Mission 10: Entführung",
			"Mission 11: Fahndung nach Rebeka",	//10
			"Mission 12: Piratengold",	
			"Mission 13: Kriegsvorbereitung",		
			"Mission 14: Tote Pirat - gute Pirat",		
			"Mission 15: Imperium der Gavioten",	
			"Mission 16: Nahe der Emperia-Inseln",	//15
			"Mission 17: Königreich Emperia",
			"Mission 18: Späher notwendig",	
			"Mission 19: Befreie Garcia",	
			"Mission 20: Kampf um Rebeka",	
			"Mission 21: Piratenfestung",	//20
			"Mission 22: Brief von Zirgo",	
			"Mission 23: Dieses Gold wird unser sein!",	
			"Mission 24: Noch ein paar Piraten...",	
			"Mission 25: Letze Schlacht"	
		};
		
		//descriptions for missions
		textDescriptions	 = new string[] {
			"Liebste José, steige aufs Schiff ein und fahre möglichst weit!\n"+
				"Am fernen Osten wirst du die Zuflucht Ilha Esquecida finden.\n"+
				"Fang dort neues Leben an. Deine liebende Eltern Adelina\n"+
				"und Rodriko Pajaros.",	//0
			
			"Wir brauchen neue Rohstoffe. Auf näheren Inseln sollte sich\n"+
				"Stein, Holz und Eisen befinden. Rohstoffe kannst du auch in der\n"+
				"Markthalle einkaufen, aber es ist günstiger Stahl in den Gießereien\n"+
				"zu herstellen.",	//1
			
			"Pinasse ist ein großes Schiff, mit der kannst du Dörfer\n"+
				"auf leeren Inseln. Versuche nähe Inseln zu besiedeln!",	//2
			
			"Ein Schiffbrüchiger südostens! Wir sollten ihn retten und dann\n"+
				" mit Bau des Imperiums fortzufahren. Wir haben gehört, dass\n"+
				"weit östlich die Mondkönigreich legt.",	//3
			
			"Es ist Zeit für kleine Vergeltung. Es bringt nicht deine Eltern\n"+
				"zurück, aber mindestens können wir etwas dem Fratz Ludvig\n"+
				"Gaviota schaden. Bauen wir einen Diplomat und nehmen wir\n"+
				"uns Riccaron, unser neues Heim!",	//4
			
			"Willkommen, José. Mondkönigreich braucht deine Hilfe.\n"+
				"Wir brauchen viel Stein um Festungen in unseren Städte zu bauen.\n"+
				"Kannst du uns damit hilfen?",		//5
			
			"José, Piraten greifen unsere Städte an. Du hast jetzt das Kommando.\n"+
				"Baue Festungen - je mehr, desto besser! Du sollst keine\n"+
				"Inseln verlieren!",		//6
			
			"José, ich bin so froh! Kümmere dich um meine Tochter\n- jetzt deine Frau, Rebeka, und hier auf Spring-Island.\n"+
				"Ohne Piraten ist es ein wunderschönes Platz mit häufigen Rohstoffe!",		
			
			"Alles ist schiefgelaufen. Gavioten kommen aus Süden und Piraten\n"+
				"aus Westen. José, bring es zurück in die Reihe, so geht es nicht!",	//8
			
			"José, Feindschiffe fahren nach Norte Ponta! Beeile dich\n"+
				"um Rebeka von Gavioten zu retten!",	//9
			
			"Wir müssen Rebeka finden! Vielleicht ist sie immer irgendwo auf\n"+
				"südlichen Inseln...",		
			
			"Wir müssen Haufen Geld für den Krieg mit Gavioten verschaffen.\n"+
				"Man sagt, dass große Goldvorräte sich irgendwo\nhier befinden sollten.",	//11
			
			"Ou. Das Gold hat Piraten gehört. Ihr Boss Zirgo hat\n"+
				" eine Belohnung für mein Kopf versprechen. Bauen wir\nKriegsschiffe für Abwehr.",
			
			"Gehen wir mit Zirgo kämpfen. Dann nach unseren Erzfeinde\n"+
				"Gavioten um Rebeka zurück zu bringen.",	//13
			
			"Wir sind in Königreich der Gavioten. Irgendwo hier muss\n"+
				"sich Rebeka finden. Hoffentlich ist sie in Ordnung.",		
			
			"Emperadoren haben Rebeka entführt. Wir müssen sie irgendwo\nhier suchen.",
			
			"Wo ist sie??? Suchen wir auf zwei größten Inseln.\nVielleicht finden wir sie dort. Gott weiß, wer sie ist.",	//16
			
			"Wir schaffen nie alle ihre Inseln zu kaufen.\n"+
				"Wir müssen unseren Spitzel bezahlen um er zu erfinden,\n"+
				"wo sie Rebeka verstecken.",	//17
			
			"Garcia hat es geschafft! Rebeka ist auf Piratenisel Amarelo\n"+
				"gehaltet. Wir müssen ein Kriegsschiff dort senden\num sie zu retten.",
			
			"Endlich wissen wir, dass Rebeka im Gefängnis auf Insel\nEmperia Nuova gehaltet ist. Gehen wir für sie!",	//19
			
			"Wenn wir schon Rebeka haben, gehen wir noch mit Piraten\n"+
				"zu kämpfen. Wir fangen hier an und versuchen ihre Kraft!",		
			
			"Brief von Zirgo:  Lieber José, ich mag Rebeka seit die erste Weile, \nals wir ihr Heim geplündert haben. Danke, dass du ihr\n"+
				" hier gebracht hast! Dein Zirgo.",	//21
			
			"Nehmen wir den Piraten, was nicht ihr ist. Wir senden nach Hause,\nnach Mondkönigreich, einen neuen blitzenden Familienschatz.",	
			
			"Nächster Brief von Zirgo: José, José. Du hörst mir nicht zu.\n"+
				"Na gut. Stirb!!!",	//23
			
			"Letze Schlacht gegen Zirgo, Emperadoren und Gavioten.\n"+
				"Lass Stahl und Blut sprechen!",		//24
		};
		
		//SHIP NAMES
		shipNames = new string[] {
			"KOGGE",	//0
			"PINASSE",		
			"DIPLOMAT",	
			"KRIEGSSCHIFF"	        };
		
		//SHIP DESCRIPTIONS
		shipDescriptions = new string[] {
			"Klein Schiff für\nRohstofftransport. Das\nlangsamste mit der\nkleinsten Kapazität.", //0
			"Das größte Schiff\nfür Rohstofftransport.\nMit ihr kann man\nDörfer auf Inseln\ngründen.",	
			"Schiff anwendbar nur\nfür Bestechen der\nGegenspieler.",		
			"Kriegsschiff um\nPiraten zu brechen oder\nInselwert zu senken."
		};
		
		// Like the other languages, German derives its array length from the engine's shipsCount,
		// so all three languages give these derived arrays the same length.
		shipCargoCapacities	= new string[SeaEmpire3Engine.shipsCount];
		// The speed array is sized the same as the cargo array, keeping the two aligned by ship
		// index.
		shipSpeeds			= new string[SeaEmpire3Engine.shipsCount];
		
		// Needs the same preconditions as the other languages: the engine's capacity and speed
		// tables filled with at least shipsCount entries before InitCurrentStrings is called.
		for (int i = 0; i < SeaEmpire3Engine.shipsCount; i++) {
			// Joins a German label, the engine's capacity value and a German unit word; with 20 at
			// index 0 this would give "Ware: 20 Stücke".
			shipCargoCapacities[i]="Ware: " + SeaEmpire3Engine.shipCapacities[i]+" Stücke";			
			// Joins a German label, the engine's speed value and a German knots suffix for each
			// ship index.
			shipSpeeds[i]="Tempo: "+SeaEmpire3Engine.shipSpeeds[i]+" Knoten";
		}
		
		//BUILDING NAMES
		buildingNames = new string[] {
			"DORF",
			"MARKTHALLE",
			"SCHIFFWERFT",
			"HERBERGE",
			"STAHLWERK",
			"FESTUNG"
		};
		
		//BUILDING DESCRIPTION
		buildingDescriptions = new string[] {
			"Erster Bau auf Insel.\n Man kann ihn nicht abtragen.",//0
			"Nötig für Einkaufen\n"+"oder Verkaufen der Rohstoffe.",
			"Hier baut man Schiffe.",
			"Sie doppelt Rohstoffproduktion\n auf der Insel.",
			"Es macht Stahl aus Eisen\n"+"im Verhältnis 2:1.",
			"Sie befestigt Insel gegen\n"+"Piratenattacken."
		};
		
		//TUTORIAL HEADLINES
		tutorialHeadlines = new string[] {
			"Willkommen Seemann!",//0
			"Spielsteuerung", "Entdecke Inseln", "Besiedlung der Inseln",
			"Markthalle", "Schiffswerft", //5
			"Schiffbauen", "Nächste Besiedlung", "Rohstoffe", "Handel", //9
			"Rohstoffabbau", "Stahlproduktion", //11
			"Spielsteuerung", "Diplomat", "Inselwert", "Kriegsschiff" //15
		};
		
		//TUTORIAL DESCRIPTIONS
		tutorialDescriptions = new string[] {
			"Diese Hilfe zeigt dir Spielgrundlagen\n"+
				"Sea Empire 3.\n\n"+		//0
				"1) Das ist dein gewähltes Schiff\n"+
				"2) Benutze rote Taste\n    um Dialog zu schleißen\n\n"+
				"Nächster Teil der Hilfe erschient früh.",
			
			"Man beherrscht das Spiel mit Fingers.\n\n"+	//1
				"1) Ziehe für Bewegung nach Seiten\n\n"+
				"2) Breite Finger aus zu zoomen",
			
			"Es gibt unbekannte Inseln in Spiel.\n" +
				"Du musst dorthin ein Schiff senden\n" +	//2
				"sie zu untersuchen.\n\n"+
				"1) Klicke auf eine unbekante Insel\n\n"+
				"2) Sende ein Schiff hin",
			
			"Wenn Pinasse auf Insel ankommt, kannst\n"+	//3
				"du dort ein Dorf gründen. Pinasse wird\n"+
				"in Holz demontiert und verschwindet.\n\n"+
				"1) Starte mit dieser Taste ein Dorf \n"+
				"    zu bauen\n\n"+
				"2) Warte auf Vollendung des Baus",
			
			"Baue andere Gebäude. Zuerst\n"+	//4
				"Markthalle um Tageinkommen des\n"+
				"Golds zu erhöhen.\n\n" +
				"1) Klicke auf Taste mit Symbol\n"+
				"    des Baues\n"+
				"2) Wähle Markthalle\n" +
				"3) Mit dieser Taste beginnst du bauen",
			
			"Um Schiffe zu bauen brauchst du\n"+				//5
				"Schiffswerft auf Insel.\n\n"+
				"1) Wähle Gebäude - Schiffswerft\n\n" +
				"2) Vollendete Schiffswerft",
			
			"Du kannst verschiedene Schiffe in\n" +	//6
				"Schiffswerft bauen!\n\n"+
				"1) Wähle Insel mit Schiffswerft\n" +
				"    und tritt ein\n" +
				"2) Wähle Pinasse mit seitlichen\n" +
				"    Pfeile\n" +
				"3) Starte mit dieser Taste ein Schiff\n" +
				"    zu bauen",
			
			"Wie ein nächste Dorf bauen?\n\n"+	//7
				"1) Klicke auf Insel\n\n"+
				"2) Wenn du sie untersucht, baue dort\n" +
				"    ein neues Dorf",
			
			"Es gibt fünf Sorten der Rohstoffe\n\n"+	//8
				"1) Gold ist produziert mit einigen\n"+
				"    Gebäude oder kannst du diese\n"+
				"    Rohstoffe verkaufen:\n"+
				"2) Holz, Stein, Eisen fördert man\n"+
				"    auf Inseln\n" +
				"3) Stahl schmelzt man aus Eisen\n"+
				"    in Gießerei",
			
			"Auf Markthalle kannst du Rohstoffe\n"+
				"verkaufen und einkaufen.\n\n"+
				"1) Klicke auf Taste\n"+
				"2) Wähle Taste für Einkauf oder\n"+
				"    Verkauf\n" +
				"3) Wähle Rohstoff\n" +
				"4) Gib Menge ein und schließ\n" +
				"    Geschäft ab",
			
			"Rohstoffe erwirb man auf Insel\n" +	//10
				"automatisch aus dortigen Schächte.\n" +
				"Rohstoffe kannst du auch aus umlie-\n" +
				"genden Inseln mit Schiff bringen.\n\n"+
				"1) Wähle ein Schiff aus\n"+
				"2) Klicke auf gewählte Insel\n"+
				"3) Man sendet Schiff mit dieser\n" +
				"    Taste los",
			
			"Stahl ist sehr wichtig um bessere Schiffe\n"+	
				"und Festungen zu bauen. Stahl erwirbt\n"+		//11
				"man in Gießereien oder man kann ihn\n"+
				"teuer in Markthalle einkaufen\n\n" +
				"1) Baue Gießerei\n"+
				"2) Und warte...",
			
			"Auf unterem Rand des Bildschirms gibt\n"+	//12
				"es Tasten für Spielbeherrschung.\n\n"+
				"1) Wahl der Spielgeschwindigkeit\n\n" +
				"2) Hilfe, Spielziele, Einstellung",
			
			"Insel kann man mit Intrigen erwerben.\n"+
				"Man musst ein Diplomatschiff\n senden und Guverner bestechen.\n\n" +	//13
				"1) Sende Diplomat\n"+
				"2) Sende dieses Schiff auf fremde\n" +
				"    Insel\n" +
				"3) Besteche den Gouverneur",
			
			"Jede Insel hat unser Wert, der sich\n"+	//14
				"mit Menge der abgebauten Rohstoffe\n"+
				"und fertigen Gebaüde erhöht.\n"+
				"Zu bestechen braucht man genug\n" +
				"Geld.\n\n" +
				"1) Klicke auf Insel\n" +
				"2) Hier siehst du Wert der Insel",
			
			"Pirateninsel kann man mit Kriegsschiff\n"+	//15
				"besetzen. Das Schiff ist dann zerlegt\n" +
				"auf Grundmaterial für ein Dorf.\n"+
				"Das Kriegsschiff kann man auch auf\n"+
				"seine Gegenspieler lossenden.\n" +
				"1) Baue ein Kriegsschiff\n" +
				"2) Wähle die Pirateninsel auf\n" +
				"3) Sende dein Kriegsschiff los\n"+
				"    zu kämpfen"
		};

		// The last assignment of the German method; afterwards every field holds German text.
		stringsMenuFullInfo = new string[]{
			"INFO",
			"Willkommen Seemann!",
			"Die FREEVERSION - Sea Empire 3 enthaltet:\n"+
			"- 6 Kampagnekarten mit Tutorial\n"+
			"- Generator der Zufallskarten mit 2 Feinde und max. 20 Inseln\n\n"+
			"Mit IN-APP-Zahlung bekommst du die VOLLVERSION, d.h.:\n"+
			"- Verstecken Werbebanner\n" +
			"- vollständige Kampagne mit 25 Karten\n" +
			"- Generator der Zufallskarten mit 4 Feinde und bis zu 40 Inseln\n" +
			"- Die VOLLVERSION wird auf allen deinen Geräte aktiviert!" 
		};
	}
	#endregion

	#region english strings
	//--------- ENGLISH TEXTS (and init values)-------------------------------
	static private void InitStringsEN()
	{	//main menu screen
		// The English method always runs first from InitCurrentStrings, so these arrays are what
		// any language code other than "CS" or "DE" ends up showing, and they set the positions
		// the other two languages follow.
		stringsMainMenu = new string[] {
			"WANT ALL LEVELS? BUY FULL GAME!"};	//0
		
		//fixed web campaign selection screen
		stringsCampaignSelect = new string[] {
			"CHAPTER",		//0
			"Play previous map before ...",	//1
			"Available in FULL version only ...",//2
			"CAMPAIGN"       };
		
		//fixed web campaign objectives string
		stringsObjectives = new string[]{"Take control over ", " island",
			"Build Fortress at ", " island",
			"Have ", " at the end",
			"Have", " at the end",
			" villages", " village",
			" marketplaces", " marketplace",
			" shipyards", " shipyard",
			" miner houses", " miner house",
			" foundries", " foundry",
			" fortresses", " fortress",
			"Rescue castaway","Rescue all castaways",
			"Defeat ","Gaviotas","Emperadors",
			"Defend ", " at all cost",
			"Do not loose any island", "Defeat pirates",
			"Have ", " gold at the end",
			" wood at the end",
			" stone at the end",
			" iron at the end",
			" steel at the end",
			"Have ", " at the end",
			"cogs", " cog",
			" pinasses", " pinasse",
			" diplomats", " diplomat", " warriors", " warrior",
			"Complete in ", " days",
			"Settle ", " island.",
			"Settle ", " islands.", " (optional)"
		};
		
		//fixed web campaign selection screen
		stringsMapInfo = new string[] {
			"Random map",		//0
			"The goal of this map is to defeat all opponents or get economic\n"
				+"domination, which you can reach with these conditions:",//1
			"OBJECTIVES"
		};
		
		//fixed random game screen
		stringsRandomSelect = new string[] {
			"Islands count",		//0
			"Players count",
			"Islands count (max. 40 in FULL version)",
			"Players count (max. 4 in FULL version)",	//3
			"Hidden islands",
			"Pirates",
			"RANDOM GAME"
		};
		//fixed credit screen
		stringsMenuCredits = new string[]{"This real-time strategy game was created by RalroBex team during\n"
			+"September-December 2012.\n\n"
				+"We would like to express many thanks to Alex Sample for\n"+
				"the text correction and to these people for testing: seabird,\nwave.rider and x-anchor.",
			"CREDITS"};
		//fixed settings screen
		stringsMenuSettings = new string[]{"SOUND & MUSIC","GRAPHIC EFFECTS","SETTINGS"};
		//fixed end screen
		stringsMenuGameEnd = new string[]{"YOU WON","YOU LOST"};
		//fixed missing strings (date and description of character)
		gameObjectStrings = new string[]{"Day ",												//0
			"Wood island","Stone island","Iron island","Golden island","Castaway","We rescued good guy and he\ntold us about Golden Island!",
			"Castaway",	"Gaviotas....went to the south\n...last...day",//8
			"Castaway",	"This golden island belongs to Zirgo,\npirate boss. He....defeated us....",
			"Castaway",	"There are very rich islands\n... I will show you ...",
			"Castaway",	"You try to find Rebecca?\nShe was not here ...",
			"Castaway",	 "Zirgo, pirat lord try\nto find her too ...",
			"Castaway",	"Water, please ...",
			"Castaway",	"Some young woman was sold\nto Emperadors ...",	//20
			"Castaway",	"Two days ago ...\na quick ship to the west...",
			"Castaway",	"We rescued good guy and he\ntold us about Golden Island!",
			"Castaway",	"We rescued good guy and he\ntold us about Pirate island!",//26
			"Ship wreck", "We found these useful resources:",
			"Ship wreck", "Let us see what was left there.",
			"Castaway", "There is a castaway on the sea.\nLet us rescue him!",
			};
		//fixed end and strory messages
		stringsMenuInfoBig = new string[]{
			"MESSAGE",	//0
			"GAME END",	//1
			"José - such a surprise! I saw your mum and dad\n"+//2
				"to be slayed by my uncle, Nuno Gaviota! Hehe.\n"+
				"So do not touch your nose too close ... or ...\n"+
				"you know, don't you? Adeus!\n\n"+
				"So ... finally ... It was the reason for my quick\n"+
				"run. Poor parents. And the cheeky brat ...",
			"Greetings from Carifas, king of Moon Empire.\n"+	//3
				"Our kingdom is threatened by pirates.\n"+
				"Could you please help us? You will need\n"+
				"at least two pinasses for the yourney ...",
			"The battle is over! Rebecca is alive and we have\n"+	//4
				"Golden Islands now. And Zirgo ... yes, Zirgo.\n"+
				"No, we will not slay him. He will work in the\n"+
				"stone mine, till the end of his live!\n\n"+
				"And RalroBex team thanks you for buying\n"+
				"the full version of Sea Empire 3 game!"			
		};
		
		
		//fixed info and question messages
		stringsMenuInfoSmall = new string[]{"New island!",				//0
			"We found new island\n"+"with these resources:",//1
			"day",				//2
			"SELL SHIP",			//3
			"Do you really want to sell ship\n"+"and get these resources?",
			"DESTROY BUILDING",//5
			"Really demolish ",//6
			" and get\n"+" these resources?",//7
			"EXIT GAME",			//8
			"Do you want to close and save\n"+"the game? Your previous\nsaved progress will be overwritten.",
			"PIRATE INVASION",	//10
			"Pirates destroyed ",//11
			"\nand stole from you:",//12
			"BATTLE WON",			//13
			"We sucesfully attacked pirates,\n"+
				"destroyed their village\nand conquered the island.",//14
			"New island!",			//15
			"Ship was lost, but found new island\n"+
				"occupied by pirates with resources:",
			"ENEMY ATTACKED",	//17
			"You attacked enemy, reducing\nisland value by 1/2!",//18
			"BRIBING",			//19
			"Bad news! Our island was bribed\nand now is owned by opponent!",//20
			"MESSAGE",			//21
			"José, Rebecca is ours now! We will\n"+
				"take her to our home ... say bye!",//22
			"LACK OF MONEY",	//23
			"All your ships and buildings\n"+
				"are slowed down until you\n"+
				"get enough money!"//24
		};
		
		// The English exit dialog: title at 0, the save question at 1, and at 2 the confirmation
		// used when exiting without saving.
		stringsMenuExitGame = new string[]{"EXIT GAME",		//0
			"Would you like to save the game?\n"+	//1
				"(Previous progress may be overwritten)",
			"Really want to exit the game?" //dialog B.. EXIT NOT SAVE ..
		};
		
		//fixed island info messages
		stringsMenuIslandInfo = new string[]{"ISLAND INFO",				//0
			"Storage:",//1
			"Only Pinasse can build village on this island for:",//2
			"Unknown Island",//3
			"day",
			"ISLAND INFO",//5
			"Storage:",
			"Not discovered yet. Send some ship there.",
			"Unknown Island",
			"ISLAND INFO",//9
			"Value:",
			"Daily production & cost:",
			"Send Diplomat to bribe this island.",
			"Send Warrior to reduce island value.",
			"Bribing will cost you ",//14
			"You don't have ",
			" gold!",
			"ISLAND INFO",
			"Value:",//18
			"Daily production & cost:",
			"PIRATES",//20
			"Daily production:",
			"Send Warrior to fight pirates."
		};
		
		
		//fixed marketplace messages
		stringsMenuMarketplace = new string[]{"MARKETPLACE",//0
			"What would you like to sell?",//1
			"What would you like to buy?",
			"Sell ",		//3
			" for ",		//4
			" gold?",
			"Buy ",
			" for ",
			" gold?",//8
			"Price: ",
			" wood",
			" stone",
			" iron",
			" steel"
		};
		
		
		//fixed shipyard messages
		stringsMenuShipyard = new string[]{"SHIPYARD",//0
			"Cargo: ",
			" units",
			"Speed: ",		//3
			" knots",
			"Require Fortress!",
			"Already building ship!",
			"Price:"
		};
		
		//fixed buildings messages
		stringsMenuBuildings = new string[]{"BUILDINGS",	//0
			"\n(already built)",
			"/day",
			"Already building another!",
			"Not enough resources!"
		};
		
		//fixed tutorial messages
		stringsMenuTutorial = new string[]{"TUTORIAL",//0
			"Page "	//1
		};
		
		//fixed ship info messages
		stringsShipInfo = new string[]{"SHIP INFO",	//0
			"Cargo:",
			"The ship carries diplomat.",
			"The ship carries warriors.",
			"Empty"
		};
		//GENERATED TEXTS
		textChapterNames = new string[] {
			"José, the son",				//0
			"Rebecca",		
			"The Hunt",	
			"Emperia",		
			"Golden islands"
		};
		
		// Twenty-five English mission titles, index i numbered i+1; entries 12, 14 and 15 carry
		// //N markers that confirm the positions.
		textMissions = new string[]	{
			"Mission 1: Your new home",				//0
			"Mission 2: Mining lesson",		
			"Mission 3: Your growing empire",		
			"Mission 4: Castaway",			
			"Mission 5: Take Riccaron",		
			"Mission 6: Help us",					//5	
			"Mission 7: Against pirates",		
			"Mission 8: At the Spring Island",	
			"Mission 9: Norte Ponta",		
			"Mission 10: Kidnappers",
			"Mission 11: Searching",	//10
			"Mission 12: Pirate Gold",	
			"Mission 13: Building a war-fleet",//12
			"Mission 14: Battle for a justice",		
			"Mission 15: Gaviotas Empire",//14	
			"Mission 16: Near Emeperia lands",	//15
			"Mission 17: Emperia kingdom",
			"Mission 18: Support for a spy",	
			"Mission 19: Rescuing Garcia",	
			"Mission 20: Battle for Rebecca",	
			"Mission 21: Pirate outpost",	//20
			"Mission 22: Letter from Zirgo",	
			"Mission 23: Golden pile",	
			"Mission 24: Preparing for battle",	
			"Mission 25: Final battle"	
		};
		
		//descriptions for missions
		textDescriptions	 = new string[] {
			"Dearest José, take this ship and flee as far as you can. Far to the\neast is a safe refuge, Ilha Esquecida. Start your new life there.\nYour beloved parents Adelina and Rodriko Pajaros.",	//0
			
			"We need to gather new resources. There should be some wood,\n"+
				"stone and iron on nearby islands. You can buy resources\n"+
				"in a marketplace, but steel is expensive and should\nbe produced in foundries.",	//1
			
			"A Pinasse is a very large ship, and can be used to build a new\n"+
				"village on deserted islands. Let's try to settle \nthe surrounding islands!",	//2
			
			"There is a castaway to the south-east. We should rescue him,\n"+
				"and then continue with our expansion.\nWe hear rumors about Moon Empire to the east.",	//3
			
			"It is time for a little revenge. Nothing can bring your parents\n"+
				"back, but we can take a small compensation from that\n"+
				"cheeky brat Ludvigo Gaviota. Build a diplomat ship\n"+
				"and let us take a Riccaron, his home island!",	//4
			
			"Greetings, José. Moon Empire needs your help against pirates.\n"+
				"We need a lot of stone for building fortresses in our towns\n in the far east. Could you please help us?",		//5
			
			"José, our towns are threatened by pirates. You are in the\n"+
				"command now. Build fortresses as fast as you can!\n"+
				"Towns must not fall!",		//6
			
			"José, now I am so glad father...take care of my daughter and your\n"+
				"wife, Rebecca at your new home - Spring Island. The long\n"+
				"journey against pirates is ahead, so try to get lot of resources.",		
			
			"Things go worse and worse with those Gaviotas on the south\n"+
				"and pirates from the west. José, let´s show them a sea ride!",	//8
			
			"José, we heard bad news about Gaviotas ships heading\n"+
				"to Norte Ponta. Hurry, Rebecca is in great danger!",	//9
			
			"We have to find Rebecca! May be she is still on those\nislands on the south ...",		
			
			"We need money for upcoming battle with Gaviotas.\nAnd rummors said that here should be a golden pile.",	//11
			
			"Ouch. That gold belongs to pirates. Their leader Zirgo\n"+
				"want us dead now. Let us build warships.",
			
			"Let's deal with Zirgo. Then we can visit our Gaviota\n"+
				"friends and free Rebecca...",	//13
			
			"Lets go for Rebecca to the hearth of Gaviota Empire.\nHope she is allright.",		
			
			"Emperadors took Rebecca. Let us begin to search\non their islands.",	
			
			"Where is she??? We will ask them in two biggest\nislands...",	//16
			
			"We will never be able to buy all Emperia islands ...\n"+
				"We have to gather some gold and send our spy Garcia\n"+
				"to find out where Rebecca is hidden.",	//17
			
			"Garcia did it! He knows where Rebecca is kept. He is hiding\n"+
				"on pirate island Amarelo now. We need a warrior ship\n"+
				"to rescue Garcia from pirates.",	
			
			"Finally we found her! She is in the prison\non Emperia Nuova. Lets finish this nightmare!",	//19
			
			"Once we have Rebecca, we can finally deal with\n"+
				"pirates. Let us start here!",	
			
			"We received a letter: Dear José, I like Rebecca since my first\nraid on Moon Empire, hehe. Turn back or you will\n"+
				"burn as your new fortresses! Zirgo!",	//21
			
			"Let us take these pirate presents from Zirgo. We will\n"+
				"send them back home to Moon Empire.",	
			
			"Next message from Zirgo: You do not listen to me!\nSo be it ... dieee!!!!",	//23
			
			"Final battle. Against Zirgo, Emporiors and Gaviotas.\nLet us our weapons talk now!"		//24
		};
		
		//SHIP NAMES
		shipNames = new string[] {
			"COG",	//0
			"PINASSE",		
			"DIPLOMAT",	
			"WARRIOR"	        };
		
		//SHIP DESCRIPTIONS
		shipDescriptions = new string[] {
			"Basic ship for cargo\ntransfer. The slowest\nship with low\ncapacity.", //0
			"The biggest ship for\ncargo transfer.\nPinasses can settle\nislands.",		
			"Ship used only to\nbribe enemy islands.",		
			"Battle ship used\nto destroy pirate\nsettlemets."	
		};
		
		// Sized from the engine's ship count, like the other languages. If InitCurrentStrings runs
		// before the engine sets shipsCount, the array takes whatever value the count holds at
		// that moment, and with zero it is empty.
		shipCargoCapacities	= new string[SeaEmpire3Engine.shipsCount];
		// Sized to match shipCargoCapacities so the two derived arrays stay aligned with the
		// engine's ship indices.
		shipSpeeds			= new string[SeaEmpire3Engine.shipsCount];
		
		// Walks each engine ship index once and reads both engine tables at that index, so those
		// tables must each have at least shipsCount entries or an IndexOutOfRangeException stops
		// initialization.
		for (int i = 0; i < SeaEmpire3Engine.shipsCount; i++) {
			// With an engine capacity of 20 at index 0, entry 0 becomes "Cargo: 20 units"; the
			// number is turned into text by concatenation, not formatted explicitly.
			shipCargoCapacities[i]="Cargo: " + SeaEmpire3Engine.shipCapacities[i]+" units";			
			// Builds the matching speed line, for example "Speed: 5 knots" when the engine's speed
			// table holds 5 at that index.
			shipSpeeds[i]="Speed: "+SeaEmpire3Engine.shipSpeeds[i]+" knots";
		} //end of cycle setting ship's speed and capacity strings
		
		//BUILDING NAMES
		buildingNames = new string[] {
			"VILLAGE",
			"MARKETPLACE",
			"SHIPYARD",
			"MINER'S HOUSE",
			"FOUNDRY",
			"FORTRESS"
		};
		
		//BUILDING DESCRIPTION
		buildingDescriptions = new string[] {
			"First building on the island.\n"+"Can't be demolished.",//0
			"Allows buying\n"+"or selling resources.",
			"Used for building ships.",
			"Doubles resource \n"+"production on the island.",
			"Produces steel from\n"+"iron in 2:1 ratio.",
			"Fortifies your island\n"+"from pirates."
		};
		
		//TUTORIAL HEADLINES
		tutorialHeadlines = new string[] {
			"Welcome sailor!",	//0
			"View controls", "Discover islands",//2
			"Settle island", "Marketplace", "Shipyard",
			"Building ships", "Second settlemet", 
			"Resources", "Trading resources",
			"Gather resources", "How to produce Steel",
			"Game Controls", "Diplomat", "Island Value", "Warrior" 
		};
		
		//TUTORIAL DESCRIPTIONS
		tutorialDescriptions = new string[] {
			"This tutorial will guide you through\n"+
				"the basics of the Sea Empire 3 game!\n\n"+		//0
				"1) This is your selected ship\n\n"+
				"2) Use the red button to close dialog\n\n"+
				"Next part will appear immediately ...",
			
			"The game is controled by fingers.\n\n"+	//1
				"1) Drag and move for view panning\n\n"+
				"2) Pinch to zoom",
			
			"There are many undiscovered islands\n"+
				"in the map. You need to send ship\n" +	//2
				"to discover island.\n\n"+
				"1) Tap the undiscovered island\n\n"+
				"2) Send ship to discover the island",
			
			//3
			"When Pinasse reaches island, you can\n"+
				"build settlement there. Pinasse will be\n"+
				"used as resource for village and ship\n"+
				"will disappear.\n\n"+
				"1) Tap button to build village\n\n"+
				"2) Wait a while, until village is built",
			
			"Now it is time to build more buildings\n"+	//4
				"and increase your income.\n\n"+
				"1) Tap island and this button\n" +
				"2) Select building - Marketplace\n" +
				"3) Tap button to construct building",
		
			"To build new ships you need to have\n"+				//5
				"shipyard on the island.\n\n"+
				"1) Select building - Shipyard\n\n" +
				"2) Completed shipyard",

			"You can build several types of ship\n" +	//6
				"in the shipyard!\n\n"+
				"1) Tap island with shipyard\n" +
				"     and press this button\n" +
				"2) Select ship Pinasse by arrows\n" +
				"3) Tap the button to build ship",

			"Send the ship to the second island.\n\n"+	//7
				"1) Tap the island\n\n"+
				"2) After island has been discover\n      build village there",
			
			"There are five resource type in the game.\n\n"+	//8
				"1) Gold - produced by some buildings\n"+
				"     or by selling resources\n"+
				"2) Wood, Stone, Iron - mined at island\n" +
				"3) Steel - produced by foundries",
			
			"You can trade resources\n"+
				"in the marketplace.\n\n"+
				"1) Tap the button\n" +
				"2) Select button SELL or BUY\n" +
				"3) Select resource for trade\n" +
				"4) Tap button to trade",
			
			"You automatically gain resources from\n" +		//10
				"your islands. You can also gather\n" +
				"resources using cargo ships!\n\n"+
				"1) Tap to select your ship\n"+
				"2) Tap island with resources\n"+
				"3) Tap the button to send ship\n" +
				"\n",
			
			"Steel is very important resource for ships\n"+	
				"and buildings. The only way to get Steel\n"+//11
				"is to produce at foundry or to buy\n"+
				"at marketplace.\n\n" +
				"1) Build FOUNDRY\n"+
				"2) Have iron in stock\n"+
				"3) Wait ...",
			
			"In the bottom, there are game controls.\n\n"+		//12
				"1) Game speed controls\n\n" +
				"2) In game help\n" +
				"    Game objectives\n"+
				"    Settings dialog",
			
			"You can get enemy island by diplomatic\n"+
				"way. You need to send Diplomat ship\n" +	//13
				"and bribe the governor.\n\n" +
				"1) Build Diplomat in Shipyard\n"+
				"2) Send Diplomat to enemy island\n" +
				"3) Bribe the governor",
			
			
			"Every island have it's value which\n"+	//14
				"increase during the time by mining\n"+
				"resources and constructing buildings.\n"+
				"To bribe the island sucesfully you\n" +
				"need to have enough money.\n\n" +
				"1) Click island\n" +
				"2) See island value",
			
			"You can attack and defeat pirate island\n"+	//15
				"with Warrior ship. The ship is used\n" +
				"for building village after the battle.\n"+
				"You can send Warrior against your\n"+
				"opponents too.\n\n"+
				"1) Build Warrior in the Shipyard\n"+
				"2) Choose pirate island\n" +
				"3) Send Warrior to pirate island"
		};
		// The final English assignment. When the language is neither "CS" nor "DE", the arrays
		// left after this line are the ones the game uses.
		stringsMenuFullInfo = new string[]{
			"INFO",
			"Welcome sailor",
			"You are going to play the FREE version of the game, which contains:\n"+
			"- 6 campaign maps with the game tutorial\n"+
			"- random map generator with 2 opponents and 20 islands\n\n"+
			"Buying of the FULL version via IN-APP payment you will get:\n"+
			"- game without advertisement \n" +
			"- full campaign with 25 unique maps\n" +
			"- random generator with up to 4 opponents and 40 islands\n" +
			"- the FULL game will be available on all of your devices!" 
		};
	}	
	#endregion
	
	
}
