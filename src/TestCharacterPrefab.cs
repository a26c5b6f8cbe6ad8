/*
 * A test harness that is driven by Inspector flags, arrow keys and two GUI buttons, all polled in
 * Update. Setting toInit loads scene Stage005 in the background. When loading ends, AfterLoadScene
 * creates the battle UI and wires in the level's camera route. Only after that can a character be
 * spawned as the enemy controller's boss, either from characterPrefab or from the name list that
 * toGetNameList fills. The test flags then replay a timed animation sequence on that character
 * through UpdateAnimationState.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class TestCharacterPrefab : MonoBehaviour {
	
	private BattleManager theBattleManager;

	public bool toInit = false;
	private bool alreadyInit = false;
	private bool loadingFinished  = false;

	private GameObject battleUIGO;

	public bool toCreateTargetPrefab = false;
	private bool alreadyCreateTargetPrefab = false;
	public GameObject characterPrefab;

	public List<string> testCharacterPrefabNameList = new List<string>();
	public bool toGetNameList = false;
	public int recentIndexInNameList = 0;
	
	public bool toTestAnimation = false;
	public bool toTestAnimationForBoss = false;
	private bool inAnimationForZako = false;
	private bool inAnimationForBoss = false;
	
	private float accumulatedTime = 0.0f;
	
	private float animationStage = 0.0f;
	
	
	private float lastHitTime;
	private float hitNotResponseTime = 0.2f;

	void Start(){
		// The component starts the scene load itself, so it must survive the scene switch for its
		// coroutine and AfterLoadScene to run.
		DontDestroyOnLoad(gameObject);
	}

	void OnGUI(){
		if(GUI.Button(new Rect(100,100,100,100),"Previous"))
		{
			PreviousCharacter();
		}
		if(GUI.Button(new Rect(400,100,100,100),"Next"))
		{
			NextCharacter();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		// This is a one-shot guard: the flag is cleared and alreadyInit blocks a second scene
		// load.
		if(!alreadyInit && toInit)
		{
			toInit = false;
			alreadyInit = true;
			
			InitCharacterPrefabScene();
		}
		
		// battleUIGO is set only by AfterLoadScene, so a request made earlier stays pending until
		// loading has finished.
		if(alreadyInit && battleUIGO != null && toCreateTargetPrefab)
		{			
			toCreateTargetPrefab = false;
			alreadyCreateTargetPrefab = true;
			
			if(characterPrefab != null){
				CreateCharacterPrefab();

			}else {
				Debug.LogError("characterPrefab is empty");
			}
		}
		
		// The Zako and Boss modes exclude each other, and each resets the clock and the stage to
		// 0. If both flags are set in the same frame, the boss mode wins because it is handled
		// below.
		if(alreadyCreateTargetPrefab && toTestAnimation)
		{
			toTestAnimation = false;
			inAnimationForZako = true;
			inAnimationForBoss = false;
			
			accumulatedTime = 0.0f;
			animationStage = 0;
		}
		
		if(alreadyCreateTargetPrefab && toTestAnimationForBoss)
		{
			toTestAnimationForBoss = false;
			inAnimationForBoss = true;
			inAnimationForZako = false;
			
			accumulatedTime = 0.0f;
			animationStage = 0;
		}
	
		if(inAnimationForZako)
		{
			accumulatedTime += Time.deltaTime;
			UpdateAnimationState();
		}
		
		
		if(inAnimationForBoss)
		{
			accumulatedTime += Time.deltaTime;
			UpdateAnimationState();
		}
		
		// The coroutine only raises this flag, so AfterLoadScene runs exactly once, inside Update.
		if(loadingFinished){
			AfterLoadScene();
			loadingFinished = false;
		}
		
		
		
		// Names are appended rather than replaced, so repeating this request duplicates entries.
		// Each name keeps its ".prefab" extension, which CreateCharacterPrefab(int) strips.
		if(toGetNameList)
		{
			toGetNameList = false;

			
			string resourcePath = Application.dataPath+"/Resources/CharacterPrefab";
			DirectoryInfo dir = new DirectoryInfo(resourcePath);
			FileInfo[] allFiles = dir.GetFiles("*.prefab", SearchOption.AllDirectories);

			for(int i=0;i< allFiles.Length;i++){
				testCharacterPrefabNameList.Add(allFiles[i].Name);
			}
		}
		
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{
			NextCharacter();
		}
		
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			PreviousCharacter();
		}
		
		
		if(Input.GetKeyDown(KeyCode.DownArrow))
		{
			// This only sets the flag, so the boss sequence starts on the next frame's pass
			// through the check above.
			toTestAnimationForBoss = true;
		}
		
	}
	
	public void InitCharacterPrefabScene()
	{
		StartCoroutine(WaitLoadingTargetScene("Stage005"));
	}
	
	
	IEnumerator WaitLoadingTargetScene(string sceneName){
		AsyncOperation  async = Application.LoadLevelAsync(sceneName); 
		// Priority 0 asks for the lowest background-loading priority.
		async.priority = 0;
		
		// Yielding the AsyncOperation resumes the coroutine once the load completes.
		yield return async; 

		loadingFinished = true;
		
	}

	public void CreateCharacterPrefab(int index){
		// The index is clamped to 0..Count-1 and written back. With 3 names, Next from index 2
		// gives 3, which clamps to 2, and Previous from 0 gives -1, which clamps to 0. With an
		// empty list the clamp gives 0 and the indexing throws.
		recentIndexInNameList = Mathf.Min(index,testCharacterPrefabNameList.Count-1);
		recentIndexInNameList = Mathf.Max(recentIndexInNameList,0);
		Debug.LogError("index = " + recentIndexInNameList.ToString()+ "PrefabName = " + testCharacterPrefabNameList[recentIndexInNameList]);
		string characterPrefabName = testCharacterPrefabNameList[recentIndexInNameList];
		// The name is cut at its first dot, so "Abc.prefab" becomes "Abc".
		CreateCharacterPrefab(characterPrefabName.Substring(0, characterPrefabName.IndexOf('.') ));
	}

	/// <summary>
	/// This stops any running sequence and marks a character as created, so the test flags work
	/// after stepping. The battle UI must already exist.
	/// </summary>
	public void NextCharacter(){
		inAnimationForBoss = false;
		inAnimationForZako = false;
		
		alreadyCreateTargetPrefab = true;
		CreateCharacterPrefab(++recentIndexInNameList);
	}

	public void PreviousCharacter(){
		inAnimationForBoss = false;
		inAnimationForZako = false;
		
		alreadyCreateTargetPrefab = true;
		CreateCharacterPrefab(--recentIndexInNameList);
	}

	public void CreateCharacterPrefab() {
		CreateCharacterPrefab(characterPrefab.name);
	}

	public void CreateCharacterPrefab(string characterPrefabName)
	{
		// The component is fetched again on each call from the UI that AfterLoadScene created.
		theBattleManager = battleUIGO.GetComponent<BattleManager>();
		
		// The previous character is destroyed first so only one sits at the spawn point, and any
		// running sequence stops.
		if(theBattleManager.theEnemyController.bossCharacterController != null)
		{
			Destroy(theBattleManager.theEnemyController.bossCharacterController.gameObject);
			inAnimationForZako = false;
			inAnimationForBoss = false;
		}
		
		// If the spawned object has no Animation component, the field becomes null and the setup
		// below is skipped.
		theBattleManager.theEnemyController.bossCharacterController = HelperTools.NewHero(characterPrefabName).GetComponent<Animation>();
		
		if(theBattleManager.theEnemyController.bossCharacterController != null)
		{
			theBattleManager.theEnemyController.Init();
			// Parenting with zeroed local position, rotation and scale places the character
			// exactly on the spawn point.
			theBattleManager.theEnemyController.bossCharacterController.transform.parent = theBattleManager.theCameraTrackRoute.GetEnemySpawnPoint();
			theBattleManager.theEnemyController.bossCharacterController.transform.localPosition = Vector3.zero;
			theBattleManager.theEnemyController.bossCharacterController.transform.localRotation = Quaternion.identity;
			theBattleManager.theEnemyController.bossCharacterController.transform.localScale = Vector3.one;
			theBattleManager.theEnemyController.SetEnemyState(EnemyState.Idle);
		}
	}
	
	private void AfterLoadScene(){
		// A GameObject named "LevelConfig" must exist in the loaded scene. Its camera route is
		// copied in so GetEnemySpawnPoint works later.
		battleUIGO = HelperTools.NewUI("UIBattle");
		GameObject levelConfigGO = GameObject.Find("LevelConfig");
		BattleManager targetBattleManager = battleUIGO.GetComponent<BattleManager>();
		targetBattleManager.Pause(1);
		
		targetBattleManager.theBossHUD.HideHUD();
		
		targetBattleManager.theCameraTrackRoute = levelConfigGO.GetComponent<LevelConfig>().theCameraTrackRoute;
		
	}
	
	

	
	void PrintEnemyState(string enemyState)
	{
		// Shows the current step's name on the battle UI label.
		theBattleManager.buffStateLabel.text = enemyState;
	}

	/// <summary>
	/// This is a float-keyed stage machine, and each call advances at most one stage. Times are
	/// seconds since the start: Idle at the first frame, hits between 1 and 4, Attack at 5, Idle2
	/// at 7, Attack at 9, and Skill1 then Idle1 at 11. Zako then dies at 13. Boss instead plays
	/// Idle2 at 16, Attack2 at 18 and Die at 23.
	/// </summary>
	private void UpdateAnimationState(){
			if(animationStage == 0.0f)
			{
				if( accumulatedTime > 0.0f)
				{
					animationStage = 1.0f;
					theBattleManager.theEnemyController.SetEnemyState(EnemyState.Idle);
					PrintEnemyState("Idle");
					// Resetting to 0 lets the first hit fire as soon as the time passes 1.0, since
					// 1.0 - 0 exceeds 0.2.
					lastHitTime = 0.0f;
				}
				

			}else if (animationStage == 1.0f)
			{
				// Hits are throttled to one per 0.2 seconds, so the 1 to 4 window gives about 15
				// hits.
				if( accumulatedTime > 1.0f && accumulatedTime < 4.0f && accumulatedTime - lastHitTime > hitNotResponseTime)
				{
					lastHitTime = accumulatedTime;

					theBattleManager.theEnemyController.SetEnemyState(EnemyState.Hit);
					PrintEnemyState("Hit");
				}
				
				// The gap from 4 to 5 seconds leaves the last hit reaction time to play out.
				if( accumulatedTime > 5.0f )
				{
					animationStage = 2f;
				}
				
			}else if (animationStage == 2.0f)
			{
				// Stage 2 lasts a single frame and moves straight on to the wait for 7 seconds.
				theBattleManager.theEnemyController.SetEnemyState(EnemyState.Attack);
				PrintEnemyState("Attack");
				animationStage = 3f;
			}else if (animationStage == 3.0f)
			{
				if( accumulatedTime > 7.0f )
				{
					theBattleManager.theEnemyController.bossCharacterController.Play("Idle2");
					PrintEnemyState("Ready-->Charge");
					animationStage = 4f;
				}
				
			}else if (animationStage == 4.0f)
			{
				if( accumulatedTime > 9.0f )
				{
					theBattleManager.theEnemyController.SetEnemyState(EnemyState.Attack);
					PrintEnemyState("Attack");
					animationStage = 4.5f;
				}
			}else if (animationStage == 4.5f)
			{
				if( accumulatedTime > 11.0f )
				{
					theBattleManager.theEnemyController.bossCharacterController.Play("Skill1");
					theBattleManager.theEnemyController.bossCharacterController.PlayQueued("Idle1");
					PrintEnemyState("Skill");
					animationStage = 5f;
				}
			}
				else if (animationStage == 5.0f)
				{
					if( inAnimationForZako && accumulatedTime > 13.0f )
					{
						theBattleManager.theEnemyController.bossCharacterController.Play("Die");
						PrintEnemyState("Die");
						animationStage = 6f;
					}else if( inAnimationForBoss && accumulatedTime > 16.0f)
					{
						theBattleManager.theEnemyController.bossCharacterController.Play("Idle2");
						PrintEnemyState("Ready-->Charge");
						animationStage = 6f;
					}
					
				}else if (animationStage == 6.0f)
				{
					// The Zako run ends here after Die has started, and Update stops calling this
					// method.
					if(inAnimationForZako)
					{
						inAnimationForZako = false;
					}
					
					if( inAnimationForBoss && accumulatedTime > 18.0f )
					{
						theBattleManager.theEnemyController.bossCharacterController.Play("Attack2");
						theBattleManager.theEnemyController.bossCharacterController.PlayQueued("Idle1");
						PrintEnemyState("Trick");
						animationStage = 7f;
					}
					
				}else if (animationStage == 7.0f)
				{
					if( accumulatedTime > 23.0f )
					{
						theBattleManager.theEnemyController.bossCharacterController.Play("Die");
						PrintEnemyState("Die");
						// Clearing the flag ends the boss run, and the stage stays at 7.
						inAnimationForBoss = false;
					}
					
				}
	}
}
