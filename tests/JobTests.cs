// One test for each job in DESIGN.md, played from the start.
using System.Linq;
using EZCameraShake;
using UnityEngine;
using Xunit;

public class JobTests {

	[Fact]
	public void MenuShowsSavedLocksAndStars () {
		// The expected total of 9 on the terrain card is the sum of the four saved star counts, 3
		// + 2 + 1 + 3, shown right-aligned in four characters.
		Play.Start(("GameMode1Level1LockStatus", 0), ("GameMode1Level1Stars", 3), ("GameMode1Level2LockStatus", 1), ("GameMode1Level2Stars", 2),
			("GameMode1Level3LockStatus", 1), ("GameMode1Level3Stars", 1), ("GameMode1Level101LockStatus", 0), ("GameMode1Level101Stars", 3));
		Assert.Equal("   9", Play.Text("Menu/Terrains/Stars"));
		Assert.True(Play.Shown("Menu/Terrains/Terrain2/Lock"));
		Play.Do("click Menu/Terrains/Terrain1");
		Assert.Equal("Stars3", Play.Sprite("Menu/Levels/Arcade1/1/Stars"));
		Assert.Equal("Stars2", Play.Sprite("Menu/Levels/Arcade1/2/Stars"));
		Assert.False(Play.Shown("Menu/Levels/Arcade1/2/LockImage"));
		Assert.True(Play.Shown("Menu/Levels/Arcade1/4/LockImage"));
		Assert.Equal("Stars3", Play.Sprite("Menu/Levels/Challenge1/1/Stars"));
		Assert.True(Play.Shown("Menu/Levels/Challenge1/2/LockImage"));
	}

	[Fact]
	public void StartingALevelLoadsItsValues () {
		Play.Start();
		Play.Do("click Menu/Terrains/Terrain1", "click Menu/Levels/Arcade1/1");
		Assert.Equal("30", Play.Text("HUD/Distance"));
		Assert.Equal("3", Play.Text("HUD/Arrows"));
		Assert.Equal("250", Play.Text("HUD/TargetScore"));
		Assert.Equal("Drag to aim, release to shoot.", Play.Text("HUD/Help/Text"));
		Assert.Equal(60f, GameObject.FindWithTag("TargetObject").transform.position.x);
		Assert.True(GameObject.Find("Terrain1").activeSelf);
		Assert.False(Play.Shown("Menu"));
		Assert.False(Play.GM.WindSpeedText.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void DrawingAimingAndShootingFliesTheArrowToTheAimedPoint () {
		Play.Start();
		Play.Level(1, "Arcade1/1");
		CameraControll camera = Play.GM._CC;
		// A level opens zoomed in, with the first bow in hand and the arrow on its first skin, the
		// defaults when nothing is chosen in the shop.
		Assert.True(camera.isZoomView);
		Assert.True(Play.GM._PB.BowInHand[0].gameObject.activeSelf);
		Transform skins = Play.GM._PB.leftHandArrow.GetChild(0);
		Assert.Equal(new[] { true, false, false }, Enumerable.Range(0, 3).Select(i => skins.GetChild(i).gameObject.activeSelf));
		Assert.Equal(camera.transform, Play.GM._PB.transform.parent);
		Assert.NotEqual(0f, GameObject.Find("Shaker").transform.localRotation.x);
		Play.Do("drag 0.25 0");
		// A horizontal drag of 0.25 must turn the camera about y; a quaternion y above 0.004 is a
		// turn of more than about 0.46 degrees, since y is the sine of half the angle.
		Assert.True(camera.transform.localRotation.y > 0.004f);
		Play.Do("release");
		Assert.Equal("2", Play.Text("HUD/Arrows"));
		// Releasing spends one of the three arrows and drops time to a thousandth of normal while
		// the follow camera replaces the main one.
		Assert.Equal(0.001f, Time.timeScale);
		Assert.True(Play.Shown("FollowCamera"));
		Assert.False(Play.Shown("CameraRig/Main Camera"));
		Play.Do("wait 3.1");
		Transform arrow = GameObject.Find("Hitable").transform.FindChild("LeftHandArrow");
		// After 3.1 s the arrow is stuck in the target's Hitable child, at x 60.01 to two
		// decimals, just past the target's x of 60, and beyond z 65.2.
		Assert.Equal(60.01f, arrow.position.x, 2);
		Assert.True(arrow.position.z > 65.2f);
		// The next arrow's aim starts again from the reset view.
		Play.Do("wait 2.1", "drag 0.01 0");
		// A drag of 0.01 after the reset must keep y under 0.001, so none of the earlier 0.25 turn
		// carries over.
		Assert.InRange(camera.transform.localRotation.y, 0f, 0.001f);
	}

	[Fact]
	public void AHitScoresRingsAndDistance () {
		// Level 3 is saved as unlocked so it can be started from the menu after level 1.
		Play.Start(("GameMode1Level3LockStatus", 1));
		Play.Level(1, "Arcade1/1");
		Play.Shoot();
		Assert.Equal("130", Play.Text("HUD/Score"));
		Play.Shoot();
		// From 130 the second hit must bring the score to at least the target of 250 for the
		// Achieved notice and its sound.
		Assert.Equal("Target Score: 250      -Achieved", Play.Text("HUD/Notification/Text"));
		Assert.Contains("PlayOneShot Achievement", Play.Output());
		Play.Do("click HUD/PauseMenu/PauseButton", "click HUD/PauseMenu/Panel/Menu", "wait 0.2");
		Play.Level(1, "Arcade1/3");
		Play.Shoot();
		Assert.Equal("134", Play.Text("HUD/Score"));
		Play.Shoot("0.2 0");
		// Aimed 0.2 off, the second shot adds 218 - 134 = 84, against 134 for the straight one.
		Assert.Equal("218", Play.Text("HUD/Score"));
	}

	[Fact]
	public void AMissShowsMissedAndCounts () {
		Play.Start();
		Play.Level(1, "Arcade1/1");
		Play.Do("drag 0 20", "release", "wait 3.1");
		Assert.Equal("Missed!", Play.Text("HUD/AddOrMiss"));
		Assert.False(Play.Shown("FollowCamera"));
		Play.Do("wait 2", "drag 0 -30", "release", "wait 3.1");
		Assert.Equal("Missed!", Play.Text("HUD/AddOrMiss"));
		// The -30 drag misses too, yet the arrow strikes wood and plays that hit sound.
		Assert.Contains("PlayOneShot ArrowHitWood", Play.Output());
		Play.Do("wait 2", "click HUD/PauseMenu/PauseButton");
		Assert.Equal("StarGrey", Play.Sprite("HUD/PauseMenu/Panel/MinMissedStar"));
	}

	[Fact]
	public void AfterEachArrowTheNextIsDrawnUntilNoneAreLeft () {
		Play.Start(("GameMode1Level2LockStatus", 1));
		Play.Level(1, "Arcade1/2");
		for (int shot = 1; shot <= 3; shot++) {
			// Each shot must change the wind and give time back its normal scale; a fresh arrow
			// appears only while arrows remain, so after shot 3 none is drawn.
			float wind = Play.GM.windSpeed;
			Play.Do("drag 0 20", "release", "wait 3.1");
			Assert.Equal(1f, Time.timeScale);
			Assert.NotEqual(wind, Play.GM.windSpeed);
			Assert.Equal(shot < 3, Play.GM._PB.leftHandArrow.gameObject.activeSelf);
			Play.Do("wait 0.6");
			// Game over must take longer than 0.6 s after the landing, and by 1.2 s the camera is
			// zoomed back in only if another arrow is left; after shot 3 the game over screen is
			// up instead.
			Assert.False(Play.Shown("GameOver"));
			Play.Do("wait 0.6");
			Assert.Equal(shot < 3, Play.GM._CC.isZoomView);
		}
		Assert.True(Play.Shown("GameOver"));
	}

	[Fact]
	public void GameOverSavesStarsHighScoreAndUnlock () {
		Play.Start();
		Play.WinLevel1();
		Assert.Equal("Congratulations!", Play.Text("GameOver/Status"));
		Assert.Equal("GameOverStars3", Play.Sprite("GameOver/Stars"));
		Assert.True(Play.Shown("GameOver/Next"));
		Assert.Contains("PlayOneShot LevelSuccessed", Play.Output());
		// The win stores 3 stars, the best score of 350 under the key without suffix, and opens
		// level 2 by setting its LockStatus to 1.
		Assert.Equal(3, PlayerPrefs.GetInt("GameMode1Level1Stars"));
		Assert.Equal(350, PlayerPrefs.GetInt("GameMode1Level1"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameMode1Level2LockStatus"));
	}

	[Fact]
	public void PauseStopsAimAndShotUntilResumed () {
		Play.Start();
		Play.Level(1, "Arcade1/1");
		// Drag and release while paused must do nothing: three arrows remain and the rotation's
		// |w| stays 1, which for a unit quaternion means no turn at all.
		Play.Do("click HUD/PauseMenu/PauseButton", "drag 5 0", "release");
		Assert.True(Play.Shown("HUD/PauseMenu/Panel"));
		Assert.Equal("3", Play.Text("HUD/Arrows"));
		Assert.Equal(1f, System.Math.Abs(Play.GM._CC.transform.localRotation.w), 4);
		Play.Do("click HUD/PauseMenu/Panel/Resume", "wait 0.2", "release");
		Assert.Equal("2", Play.Text("HUD/Arrows"));
	}

	[Fact]
	public void NextLevelRestartAndBackToMenu () {
		Play.Start();
		Play.WinLevel1();
		Play.Do("click GameOver/Next", "wait 1.2");
		Assert.Equal("2", Play.GM.CurrentLevel.name);
		Assert.Equal("32", Play.Text("HUD/Distance"));
		Assert.False(Play.Shown("GameOver"));
		Assert.True(Play.GM._CC.isZoomView);
		Play.Shoot("0 20");
		Play.Do("click HUD/PauseMenu/PauseButton", "click HUD/PauseMenu/Panel/Restart");
		Assert.Equal("3", Play.Text("HUD/Arrows"));
		// Restart refills the arrows to 3 and must leave exactly one target, not a second one
		// beside the old.
		Assert.Single(GameObject.FindGameObjectsWithTag("TargetObject"));
		Play.Do("click HUD/PauseMenu/PauseButton", "click HUD/PauseMenu/Panel/Menu", "wait 0.2", "click Menu/Terrains/Terrain1");
		Assert.False(Play.Shown("Menu/Levels/Arcade1/2/LockImage"));
		// A restart during the first zoom after the scene loads.
		Play.Do("click Menu/Levels/Arcade1/2", "click HUD/PauseMenu/PauseButton", "click HUD/PauseMenu/Panel/Restart", "wait 1.2", "release");
		// The restart must still let a release shoot, spending one of the three arrows.
		Assert.Equal("2", Play.Text("HUD/Arrows"));
	}

	[Fact]
	public void ScrollButtonsMoveTheLists () {
		Play.Start();
		Play.Do("click Menu/Terrains/Terrain1", "click Menu/Levels/ArcadeDown", "click Menu/Levels/ChallengeDown", "click Menu/Levels/ChallengeDown");
		// Each click steps 0.1: one down gives 0.9 and two give 0.8, so both lists start at 1.
		Assert.Equal(0.9f, Play.GM.arcadeScroll.value, 3);
		Assert.Equal(0.8f, Play.GM.challangeScroll.value, 3);
		Play.Do("click Menu/Levels/ArcadeUp", "click Menu/Levels/ArcadeUp");
		// Two clicks up from 0.9 would reach 1.1, but the scrollbar clamps its value to the range
		// 0 to 1.
		Assert.Equal(1f, Play.GM.arcadeScroll.value);
	}

	[Fact]
	public void SoundToggleIsSavedAndSilencesEffectsAndAmbienceRisesAfterAShot () {
		Play.Start();
		Play.Level(1, "Arcade1/1");
		Play.Do("release", "wait 1");
		Assert.InRange(Play.GM._SM.ambience[0].pitch, 0.3001f, 0.31f);
		Play.Do("wait 3.1");
		Assert.Equal(1f, Play.GM._SM.ambience[0].pitch);
		Play.Do("click HUD/PauseMenu/PauseButton", "click HUD/PauseMenu/Panel/Menu", "wait 0.2", "click Menu/Sound");
		Assert.Equal("SoundOff", Play.Sprite("Menu/Sound"));
		Assert.True(Play.GM._SM.ambience[0].mute);
		// The output so far is read and dropped here, so the check below sees only what the muted
		// run prints.
		Play.Output();
		Play.Level(1, "Arcade1/1");
		Play.Do("release", "wait 3.1");
		// A muted AudioSource prints nothing for PlayOneShot, so no effect sound may appear.
		Assert.DoesNotContain("PlayOneShot", Play.Output());
		Play.Do("wait 2", "click HUD/PauseMenu/PauseButton", "click HUD/PauseMenu/Panel/Menu", "wait 0.2");
		Assert.Equal("SoundOff", Play.Sprite("Menu/Sound"));
		Assert.Equal(0, PlayerPrefs.GetInt("SoundStatus", 1));
	}
}

public class MoreJobTests {

	[Fact]
	public void ShopSelectsItemsUnlockedByStarsAndThePlayerUsesThem () {
		Play.Start(Play.Progress(140));
		Play.Do("click Menu/Shop");
		Assert.False(Play.GM._SM.buttons[0].GetComponent<UnityEngine.UI.Button>().interactable);
		Play.Do("click Shop/Bows/Next", "click Shop/Bows/Select");
		Assert.Equal("Selected", Play.Text("Shop/Bows/Select/Text"));
		// One Next then Select chooses bow 1, saved as bowcloth; two Nexts choose arrow 2, saved
		// as arrowcloth.
		Assert.Equal(1, PlayerPrefs.GetInt("bowcloth"));
		Play.Do("click Shop/ArrowsTab", "click Shop/Arrows/Next", "click Shop/Arrows/Next", "click Shop/Arrows/Select");
		Assert.False(Play.Shown("Shop/Bows"));
		Assert.Equal("Arrow2", Play.Sprite("Shop/Arrows/Arrow2"));
		Assert.Equal(2, PlayerPrefs.GetInt("arrowcloth"));
		Play.Do("click Shop/Close");
		Play.Level(1, "Arcade1/1");
		// In play the chosen items are used: the second bow replaces the first and the arrow shows
		// its third skin.
		Assert.True(Play.GM._PB.BowInHand[1].gameObject.activeSelf);
		Assert.False(Play.GM._PB.BowInHand[0].gameObject.activeSelf);
		Transform skins = Play.GM._PB.leftHandArrow.GetChild(0);
		Assert.Equal(new[] { false, false, true }, Enumerable.Range(0, 3).Select(i => skins.GetChild(i).gameObject.activeSelf));
	}

	[Fact]
	public void AdsAreShownWhenLoadedAndRequestedAgain () {
		Play.Start();
		Play.Do("click Menu/MoreGames", "click Menu/RateUs");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", Play.Output());
		Play.Level(1, "Arcade1/1");
		Play.Shoot("0 20");
		Play.Shoot();
		Play.Shoot();
		Play.Do("click GameOver/Restart");
		Assert.Contains("Interstitial interstitial-unit shown", Play.Output());
		Ads ads = GameObject.Find("Ads").GetComponent<Ads>();
		ads.ShowAd();
		// A ShowAd right after the restart's ad shows nothing, and only after 1.1 s does a further
		// call show one again.
		Assert.DoesNotContain("shown", Play.Output());
		Play.Do("wait 1.1");
		ads.ShowAd();
		Assert.Contains("shown", Play.Output());
	}

	[Fact]
	public void NoticesHideThemselves () {
		Play.Start();
		Play.Level(1, "Arcade1/1");
		Assert.True(Play.Shown("HUD/Help"));
		Play.Do("wait 3.9");
		Assert.False(Play.Shown("HUD/Help"));
	}

	[Fact]
	public void APhysicsArrowSticksThenTheViewResetsAndTheArrowGoes () {
		Play.Start();
		Play.Level(1, "Arcade1/1");
		// The prefab stays outside the scene, since a new GameObject joins no root list; only the
		// copy made by Instantiate is placed and activated.
		GameObject prefab = new GameObject("PhysicsArrow");
		prefab.AddComponent<Rigidbody>();
		prefab.AddComponent<SphereCollider>().radius = 0.05f;
		prefab.AddComponent<ArrowBehavour>()._followCam = Play.GM._PB.FollowCam;
		Object.Instantiate(prefab, new Vector3(60.05f, 3.6f, 65f), Quaternion.identity);
		Play.Do("wait 0.1");
		Transform arrow = GameObject.Find("PhysicsArrow").transform;
		Assert.Equal("Hitable", arrow.parent.name);
		Assert.Equal(60.01f, arrow.position.x, 3);
		Assert.Null(arrow.GetComponent<Rigidbody>());
		Assert.Null(arrow.GetComponent<Collider>());
		Assert.NotNull(arrow.parent.GetComponent<Collider>());
		Assert.True(Play.GM._CC.isZoomView);
		Play.Do("wait 1");
		Assert.False(Play.GM._CC.isZoomView);
		// Counting from the spawn, the arrow is still there at 4.9 s and gone by 5.1 s.
		Play.Do("wait 3.8");
		Assert.True(Play.Shown("PhysicsArrow"));
		Play.Do("wait 0.2");
		Assert.False(Play.Shown("PhysicsArrow"));
	}
}
