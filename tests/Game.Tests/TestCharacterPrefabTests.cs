/*
 * Drives the TestCharacterPrefab harness through loading a stage, choosing a character prefab and
 * playing its animation script. The setup registers a UIBattle prefab and a Stage005 builder with
 * Resources and Application, so setting toInit loads the stage and clones UIBattle; each test
 * reads the clone's BattleManager and follows its state label frame by frame.
 */
using UnityEngine;
using Xunit;

public class TestCharacterPrefabTests
{
	TestCharacterPrefab harness;
	LevelConfig config;
	Transform spawn;

	public TestCharacterPrefabTests()
	{
		Scene.Reset();
		GameObject ui = Scene.Make("UIBattle");
		BattleManager template = ui.AddComponent<BattleManager>();
		template.theEnemyController = Scene.Add<EnemyController>("Enemy", ui);
		template.theBossHUD = Scene.Add<BossHUD>("BossHUD", ui);
		template.buffStateLabel = Scene.Add<UILabel>("BuffState", ui);
		Object.DontDestroyOnLoad(ui);
		Resources.HostAdd("UIPrefab/UI/UIBattle", ui);
		Application.HostScene("Stage005", BuildStage);
		harness = Scene.Add<TestCharacterPrefab>("Harness");
	}

	/// <summary>
	/// Runs when Stage005 loads and keeps the spawn point and LevelConfig, so the tests can compare
	/// them with what BattleManager and the model use.
	/// </summary>
	void BuildStage()
	{
		Scene.Add<Camera>("Main Camera");
		CameraTrackNode node = Scene.Add<CameraTrackNode>("Node");
		spawn = Scene.Make("Spawn", node.gameObject).transform;
		node.enemySpawnPoint = spawn;
		config = Scene.Add<LevelConfig>("LevelConfig");
		config.theCameraTrackRoute = config.gameObject.AddComponent<CameraTrackRoute>();
		config.theCameraTrackRoute.startCameraTrackNode = node;
	}

	BattleManager Load()
	{
		harness.toInit = true;
		Scene.Frames(3);
		// An instantiated copy gets the suffix (Clone), which is why the loaded battle is looked
		// up as UIBattle(Clone).
		return GameObject.Find("UIBattle(Clone)").GetComponent<BattleManager>();
	}

	// Each change of the state label, as "ms since the script began, label".
	string Script(UILabel label)
	{
		string seen = "";
		string last = label.text;
		// 200 frames of 0.125s cover 25 seconds; a change first seen on frame i is stamped i *
		// 125, so a change first seen on frame 9 reads 1125.
		for (int i = 1; i <= 200; i++)
		{
			Scene.Frames(1, 0.125f);
			if (label.text != last)
			{
				last = label.text;
				seen += i * 125 + " " + last + ",";
			}
		}
		return seen;
	}

	[Fact]
	public void InitLoadsTheStageAndTheZakoScriptRunsToDie()
	{
		BattleManager battle = Load();
		Assert.NotEmpty(battle.pauseReasons);
		Assert.False(battle.theBossHUD.gameObject.activeSelf);
		Assert.Same(config.theCameraTrackRoute, battle.theCameraTrackRoute);
		harness.toGetNameList = true;
		Scene.Frames(1);
		Assert.Equal(new[] { "FallenShaman_F.prefab" }, harness.testCharacterPrefabNameList);
		GUI.HostClick("Next");
		Scene.Frames(1);
		Animation model = battle.theEnemyController.bossCharacterController;
		Assert.Same(spawn, model.transform.parent);
		harness.toTestAnimation = true;
		Assert.Equal("125 Idle,1125 Hit,5250 Attack,7125 Ready-->Charge,9125 Attack,11125 Skill,13125 Die,", Script(battle.buffStateLabel));
		// Script records only changes of the label, so the twelve Hit clips played by the model
		// show up as a single entry.
		Assert.Equal(12, model.playedClips.FindAll(c => c == "Hit").Count);
	}

	[Fact]
	public void TheBossScriptGoesOnToChargeTrickAndDie()
	{
		BattleManager battle = Load();
		harness.testCharacterPrefabNameList.Add("FallenShaman_F.prefab");
		Input.HostKeyDown(KeyCode.RightArrow);
		Scene.Frames(1);
		Input.HostKeyDown(KeyCode.DownArrow);
		Scene.Frames(1);
		// With the name added and the arrows pressed, the script goes past Skill to a second
		// charge and a Trick, and Die moves from 13125 to 23125.
		Assert.Equal("125 Idle,1125 Hit,5250 Attack,7125 Ready-->Charge,9125 Attack,11125 Skill,16125 Ready-->Charge,18125 Trick,23125 Die,", Script(battle.buffStateLabel));
	}

	[Fact]
	public void NextAndPreviousClampToTheListAndReplaceTheModel()
	{
		BattleManager battle = Load();
		GameObject second = Scene.Make("Second");
		second.AddComponent<Animation>();
		Resources.HostAdd("CharacterPrefab/Second", second);
		harness.testCharacterPrefabNameList.AddRange(new[] { "FallenShaman_F.prefab", "Second.prefab" });
		Input.HostKeyDown(KeyCode.LeftArrow);
		Scene.Frames(1);
		Animation first = battle.theEnemyController.bossCharacterController;
		Assert.Equal("FallenShaman_F(Clone)", first.name);
		GUI.HostClick("Next");
		Scene.Frames(1);
		Input.HostKeyDown(KeyCode.RightArrow);
		Scene.Frames(1);
		// Index 1 is the last of the two names, so the model must be replaced, the first one
		// destroyed, and the spawn point left with one child.
		Assert.Equal(1, harness.recentIndexInNameList);
		Assert.Equal("Second(Clone)", battle.theEnemyController.bossCharacterController.name);
		Assert.True(first == null);
		Assert.Equal(1, spawn.childCount);
	}
}
