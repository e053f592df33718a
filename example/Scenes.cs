/*
 * Builds each scene in code when Engine loads it: Register maps scene names to builder methods,
 * and all five theme scenes share Theme. Each builder creates named GameObjects, adds the scripts
 * and wires the fields they read; Fill then gives every remaining null object field a child,
 * sprite, material or empty array. Splash objects get DontDestroy through Kept, and later builders
 * use them, as FaceCapture uses the captured face. LevelEntry reads the level tables for the level
 * list, and Theme copies them into LevelManager for play.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes, one builder each: they make the objects the scripts need and set their fields as a
/// scene would. Pop-ups and panels that the screens scale in start at scale 0.
/// </summary>
public static class Scenes
{
	// The level table, one row per level of a theme (1..10), for the level list and for play.
	public static readonly int[] Arrows = { 3, 4, 4, 5, 5, 6, 6, 7, 7, 8 };
	/// <summary>
	/// The tables are indexed by level within a theme, (level - 1) % 10: level 13 uses index 2, so
	/// 4 arrows and 2 targets.
	/// </summary>
	public static readonly int[] Targets = { 1, 2, 2, 3, 3, 3, 4, 4, 5, 5 };
	public static readonly int[] Seconds = { 30, 35, 40, 45, 50, 55, 60, 65, 70, 75 };
	public static readonly int[] Coins = { 50, 100, 150, 200, 250, 300, 350, 400, 450, 500 };
	/// <summary>
	/// One price per bow; the first three cost nothing, and ThemeSel prints the prices of bows 4
	/// and 5, 800 and 2000.
	/// </summary>
	public static readonly int[] BowPrices = { 0, 0, 0, 800, 2000 };
	/// <summary>
	/// Names of the four character objects Theme creates, in this order.
	/// </summary>
	public static readonly string[] Characters = { "Father", "Mother", "GrandPa", "GrandMa" };

	public static void Register()
	{
		Engine.RegisterScene("Splash", Splash);
		Engine.RegisterScene("Loading", Loading);
		Engine.RegisterScene("Menu", Menu);
		Engine.RegisterScene("ThemeSel", ThemeSel);
		Engine.RegisterScene("CharacterSelection", CharacterSelection);
		Engine.RegisterScene("FaceCapture", FaceCapture);
		// All five theme scene names share the one Theme builder, so each gets the same layout.
		foreach (string theme in new[] { MyGamePrefs.Theme1Scene, MyGamePrefs.Theme2Scene, MyGamePrefs.Theme3Scene, MyGamePrefs.Theme4Scene, MyGamePrefs.ThemePraciceScene }) Engine.RegisterScene(theme, Theme);
	}

	static void Splash()
	{
		Make<LoadScene>("LoadScene");
		Kept<AdsManager>();
		// Fill runs first because it creates the sound objects that the next statement gives
		// AudioSources.
		SoundsManager sounds = Fill(Kept<SoundsManager>());
		foreach (GameObject sound in new[] { sounds.Sound_PlayBg, sounds.Sound_Button, sounds.Sound_LC, sounds.Sound_LF }) sound.AddComponent<AudioSource>();
		// Four ambient sources, Sound_Amb1 to Sound_Amb4, hang under the sounds manager.
		sounds.SoundsAmb = Enumerable.Range(1, 4).Select(i => Make<AudioSource>("Sound_Amb" + i, sounds.transform).gameObject).ToArray();
		// FadeMaster.DoFadings reads this Image; alpha 0 keeps the screen clear until a fade
		// starts.
		Kept<FadeMaster>().gameObject.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
		Kept<AchievementUnlocker>();
		Kept<BtnAct_AdsRelated>();
		Kept<GoogleMobileAdsDemoScript>();
		Kept<InAppPurchaseManager>();
		Kept<FBMainMenu>();
		Kept<NativePopUp>();
		Kept<gameConfigs>();
		Kept<NewBehaviourScript>();
		Kept<PushNotificationsIOS>();
		Kept<PushNotificationsWP8>();
		SaveFaceMat face = Kept<SaveFaceMat>();
		// The face object is assigned before Fill, which only sets null fields, so Fill keeps it.
		// FaceCapture points PinchZoom at it through SaveFaceMat.myScript, so Splash must be built
		// first.
		face.CaputuredFaceMat = Obj("CapturedFace", face.transform);
		face.CaputuredFaceMat.AddComponent<MeshRenderer>().materials = new[] { new Material("CapturedFace") { color = new Color(0.9f, 0.7f, 0.6f) } };
		Fill(face);
	}

	static void Loading()
	{
		Make<LoadingManager>("LoadingManager");
		// Fill creates bg as a child, which then takes the SpriteRenderer.
		loadRotater rotater = Fill(Make<loadRotater>("loadRotater"));
		rotater.bg.AddComponent<SpriteRenderer>();
	}

	static void Menu()
	{
		MainCamera("Main Camera");
		MenuManager menu = Make<MenuManager>("MenuManager");
		// Three in-app buttons, each with its own text, InAppText1 to InAppText3.
		menu.InAppBtns = Objs("InAppBtn", 3, menu.transform);
		menu.InAppTexts = menu.InAppBtns.Select((b, i) => Make<Text>("InAppText" + (i + 1), b.transform)).ToArray();
		menu.Text_TotalCoins = Make<Text>("Text_TotalCoins");
		menu.Btn_Sign = Make<Text>("Text_Sign");

		Tween_Menu tween = Make<Tween_Menu>("Tween_Menu");
		tween.ButtonSlide = Slide("Buttons");
		// Buttons and Tittle are the slide objects themselves, set before Fill so it makes no
		// separate children for them.
		tween.Buttons = tween.ButtonSlide.gameObject;
		tween.TittleSilde = Slide("Tittle");
		tween.Tittle = tween.TittleSilde.gameObject;
		tween.grassSlide = Slide("Grass");
		tween.ButtonPos = new Vector2(0f, -60f);
		tween.TittlePos = new Vector2(0f, 240f);
		tween.GrassPos = new Vector2(0f, -320f);
		tween.FinalPosionOfCamera = new Vector3(0f, 2f, -8f);
		tween.Apples = Enumerable.Range(1, 3).Select(i => Make<Rigidbody>("MenuApple" + i).gameObject).ToArray();
		// With hidden, Fill creates the rest of the menu's objects at scale 0; the four main
		// buttons are then set back to scale 1.
		Fill(tween, true);
		Shown(tween.Btn_Play, tween.Btn_Set, tween.Btn_Store, tween.Btn_Mg);

		Tween_Set settings = Fill(Make<Tween_Set>("Tween_Set"), true);
		// The promo button keeps full size but starts at local y -1500.
		settings.Btn_Promo.transform.localScale = Vector3.one;
		settings.Btn_Promo.transform.localPosition = new Vector3(0f, -1500f, 0f);
		Tween_Store store = Make<Tween_Store>("Tween_Store");
		store.Packs = Objs("StorePack", 3, store.transform, true);
		Fill(store, true);
		Tween_Packs packs = Packs();
		// One price text per pack, so the count follows InAppPurchaseManager.PackCoins.
		Make<SetPrice_Packs>("SetPrice_Packs").InAppTexts = packs.Packs.Select((p, i) => Make<Text>("PackPrice" + (i + 1), p.transform)).ToArray();
		Tween_GameMode modes = Make<Tween_GameMode>("Tween_GameMode");
		modes.Packs = Objs("Mode", 3, modes.transform, true);
		Fill(modes, true);
		Tween_Credits credits = Make<Tween_Credits>("Tween_Credits");
		credits.AlphaBG = Dimmer("AlphaBG_Credits");
		Fill(credits, true);

		SoundBtn sound = Make<SoundBtn>("SoundBtn");
		sound.SoundString = "Sound";
		// Fill returns the script, so Btn_Sound, which it has just created, can take the Image.
		Fill(sound).Btn_Sound.AddComponent<Image>();
		FBLoginButton facebook = Make<FBLoginButton>("FBLoginButton");
		// RefBtn is set before Fill, so Fill keeps this one-button array.
		facebook.RefBtn = new[] { Obj("FBInviteBtn", facebook.transform) };
		Fill(facebook);
		StoryBoard story = Make<StoryBoard>("StoryBoard");
		story.allImgs = Sprites("Story", 3);
		Fill(story);
		ColorChange colors = Make<ColorChange>("PlayText");
		colors.gameObject.AddComponent<Text>().text = "PLAY";
		colors.Is_Text = true;
		// The more-games scripts get 4 and 5 sprites; MoreGames2 and MoreGames4 get no Fill.
		type1Script type1 = Make<type1Script>("MoreGames1");
		type1.gameObject.AddComponent<SpriteRenderer>();
		type1.type1SpirteList = Sprites("Type1_", 4);
		Fill(type1);
		Make<type2script>("MoreGames2");
		Fill(Make<type3Script>("MoreGames3"));
		type4Script type4 = Make<type4Script>("MoreGames4");
		type4.gameObject.AddComponent<SpriteRenderer>();
		type4.type4SpirteList = Sprites("Type4_", 5);
	}

	static void ThemeSel()
	{
		MainCamera("Main Camera");
		Tween_Upgrade upgrade = Fill(Make<Tween_Upgrade>("Tween_Upgrade"), true);
		Shown(upgrade.PlayBtn);
		ThemeSelManager manager = Make<ThemeSelManager>("ThemeSelManager");
		Tween_TS themes = Make<Tween_TS>("Tween_TS");
		manager.Btn_Next = Obj("Btn_Next", themes.transform);
		manager.Btn_Prev = Obj("Btn_Prev", themes.transform);
		// The next and previous arrows start at scale 0, each with a CanvasGroup.
		foreach (GameObject arrow in new[] { manager.Btn_Next, manager.Btn_Prev })
		{
			arrow.AddComponent<CanvasGroup>();
			arrow.transform.localScale = Vector3.zero;
		}
		// These Tween_TS fields are set by name through reflection, which also reaches non-public
		// fields.
		Set(themes, "NextBtn", manager.Btn_Next);
		Set(themes, "PrevBtn", manager.Btn_Prev);
		themes.Upgrade = upgrade.Panel_LS1;
		themes.Btn_Obj = Objs("ThemeCard", 4, themes.transform, true);
		// Four select buttons, each with an Image, a Button and a "Select" text; the same objects
		// fill the manager's array and Btn_Select1 to Btn_Select4.
		manager.Btns_ThemeSelect = Enumerable.Range(1, 4).Select(i =>
		{
			GameObject button = Obj("Btn_Select" + i, themes.transform);
			button.AddComponent<Image>();
			button.AddComponent<Button>();
			Make<Text>("Text_Select" + i, button.transform).text = "Select";
			return button;
		}).ToArray();
		themes.Btn_Select1 = manager.Btns_ThemeSelect[0];
		themes.Btn_Select2 = manager.Btns_ThemeSelect[1];
		themes.Btn_Select3 = manager.Btns_ThemeSelect[2];
		themes.Btn_Select4 = manager.Btns_ThemeSelect[3];
		manager.ThemeNames = new[] { "Green Valley", "Desert Camp", "Snow Hills", "Night Forest" };
		// One skybox material per theme, named after it, e.g. "Desert Camp Sky".
		manager.ThemeSkyBoxes = manager.ThemeNames.Select(n => new Material(n + " Sky")).ToArray();
		manager.Btn_Theme = Sprites("ThemeBtn", 2);
		manager.UnlockedLevelColor = new Color(1f, 0.85f, 0f);
		// Fill must come before the level lists because it creates ThemePivot, which holds them;
		// ThemeObj, given an empty array by Fill, is replaced right after.
		Fill(manager);
		manager.ThemeObj = Enumerable.Range(1, 4).Select(t =>
		{
			// Each theme's list is filled hidden; its SetPosObj goes back to scale 1 and gets a
			// SetScrollPos with Multipliyvalue 100.
			Tween_LS1 list = Fill(Make<Tween_LS1>("Levels_Theme" + t, manager.ThemePivot.transform), true);
			list.SetPosObj.transform.localScale = Vector3.one;
			list.SetPosObj.AddComponent<SetScrollPos>().Multipliyvalue = 100f;
			// Levels are numbered across themes: theme 3 holds levels 21 to 30.
			for (int n = 1; n <= 10; n++) LevelEntry(list.PanelLevels.transform, (t - 1) * 10 + n);
			return list.gameObject;
		}).ToArray();

		UpgradeManager bows = Make<UpgradeManager>("UpgradeManager", upgrade.PanelLevels.transform);
		bows.BowPrices = BowPrices;
		// Five bow buttons, each with an icon and an inactive tick.
		bows.BtnTexture = Enumerable.Range(1, 5).Select(i =>
		{
			GameObject button = Obj("BowBtn" + i, bows.transform);
			button.AddComponent<Image>();
			Obj("BowIcon" + i, button.transform);
			Obj("BowTick" + i, button.transform, false);
			return button;
		}).ToArray();
		bows.Text_BowPrice = bows.BtnTexture.Select((b, i) => Make<Text>("Text_BowPrice" + (i + 1), b.transform)).ToArray();
		// Only bows 2, 4 and 5 get a text: bow 2 asks for a Facebook login, bows 4 and 5 show 800
		// and 2000.
		bows.Text_BowPrice[1].text = "Login with Facebook";
		bows.Text_BowPrice[3].text = "" + BowPrices[3];
		bows.Text_BowPrice[4].text = "" + BowPrices[4];
		bows.CoinsIcon = bows.BtnTexture.Select((b, i) => Obj("CoinIcon" + (i + 1), b.transform)).ToArray();
		bows.BtnSprites = Sprites("BowBtn", 2);
		bows.Text_TotalCoins = Make<Text>("Text_UpgradeCoins", upgrade.PanelLevels.transform);
		// The packs pop-up is built here as well, so this scene has its own.
		Packs();
	}

	/// <summary>
	/// Numbers run 1 to 40 and index the tables by (number - 1) % 10, so level 23 gets Arrows[2] =
	/// 4 arrows and Targets[2] = 2 targets. Fill runs after the counts are set and creates
	/// LevelPanel, BtnPlay and Text_BtnPlay, which the next statements dress. LevelStarsHandler
	/// owns the three star Images and level.Stars holds their GameObjects, so both see the same
	/// stars.
	/// </summary>
	static void LevelEntry(Transform parent, int number)
	{
		LevelDetailsManager level = Make<LevelDetailsManager>("Level" + number, parent);
		level.LevelNo = number;
		level._iArrowCount = Arrows[(number - 1) % 10];
		level._iTargetCount = Targets[(number - 1) % 10];
		Fill(level);
		level.LevelPanel.AddComponent<Image>();
		level.BtnPlay.AddComponent<Image>();
		level.BtnPlay.AddComponent<Button>();
		level.Text_BtnPlay.text = "Play";
		LevelStarsHandler stars = level.gameObject.AddComponent<LevelStarsHandler>();
		stars._iLevelNo = number;
		stars.im_Stars = Enumerable.Range(1, 3).Select(i => Make<Image>("Star" + i, level.transform)).ToArray();
		level.Stars = stars.im_Stars.Select(s => s.gameObject).ToArray();
	}

	static void CharacterSelection()
	{
		CharSelecCamera chooser = MainCamera("CharSelecCamera").gameObject.AddComponent<CharSelecCamera>();
		// Four camera spots 4 units apart along x: 0, 4, 8 and 12.
		chooser.Positions = Enumerable.Range(0, 4).Select(i => new Vector3(4f * i, 1f, -5f)).ToArray();
		Fill(chooser);
	}

	static void FaceCapture()
	{
		PinchZoom pinch = Make<PinchZoom>("PinchZoom");
		// The face object comes from Splash; the pinch scales it between 0.5 and 3.
		pinch.Target = SaveFaceMat.myScript.CaputuredFaceMat;
		pinch.MinScale = 0.5f;
		pinch.MaxScale = 3f;
		Fill(Make<Tween_PicturePopUp>("Tween_PicturePopUp"), true);
		Make<LoadGame>("LoadGame");
	}

	static void Theme()
	{
		Obj("Ground");
		// One dimmer, inactive at first, is shared by GameManager and the complete, fail and pause
		// screens.
		GameObject dimmer = Dimmer("AlphaBG");
		dimmer.SetActive(false);

		GameManager game = Make<GameManager>("GameManager");
		game.PlayerObj = Obj("Player");
		Camera camera = MainCamera("PlayerCamera");
		// The camera rides on the player object.
		camera.transform.parent = game.PlayerObj.transform;
		// The arrow, with a Rigidbody and ArrowStuck, goes through Engine.MakePrefab and is handed
		// to PlayerCamera as ArrowPrefab.
		GameObject arrow = Engine.MakePrefab(Obj("Arrow"));
		arrow.AddComponent<Rigidbody>();
		arrow.AddComponent<ArrowStuck>();
		camera.gameObject.AddComponent<PlayerCamera>().ArrowPrefab = arrow;
		// Five active bows under the player at normal scale, since hidden is false.
		game.Bows = Objs("Bow", 5, game.PlayerObj.transform, false);
		game.AlphaBG = dimmer;
		game.PracticeObj = Obj("PracticeObj", null, false);
		game.PopUp_LevelTarget = Obj("PopUp_LevelTarget");
		// The level target pop-up starts at scale 0 and holds the arrow, level and target texts.
		game.PopUp_LevelTarget.transform.localScale = Vector3.zero;
		game.Text_ArrowC = Make<Text>("Text_ArrowC", game.PopUp_LevelTarget.transform);
		game.Text_LevelC = Make<Text>("Text_LevelC", game.PopUp_LevelTarget.transform);
		game.Text_TargetC = Make<Text>("Text_TargetC", game.PopUp_LevelTarget.transform);
		// AlphaBG is already set, so Fill keeps the shared dimmer and creates the rest at scale 0.
		Fill(game, true);

		LevelManager levels = Make<LevelManager>("LevelManager");
		// Clones give LevelManager its own arrays, so changes it makes never reach the tables
		// LevelEntry reads.
		levels.LevelArrowCount = (int[])Arrows.Clone();
		levels.LevelTargetsCount = (int[])Targets.Clone();
		levels.LevelTime = (int[])Seconds.Clone();
		levels._iLevelScore = (int[])Coins.Clone();
		levels.TargetDistance = 10;
		// Ten inactive level roots; level i holds Targets[i - 1] apples at (2a, 1, 10 + i), so
		// level 4 has three apples at x 2, 4 and 6, z 14.
		levels.Levels_Arcade = Enumerable.Range(1, 10).Select(i =>
		{
			GameObject level = Obj("Level" + i, null, false);
			for (int a = 1; a <= Targets[i - 1]; a++) Apple("Apple" + a, level.transform, new Vector3(2f * a, 1f, 10f + i));
			return level;
		}).ToArray();
		levels.LevelPos_Arcade = Enumerable.Range(1, 10).Select(i =>
		{
			// Spot i stands at z = -i, turned 5 × i degrees about y: spot 3 is at z -3, turned 15
			// degrees.
			GameObject spot = Obj("LevelPos" + i);
			spot.transform.position = new Vector3(0f, 1f, -i);
			spot.transform.localEulerAngles = new Vector3(0f, 5f * i, 0f);
			return spot;
		}).ToArray();
		levels.Panel_Timer = Obj("Panel_Timer");
		levels.Panel_ArrowCount = Obj("Panel_ArrowCount");
		levels.Panel_Target = Obj("Panel_Target");
		levels.Panel_Distace = Obj("Panel_Distance");
		levels.Text_ArrowCount = Make<Text>("Text_ArrowCount", levels.Panel_ArrowCount.transform);
		levels.Text_TargetCount = Make<Text>("Text_TargetCount", levels.Panel_Target.transform);
		levels.Text_Distance = Make<Text>("Text_Distance", levels.Panel_Distace.transform);
		Make<TimerScript>("TimerScript").Text_Timer = Make<Text>("Text_Timer", levels.Panel_Timer.transform);

		Tween_LC complete = Make<Tween_LC>("Tween_LC");
		complete.AlphaBG = dimmer;
		complete.im_Stars = Enumerable.Range(1, 3).Select(i => Make<Image>("LCStar" + i, complete.transform)).ToArray();
		Fill(complete, true);
		Shown(complete.Btn_Next, complete.Btn_Like, complete.Ttl_LF);
		// The stars came from Make, not Fill, so they are at full size until set to scale 0 here.
		foreach (Image star in complete.im_Stars) star.transform.localScale = Vector3.zero;
		Tween_LF fail = Make<Tween_LF>("Tween_LF");
		fail.AlphaBG = dimmer;
		Fill(fail, true);
		Shown(fail.Btn_Replay);
		Tween_Paused pause = Make<Tween_Paused>("Tween_Paused");
		pause.AlphaBG = dimmer;
		// Pause gets no Fill; its panel starts inactive.
		pause.Panel_Paused = Obj("Panel_Paused", pause.transform, false);

		Mode_Practise practice = Make<Mode_Practise>("Mode_Practise");
		practice.Level_Practce = Obj("Level_Practice", null, false);
		practice.TargetObj = Obj("PracticeTarget", practice.Level_Practce.transform);
		// The practice target stands 20 units ahead of the inactive practice level, its apple
		// holder at its centre.
		practice.TargetObj.transform.localPosition = new Vector3(0f, 1f, 20f);
		practice.AppleMainParent = Obj("AppleHolder", practice.TargetObj.transform);
		practice.AppleMainParent.transform.localPosition = Vector3.zero;
		practice.Player_Pivot = Obj("Player_Pivot", game.PlayerObj.transform);
		practice.ApplePrefab = Engine.MakePrefab(Apple("PracticeApple", null, Vector3.zero));
		practice.DistIncRate = 5;
		practice.AddDistance = 5f;
		Fill(practice);

		LevelApples family = Make<LevelApples>("LevelApples");
		family.Characters = Characters.Select((name, i) =>
		{
			// Characters start inactive, tagged Character as ArrowStuck checks, 3 units apart at z
			// 15.
			GameObject person = Obj(name, family.transform, false);
			person.tag = "Character";
			person.transform.localPosition = new Vector3(3f * i, 0f, 15f);
			return person;
		}).ToArray();
		// Positions are set before HeadApple, so each apple lands 1.8 above its character's world
		// position, as GrandPa, index 2, sits 6 along x.
		family.Char1Apples = new[] { HeadApple(family.Characters[0]) };
		family.Char2Apples = new[] { HeadApple(family.Characters[1]) };
		family.Char3Apples = new[] { HeadApple(family.Characters[2]) };
		family.Char4Apples = new[] { HeadApple(family.Characters[3]) };
		Fill(family);
		LevelPracticeApples practiceApples = Make<LevelPracticeApples>("LevelPracticeApples");
		// Its holder is the target's apple holder: the round's apple is its first child.
		practiceApples.Apples = new[] { practice.AppleMainParent };
		Make<ScreenCapture>("ScreenCapture");

		Text_Up textUp = Make<Text_Up>("Text_Up");
		// ArrowStuck reads this GUIText through Text_Up.myScript for its "+1".
		textUp.gameObject.AddComponent<GUIText>();
		textUp.MainText = Make<GUIText>("MainText", null).gameObject;
		textUp.MainText2 = Make<GUIText>("MainText2", null).gameObject;
		textUp.MainText.SetActive(false);
		textUp.MainText2.SetActive(false);
		// The score starts at "0" near the top left in viewport terms; TextSizer gets it and
		// Text_Up's own GUIText.
		GUIText score = Make<GUIText>("ScoreText");
		score.text = "0";
		score.transform.localPosition = new Vector3(0.1f, 0.9f, 0f);
		Make<TextSizer>("TextSizer").Texts = new[] { score, textUp.GetComponent<GUIText>() };
		TextUPtween floating = Make<TextUPtween>("FloatingText");
		floating.gameObject.AddComponent<GUIText>().text = "Go!";
		floating.Is_Pos1 = true;
		Movement vehicle = Make<Movement>("Vehicle");
		vehicle.Target_Forward = Obj("VehicleForward");
		vehicle.Target_Forward.transform.position = new Vector3(10f, 0f, 30f);
		vehicle.Target_Reverse = Obj("VehicleReverse");
		vehicle.Target_Reverse.transform.position = new Vector3(-10f, 0f, 30f);
		// The vehicle starts on its reverse point, 20 units along x from the forward point.
		vehicle.transform.position = vehicle.Target_Reverse.transform.position;
		vehicle.mf_Speed = 5f;
		vehicle.mf_Delay = 1f;
		vehicle.Wheels = Objs("Wheel", 2, vehicle.transform, true);
	}

	// ---- helpers

	static GameObject Obj(string name, Transform parent = null, bool active = true)
	{
		// The parent is set before SetActive, and active defaults to true.
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.SetActive(active);
		return go;
	}

	static T Make<T>(string name, Transform parent = null) where T : Component, new() { return Obj(name, parent).AddComponent<T>(); }

	/// <summary>
	/// Names run prefix1 to prefixN; hidden sets scale 0 but leaves the object active.
	/// </summary>
	static GameObject[] Objs(string prefix, int count, Transform parent, bool hidden = false)
	{
		return Enumerable.Range(1, count).Select(i =>
		{
			GameObject go = Obj(prefix + i, parent);
			if (hidden) go.transform.localScale = Vector3.zero;
			return go;
		}).ToArray();
	}

	/// <summary>Buttons that their screen never scales in start at scale 1, as the scene holds them.</summary>
	static void Shown(params GameObject[] buttons) { foreach (GameObject button in buttons) button.transform.localScale = Vector3.one; }

	static Sprite[] Sprites(string prefix, int count) { return Enumerable.Range(1, count).Select(i => new Sprite(prefix + i)).ToArray(); }

	/// <summary>Splash objects are kept across scenes.</summary>
	static T Kept<T>() where T : MonoBehaviour, new()
	{
		// The object takes the type's name and a DontDestroy component.
		T script = Make<T>(typeof(T).Name);
		script.gameObject.AddComponent<DontDestroy>();
		return script;
	}

	static Camera MainCamera(string name)
	{
		Camera camera = Make<Camera>(name);
		camera.tag = "MainCamera";
		return camera;
	}

	static SlideUI Slide(string name)
	{
		GameObject go = Obj(name);
		// The slide's RectTransform starts anchored 1500 units to the left.
		go.AddComponent<RectTransform>().anchoredPosition = new Vector2(-1500f, 0f);
		return go.AddComponent<SlideUI>();
	}

	/// <summary>A dimming background: an Image faded by AlphaScript.</summary>
	static GameObject Dimmer(string name)
	{
		GameObject dimmer = Obj(name);
		// Transparent black, so nothing dims until AlphaScript.AlphFade fades it to its
		// AlphaValue.
		dimmer.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
		dimmer.AddComponent<AlphaScript>();
		return dimmer;
	}

	static GameObject Apple(string name, Transform parent, Vector3 position)
	{
		GameObject apple = Obj(name, parent);
		// ArrowStuck counts a hit only on objects tagged Apple; the kinematic Rigidbody keeps
		// physics from moving the apple.
		apple.tag = "Apple";
		apple.transform.position = position;
		apple.AddComponent<Rigidbody>().isKinematic = true;
		return apple;
	}

	static GameObject HeadApple(GameObject holder)
	{
		return Apple(holder.name + "Apple", holder.transform, holder.transform.position + new Vector3(0f, 1.8f, 0f));
	}

	static Tween_Packs Packs()
	{
		Tween_Packs packs = Make<Tween_Packs>("Tween_Packs");
		packs.Packs = Objs("Pack", InAppPurchaseManager.PackCoins.Length, packs.transform, true);
		return Fill(packs, true);
	}

	static void Set(object script, string field, object value)
	{
		// The name must match an instance field exactly; GetField returns null otherwise and
		// SetValue then throws.
		script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
	}

	/// <summary>
	/// Sets every unset object field of the script, as the scene holds it: a child named after the
	/// field with the field's component, a sprite or material of that name, or an empty array. With
	/// hidden, the new objects (but a dimming AlphaBG) start at scale 0, as the pop-ups do.
	/// </summary>
	static T Fill<T>(T script, bool hidden = false) where T : Component
	{
		// Only public and [SerializeField] fields are considered, and any holding a value is
		// skipped; a value-type field never reads as null, so ints, floats and vectors are never
		// touched. A component field gets a child named after the field with that component added
		// through the generic AddComponent: a Text field Text_Score becomes child Text_Score with
		// a Text.
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			Type type = field.FieldType;
			if (field.GetValue(script) != null || !(field.IsPublic || field.IsDefined(typeof(SerializeField), false))) continue;
			object value = null;
			if (type.IsArray) value = Array.CreateInstance(type.GetElementType(), 0);
			else if (type == typeof(Sprite)) value = new Sprite(field.Name);
			else if (type == typeof(Material)) value = new Material(field.Name);
			else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject child = Obj(field.Name, script.transform);
				// Hidden children start at scale 0, except one named AlphaBG, which stays full
				// size to dim the screen.
				if (hidden && field.Name != "AlphaBG") child.transform.localScale = Vector3.zero;
				value = type == typeof(GameObject) ? child
					: typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(child, null);
			}
			// Types Fill cannot build, such as string, stay null.
			if (value != null) field.SetValue(script, value);
		}
		return script;
	}
}
