// Scene 0: the objects, inspector values and On Click lists that the game's scripts read. Data only, no game logic.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene0 {

	/// <summary>
	/// Builds scene 0's objects and returns its roots; EngineHost.LoadScene adds them to its roots
	/// and wakes the active ones. The Wheel and Sandbag targets are neither in the returned array
	/// nor under any root in it, so the host's walk of active objects does not reach them. Fields
	/// are wired as an inspector would set them. Order matters where a later step reads an earlier
	/// field, such as LevelStartsSprites before the level buttons.
	/// </summary>
	public static GameObject[] Build () {
		GameObject manager = Make("GameManager");
		manager.transform.position = new Vector3(90f, 3.5f, 65f);
		GameManager gm = manager.AddComponent<GameManager>();
		// Index 0 is the grey star and index 1 the gold one. The pause and game-over star pictures
		// below all start on index 0.
		Sprite[] starSprites = Sprites("StarGrey", "StarGold");
		Sprite lockSprite = Sprites("Lock")[0];
		gm.targetStars = starSprites;
		// Four sprites, indexed by star count 0 to 3. The level buttons in the loop below read
		// entry 0, so this assignment has to come first.
		gm.LevelStartsSprites = Sprites("Stars0", "Stars1", "Stars2", "Stars3");
		gm.GameOverStarsSprites = Sprites("GameOverStars0", "GameOverStars1", "GameOverStars2", "GameOverStars3");
		gm.windDirectionSprites = Sprites("WindLeft", "WindRight");
		gm.targetSprites = Sprites("TargetSandbag", "TargetWheel");

		// Target prefabs: outside the scene, copied by level.LoadGameValues.
		GameObject wheel = Target("Wheel", true);
		// The wheel's hit area is a thin box: 0.02 deep along x and 1.4 by 1.4 across y and z.
		wheel.transform.FindChild("Hitable").gameObject.AddComponent<BoxCollider>().size = new Vector3(0.02f, 1.4f, 1.4f);
		GameObject sandbag = Target("Sandbag", false);
		// The sandbag gets two colliders on the same Hitable child: a small sphere offset 0.25
		// along x with radius 0.15, and a 0.5 by 1.5 by 0.8 box. Contacts tracks each collider
		// pair on its own, so an arrow touching both in one frame sends two enter messages to that
		// object.
		SphereCollider bullsEye = sandbag.transform.FindChild("Hitable").gameObject.AddComponent<SphereCollider>();
		bullsEye.center = new Vector3(0.25f, 0f, 0f);
		bullsEye.radius = 0.15f;
		sandbag.transform.FindChild("Hitable").gameObject.AddComponent<BoxCollider>().size = new Vector3(0.5f, 1.5f, 0.8f);

		GameObject sound = Make("SoundManager");
		sound.AddComponent<AudioSource>();
		SoundManager sm = sound.AddComponent<SoundManager>();
		sm.ambience = new[] { Make("Ambience", sound.transform).AddComponent<AudioSource>() };
		sm.arrowRelease = new[] { Clip("ArrowRelease") };
		sm.arrowHitSandBag = new[] { Clip("ArrowHitSandBag") };
		sm.arrowHitWood = new[] { Clip("ArrowHitWood") };
		sm.slowMotionSoundEffect = new[] { Clip("SlowMotion") };
		sm.LevelSuccessedSound = Clip("LevelSuccessed");
		sm.LevelFailedSound = Clip("LevelFailed");
		sm.achievementSound = Clip("Achievement");
		sm.clickSound = Clip("Click");
		sm.soundOnOffSprites = Sprites("SoundOff", "SoundOn");
		gm._SM = sm;
		Ads ads = Make("Ads").AddComponent<Ads>();
		ads.InterstitialID = "interstitial-unit";

		// Menu: terrain choice, then each terrain's arcade and challenge buttons over the level objects.
		GameObject menu = Make("Menu");
		// The terrain list starts active and the level list inactive. The terrain buttons and Back
		// swap them.
		GameObject terrainChoice = Make("Terrains", menu.transform);
		GameObject levelChoice = Make("Levels", menu.transform, false);
		gm.starsCountText = Label(terrainChoice.transform, "Stars");
		gm.starsCountText2 = Label(levelChoice.transform, "Stars");
		GameObject allLevels = Make("LevelObjects");
		gm.LevelsButtonsParent = new Transform[4];
		gm.ChallengeButtonsParent = new Transform[4];
		gm.LevelsParent = new Transform[4];
		gm.ChallangeParent = new Transform[4];
		gm.terrains = new GameObject[4];
		// Three entries because terrain 1 has no lock; terrain t+1 uses index t-1 in the loop
		// below.
		gm.lockScreensInEnvSelection = new GameObject[3];
		sm.buttons = new GameObject[4];
		// Each terrain's arcade panel goes at 2t and its challenge panel at 2t+1, so Back can hide
		// all eight whichever terrain opened them.
		GameObject[] groups = new GameObject[8];
		for (int t = 0; t < 4; t++) {
			string mode = "GameMode" + (t + 1);
			GameObject arcade = groups[2 * t] = Make("Arcade" + (t + 1), levelChoice.transform, false);
			GameObject challenge = groups[2 * t + 1] = Make("Challenge" + (t + 1), levelChoice.transform, false);
			gm.LevelsButtonsParent[t] = arcade.transform;
			gm.ChallengeButtonsParent[t] = challenge.transform;
			// Levels sit under LevelObjects, away from the menu, with one parent per mode and
			// kind. Each level is a child named by its number.
			gm.LevelsParent[t] = Make(mode + "Levels", allLevels.transform).transform;
			gm.ChallangeParent[t] = Make(mode + "Challenges", allLevels.transform).transform;
			// Twenty arcade levels, and only level 1's button starts open. Distance is 28 + 2k: 30
			// for level 1, 32 for level 2, up to 68 for level 20. Level 3 uses the sandbag, and
			// every other level uses the wheel.
			for (int k = 1; k <= 20; k++) {
				// A fresh string is made on each pass. The for variable k is a single variable for
				// the whole loop, so a lambda capturing it would read 21 once the loop has ended.
				string number = k.ToString();
				LevelButton(arcade.transform, number, () => gm.StartGamePlay(number), k == 1, lockSprite, gm.LevelStartsSprites[0]);
				level l = Level(gm.LevelsParent[t], mode, k, 28 + 2 * k, k == 3 ? sandbag : wheel);
				// Only level 1 gets help text and a DontMissRequired of 0. Only level 2 has wind,
				// though every level gets windSpeed 3.
				l.DontMissRequired = k == 1 ? 0 : 1;
				l.HelpDescription = k == 1 ? "Drag to aim, release to shoot." : "";
				l.isWindActive = k == 2;
				l.windSpeed = 3f;
			}
			// One button more than challenges can open: AssignValuesToLevelButtons indexes them from 1.
			for (int c = 1; c <= 10; c++) {
				// Challenge levels are numbered 101 to 110, and each button starts its level by
				// that number while its label shows 1 to 10. For example, c = 3 gives label "3"
				// and level "103". Every challenge button starts locked.
				string number = (100 + c).ToString();
				LevelButton(challenge.transform, c.ToString(), () => gm.StartGamePlay(number), false, lockSprite, gm.LevelStartsSprites[0]);
				// Every challenge is 40 away at a wheel and is flagged isChallenge. Level's other
				// defaults apply.
				Level(gm.ChallangeParent[t], mode, 100 + c, 40, wheel).isChallenge = true;
			}
			// The listeners run in the order given: gameModeSelect first, then hiding the terrain
			// list, showing the level list, and showing this terrain's two panels. mode is
			// declared inside the loop, so each button keeps its own GameMode name.
			Button terrainButton = Press(terrainChoice.transform, "Terrain" + (t + 1), () => gm.gameModeSelect(mode),
				Show(terrainChoice, false), Show(levelChoice, true), Show(arcade, true), Show(challenge, true));
			sm.buttons[t] = terrainButton.gameObject;
			// Terrains 2 to 4 get an active Lock image, with its own Button, as a child of the
			// terrain button. Program.Tap gives the tap to an active child Button over its parent,
			// so while the lock shows, the terrain button's listeners do not run.
			if (t > 0) {
				gm.lockScreensInEnvSelection[t - 1] = Picture(terrainButton.transform, "Lock", lockSprite).gameObject;
				gm.lockScreensInEnvSelection[t - 1].AddComponent<Button>();
			}
			// Each terrain is an inactive root: a 200 by 2 by 130 box centred at (100, -1, 65).
			// Its size and position make it span x 0 to 200, y -2 to 0 and z 0 to 130, so its top
			// is at ground height 0.
			gm.terrains[t] = Make("Terrain" + (t + 1), null, false);
			gm.terrains[t].tag = "Terrain";
			gm.terrains[t].transform.position = new Vector3(100f, -1f, 65f);
			gm.terrains[t].AddComponent<BoxCollider>().size = new Vector3(200f, 2f, 130f);
		}
		// Back reverses a terrain button: it hides the level list, shows the terrain list, and
		// hides all eight panels through groups.
		Press(levelChoice.transform, "Back", Show(levelChoice, false), Show(terrainChoice, true), () => {
			foreach (GameObject group in groups) group.SetActive(false);
		});
		// Both scroll bars start at 1, and their Up and Down buttons pass steps of 0.1 and -0.1.
		gm.arcadeScroll = Make("ArcadeScroll", levelChoice.transform).AddComponent<Scrollbar>();
		gm.arcadeScroll.value = 1f;
		Press(levelChoice.transform, "ArcadeUp", () => gm.scrollArcade(0.1f));
		Press(levelChoice.transform, "ArcadeDown", () => gm.scrollArcade(-0.1f));
		gm.challangeScroll = Make("ChallengeScroll", levelChoice.transform).AddComponent<Scrollbar>();
		gm.challangeScroll.value = 1f;
		Press(levelChoice.transform, "ChallengeUp", () => gm.scrollChallange(0.1f));
		Press(levelChoice.transform, "ChallengeDown", () => gm.scrollChallange(-0.1f));
		// The Image goes on the Sound button itself. soundOnOffSprites above are ordered off, then
		// on.
		sm.soundOnOffImage = Press(menu.transform, "Sound", sm.soundOnOff).gameObject.AddComponent<Image>();
		Press(menu.transform, "Shop", sm.shopopen);
		Press(menu.transform, "MoreGames", ads.moreGames);
		Press(menu.transform, "RateUs", ads.rateUs);

		GameObject shop = Make("Shop", null, false);
		sm.shop = shop;
		GameObject bows = Make("Bows", shop.transform);
		GameObject arrows = Make("Arrows", shop.transform, false);
		sm.shopitems = new[] { bows, arrows };
		Press(shop.transform, "BowsTab", sm.openbows);
		Press(shop.transform, "ArrowsTab", sm.openarrows);
		Press(shop.transform, "Close", sm.shopclose);
		// Each carousel gets Previous, Next and Select buttons plus three item pictures, with only
		// item 0 showing. The Select button's Text comes back through out into buttontext or
		// buttontext1.
		sm.bows = Carousel(bows.transform, "Bow", sm.previousbutton, sm.nextbutton, sm.selectbow, out sm.buttontext);
		sm.arrows = Carousel(arrows.transform, "Arrow", sm.previousbutton1, sm.nextbutton1, sm.selectarrow, out sm.buttontext1);

		GameObject hud = Make("HUD", null, false);
		Transform h = hud.transform;
		gm.scoreText = Label(h, "Score");
		gm.HighScoreText = Label(h, "HighScore");
		gm.ArrowsCountText = Label(h, "Arrows");
		gm.WindSpeedText = Label(h, "Wind");
		gm.WindSpeedText.gameObject.AddComponent<Animator>().defaultState = "Blow";
		gm.windDirectionImage = Picture(h, "WindDirection", null);
		gm.DistanceText = Label(h, "Distance");
		gm.targetScoreText = Label(h, "TargetScore");
		// Notices start inactive and carry an autoDisable of 1, 2 or 5 seconds. ScoreNotifier and
		// AddOrMiss hold their Text on the notice itself, while Notification and Help hold it on a
		// child named Text.
		gm.scoreNotifier = Notice(h, "ScoreNotifier", 1f).AddComponent<Text>();
		gm.AddOrMissText = Notice(h, "AddOrMiss", 1f).AddComponent<Text>();
		gm.NotificationText = Label(Notice(h, "Notification", 2f).transform, "Text");
		gm.descriptionText = Label(Notice(h, "Help", 5f).transform, "Text");
		// The crosshair starts hidden and is handed to the camera controller as targetPoint.
		GameObject targetPoint = Picture(h, "TargetPoint", Sprites("Crosshair")[0], false).gameObject;
		gm.pauseMenu = Make("PauseMenu", h);
		GameObject panel = Make("Panel", gm.pauseMenu.transform, false);
		// The pause button calls Pause and then shows the panel. Resume and Restart hide the panel
		// before their game call, but Menu does not hide it.
		GameObject pauseButton = Press(gm.pauseMenu.transform, "PauseButton", gm.Pause, Show(panel, true)).gameObject;
		gm.pauseMenuScoreText = Label(panel.transform, "Score");
		gm.pauseMenuTargetScoreText = Label(panel.transform, "TargetScore");
		gm.pauseMenuRequiredBullsEye = Label(panel.transform, "BullsEye");
		gm.pauseMenuMinMissedArrows = Label(panel.transform, "MinMissed");
		gm.pauseMenuTargetScoreStar = Picture(panel.transform, "TargetScoreStar", starSprites[0]);
		gm.pauseMenuBullsEyeStar = Picture(panel.transform, "BullsEyeStar", starSprites[0]);
		gm.pauseMenuMinArrowStar = Picture(panel.transform, "MinMissedStar", starSprites[0]);
		Press(panel.transform, "Resume", Show(panel, false), gm.resumeGame);
		Press(panel.transform, "Restart", Show(panel, false), gm.RestartGame);
		Press(panel.transform, "Menu", gm.BackToMenu);

		// Yaw 270 turns local forward (0, 0, 1) into (-1, 0, 0). The player therefore faces down
		// x, toward the post at x 85 and the backstop at x 15.
		GameObject player = Make("Player", null, false);
		player.transform.position = new Vector3(90f, 3.89f, 65f);
		player.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
		Animator animator = player.AddComponent<Animator>();
		animator.defaultState = "DrawBow";
		// Keyed by state name, each entry lists method names. DrawBow's list adds disableBackBow
		// to the two that DrawArrow names.
		animator.events["DrawBow"] = new[] { "disableBackBow", "showArrowInHand", "changeArrowParent" };
		animator.events["DrawArrow"] = new[] { "showArrowInHand", "changeArrowParent" };
		PlayerBehavour pb = player.AddComponent<PlayerBehavour>();
		arrowcontroller skins = player.AddComponent<arrowcontroller>();
		pb.BowOnBack = Make("BowOnBack", player.transform).transform;
		// Three bows and, below, three arrow skins, indexed 0 to 2: as many as each shop carousel
		// has items.
		pb.BowInHand = Enumerable.Range(0, 3).Select(i => Make("Bow" + i, player.transform, false).transform).ToArray();
		pb.ArrowInHand = Make("ArrowInHand", player.transform, false).transform;
		// Aimed along y = 3.5, z = 65, where every level puts its target's centre.
		GameObject arrow = Make("LeftHandArrow", player.transform, false);
		// The arrow is the only object Build gives a Rigidbody. In EngineHost.Contacts, only a
		// collider whose object has a Rigidbody starts a contact, so every collision or trigger
		// message here pairs something with the arrow.
		arrow.tag = "Arrow";
		arrow.layer = 2;
		// Under the player's yaw, this gives world position (89.5, 3.5, 65): 3.89 - 0.39 = 3.5 in
		// height, and local z 0.5 becomes x - 0.5.
		arrow.transform.localPosition = new Vector3(0f, -0.39f, 0.5f);
		arrow.AddComponent<Rigidbody>();
		arrow.AddComponent<SphereCollider>().radius = 0.05f;
		GameObject spin = Make("Spin", arrow.transform);
		// All three skins are active children of Spin, under the arrow.
		skins.arrows = Enumerable.Range(0, 3).Select(i => Make("Arrow" + i, spin.transform)).ToArray();
		pb.leftHandArrow = arrow.transform;
		pb.zoomCamPosition = Make("ZoomCamPosition", player.transform).transform;
		// Local z -1 under yaw 270 becomes x + 1, so the zoom point lands at world (91, 4, 65),
		// between the player and the camera rig at x 94.
		pb.zoomCamPosition.localPosition = new Vector3(0f, 0.11f, -1f);
		pb._GM = gm;
		pb._SM = sm;
		pb.pauseButton = pauseButton;
		gm._PB = pb;
		// The HUD and player start inactive and the menu active. These two arrays group what
		// gameplay and the main menu use.
		gm.GamePlayStartObjects = new[] { hud, player };
		gm.MainMenuObjects = new[] { menu };

		// The zoom runs straight along -x, so the camera keeps the rig's heading.
		GameObject rig = Make("CameraRig");
		// The rig is 4 units behind the player on x, at the same height of 4 as the zoom point.
		// The camera sits at the rig's local origin.
		rig.transform.position = new Vector3(94f, 4f, 65f);
		rig.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
		GameObject mainCamera = Make("Main Camera", rig.transform);
		CameraControll cc = mainCamera.AddComponent<CameraControll>();
		cc.YSensitivity = 1f;
		cc._sr = mainCamera.AddComponent<shakeRotation>();
		// The CameraShaker stub writes its own object's local position and rotation, so shakes
		// move this Shaker child rather than Main Camera.
		Make("Shaker", mainCamera.transform).AddComponent<EZCameraShake.CameraShaker>();
		cc.player = player.transform;
		cc.targetPoint = targetPoint;
		cc._GM = gm;
		gm._CC = cc;
		pb._CC = cc;

		GameObject follow = Make("FollowCamera", null, false);
		follow.tag = "FollowCamera";
		follow.transform.position = new Vector3(91.3f, 4f, 65f);
		FollowCamera fc = follow.AddComponent<FollowCamera>();
		// Eight offsets from -2 to 2 in steps of 0.5, with 0 left out.
		fc.campositionvalues = new[] { -2f, -1.5f, -1f, -0.5f, 0.5f, 1f, 1.5f, 2f };
		fc._CC = cc;
		fc.arrowcount = gm.ArrowsCountText;
		pb.FollowCam = fc;

		GameObject gameOver = Make("GameOver", null, false);
		Transform g = gameOver.transform;
		gm.GameOverScreen = gameOver;
		gm.ScoreAchievedText = Label(g, "Score");
		gm.RequiredScoreText = Label(g, "TargetScore");
		gm.BullsEyeText = Label(g, "BullsEye");
		gm.DontMissText = Label(g, "MinMissed");
		// Each goal text gets a grey Star child, and the stars image starts on the zero-star
		// sprite.
		foreach (Text goal in new[] { gm.RequiredScoreText, gm.BullsEyeText, gm.DontMissText }) Picture(goal.transform, "Star", starSprites[0]);
		gm.starsImage = Picture(g, "Stars", gm.GameOverStarsSprites[0]);
		gm.HighScoreImage = Picture(g, "NewHighScore", Sprites("NewHighScore")[0], false).gameObject;
		gm.LevelStatusText = Label(g, "Status");
		// Next and Restart both run tidy, so Continue and the new-high-score image are hidden
		// before the following attempt. Menu does not run it.
		Action tidy = () => { gm.ContinueButton.SetActive(false); gm.HighScoreImage.SetActive(false); };
		// Next runs, in order: the ad, hiding the game-over screen, tidy, nextLevelLoad, and the
		// player's DrawBow. It starts hidden, so it shows only when something activates
		// ContinueButton. Restart does not hide the screen itself.
		gm.ContinueButton = Press(g, "Next", ads.ShowAd, Show(gameOver, false), tidy, gm.nextLevelLoad, pb.DrawBow).gameObject;
		gm.ContinueButton.SetActive(false);
		Press(g, "Restart", ads.ShowAd, tidy, gm.RestartGame);
		Press(g, "Menu", gm.BackToMenu);

		// A solid post tagged Wood: a 0.3 by 3 by 0.3 box at x 85, standing from y 0 to 3 on the z
		// 65 line the arrow flies along.
		GameObject post = Make("Post");
		post.tag = "Wood";
		post.transform.position = new Vector3(85f, 1.5f, 65f);
		post.AddComponent<BoxCollider>().size = new Vector3(0.3f, 3f, 0.3f);
		// A 10 by 50 by 130 box centred at (15, 25, 65) covers x 10 to 20, y 0 to 50 and the whole
		// terrain depth in z, so an arrow flying on down x reaches it. Because it is a trigger,
		// Contacts sends OnTriggerEnter, not OnCollisionEnter.
		GameObject backstop = Make("Backstop");
		backstop.tag = "MissTrigger";
		backstop.transform.position = new Vector3(15f, 25f, 65f);
		BoxCollider net = backstop.AddComponent<BoxCollider>();
		net.size = new Vector3(10f, 50f, 130f);
		net.isTrigger = true;
		backstop.AddComponent<ExitTrigger>();
		gm.targetImage = Make("TargetBoard").AddComponent<SpriteRenderer>();

		// Fourteen roots plus the four terrains, 18 in all. EngineHost walks roots in list order,
		// so the GameManager's scripts run first in each pass.
		return new[] { manager, allLevels, menu, shop, hud, gameOver, player, rig, follow, sound, ads.gameObject, post, backstop, gm.targetImage.gameObject }
			.Concat(gm.terrains).ToArray();
	}

	/// <summary>
	/// With a parent, the local position and rotation are reset so the child sits at its parent's
	/// origin; a root keeps what the constructor gives it. Activity is set last.
	/// </summary>
	static GameObject Make (string name, Transform parent = null, bool active = true) {
		GameObject go = new GameObject(name);
		if (parent != null) {
			go.transform.parent = parent;
			go.transform.localPosition = new Vector3();
			go.transform.localRotation = Quaternion.identity;
		}
		go.SetActive(active);
		return go;
	}

	static Text Label (Transform parent, string name, string text = "", bool active = true) {
		Text label = Make(name, parent, active).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static Image Picture (Transform parent, string name, Sprite sprite, bool active = true) {
		Image image = Make(name, parent, active).AddComponent<Image>();
		image.sprite = sprite;
		return image;
	}

	/// <summary>
	/// Listeners run in the order passed, which is how Show steps fall before or after the game
	/// calls sharing a button.
	/// </summary>
	static Button Press (Transform parent, string name, params Action[] onClick) {
		Button button = Make(name, parent).AddComponent<Button>();
		foreach (Action call in onClick) button.onClick.AddListener(call);
		return button;
	}

	/// <summary>
	/// Returns the change as a closure instead of making it now, so it can serve as a button
	/// listener; go is captured by reference.
	/// </summary>
	static Action Show (GameObject go, bool active) { return () => go.SetActive(active); }

	static GameObject Notice (Transform parent, string name, float seconds) {
		GameObject notice = Make(name, parent, false);
		notice.AddComponent<autoDisable>().disableTime = seconds;
		return notice;
	}

	/// <summary>
	/// The sprites come back in argument order, and callers index on that order, such as StarGrey
	/// at 0 and StarGold at 1.
	/// </summary>
	static Sprite[] Sprites (params string[] names) { return names.Select(n => new Sprite { name = n }).ToArray(); }

	static AudioClip Clip (string name) { return new AudioClip { name = name }; }

	/// <summary>
	/// The root gets tag TargetObject, and a child Hitable gets tag Hitable and a HitableObjects
	/// script. Build adds the colliders to that child afterwards.
	/// </summary>
	static GameObject Target (string name, bool isWheel) {
		GameObject target = Make(name);
		target.tag = "TargetObject";
		GameObject hitable = Make("Hitable", target.transform);
		hitable.tag = "Hitable";
		hitable.AddComponent<HitableObjects>().isWheel = isWheel;
		return target;
	}

	/// <summary>
	/// Defaults shared by every level: TargetScore 250, three arrows, two bull's-eyes required and
	/// no help text. Build overrides some of them per level.
	/// </summary>
	static level Level (Transform parent, string mode, int number, int distance, GameObject target) {
		level l = Make(number.ToString(), parent).AddComponent<level>();
		l.GameMode = mode;
		l.distance = distance;
		l.TargetScore = 250;
		l.NumberOfArrows = 3;
		l.BullsEyeRequired = 2;
		l.HelpDescription = "";
		l.TargetObjects = target;
		return l;
	}

	/// <summary>
	/// An open button shows its number and hides its lock. A locked one shows the lock, hides the
	/// number and is not interactable; its listener is still attached, but EngineHost invokes
	/// onClick only on an interactable button. The stars picture shows either way.
	/// </summary>
	static void LevelButton (Transform parent, string name, Action start, bool open, Sprite lockSprite, Sprite stars) {
		Button button = Press(parent, name, start);
		button.interactable = open;
		Picture(button.transform, "LockImage", lockSprite, !open);
		Label(button.transform, "Text", name, open);
		Picture(button.transform, "Stars", stars);
	}

	/// <summary>
	/// The three item pictures are named item plus 0 to 2, each with a sprite of the same name.
	/// </summary>
	static GameObject[] Carousel (Transform tab, string item, Action previous, Action next, Action select, out Text label) {
		Press(tab, "Previous", previous);
		Press(tab, "Next", next);
		label = Label(Press(tab, "Select", select).transform, "Text");
		return Enumerable.Range(0, 3).Select(i => Picture(tab, item + i, Sprites(item + i)[0], i == 0).gameObject).ToArray();
	}
}
