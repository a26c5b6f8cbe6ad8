using UnityEngine;
using Xunit;

public class CameraTrackTests
{
	Camera cam;
	CameraTrackRoute route;

	public CameraTrackTests()
	{
		Scene.Reset();
		cam = Scene.Add<Camera>("Main Camera");
	}

	// One node a letter, 10 apart on x, 1 s legs: '-' passes, 's' stops, 'b' stops as boss point.
	CameraTrackNode[] Route(string kinds)
	{
		GameObject go = Scene.Make("Route");
		CameraTrackNode[] n = new CameraTrackNode[kinds.Length];
		for (int i = 0; i < n.Length; i++)
		{
			n[i] = Scene.Add<CameraTrackNode>("Node" + i, go);
			n[i].transform.localPosition = new Vector3(i * 10, 0, 0);
			n[i].timeTackToNextNode = 1f;
			n[i].stopWhenTweenToHere = kinds[i] != '-';
			n[i].isBossPoint = kinds[i] == 'b';
			if (i > 0)
			{
				n[i - 1].nextCameraTrackNode = n[i];
			}
		}
		route = go.AddComponent<CameraTrackRoute>();
		route.startCameraTrackNode = n[0];
		cam.transform.localPosition = new Vector3(3, 3, 3);
		Scene.Frames(1, 0f);
		return n;
	}

	[Fact]
	public void NextStepTweensPastPlainNodesToTheStopAndRunsItsCallback()
	{
		CameraTrackNode[] n = Route("--s-");
		Assert.True(cam.transform.localPosition == Vector3.zero);
		n[1].transform.localRotation = Quaternion.Euler(0, 90, 0);
		int done = 0;
		route.NextStep(() => done++);
		Scene.Frames(2, 0.25f);
		Assert.True(cam.transform.localPosition == new Vector3(5, 0, 0));
		Assert.True(cam.transform.localRotation == Quaternion.Euler(0, 45, 0));
		Scene.Frames(20, 0.25f);
		Assert.Equal(1, done);
		Assert.Same(n[2], route.recentCameraTrackNode);
		Assert.True(cam.transform.localPosition == new Vector3(20, 0, 0));
	}

	[Fact]
	public void NextBossPointStepsOverPlainStopsAndRunsItsCallbackOnceAtTheBoss()
	{
		CameraTrackNode[] n = Route("-sbs");
		int found = 0;
		route.NextBossPoint(() => found++);
		Scene.Frames(30, 0.25f);
		Assert.Equal(1, found);
		Assert.True(cam.transform.localPosition == n[2].transform.localPosition);
		route.toSimulate = true;
		Scene.Frames(1);
		Assert.Same(n[0], route.recentCameraTrackNode);
		Assert.True(cam.transform.localPosition == Vector3.zero);
	}

	[Fact]
	public void AMissingNextNodeHoldsTheCamera()
	{
		CameraTrackNode[] n = Route("--");
		bool done = false;
		route.NextStep(() => done = true);
		Scene.Frames(6, 0.25f);
		cam.transform.localPosition = Vector3.zero;
		Scene.Frames(1, 0.25f);
		Assert.False(done);
		Assert.Same(n[1], route.recentCameraTrackNode);
		Assert.True(cam.transform.localPosition == n[1].transform.localPosition);
	}

	[Fact]
	public void NextStepFlagSpawnsTheTestEnemyAtTheSpawnPointElseTheNode()
	{
		CameraTrackNode[] n = Route("-ss");
		n[1].enemySpawnPoint = Scene.Make("Spawn", n[1].gameObject).transform;
		n[1].enemySpawnPoint.localPosition = new Vector3(0, 0, 5);
		route.nextStep = true;
		Scene.Frames(5, 0.25f);
		Transform enemy = n[1].enemySpawnPoint.GetChild(0);
		Assert.Equal("FallenShaman_F(Clone)", enemy.name);
		Assert.True(enemy.localPosition == Vector3.zero);
		Assert.Equal(new[] { "Idle" }, enemy.GetComponent<Animation>().playedClips);
		route.nextStep = true;
		Scene.Frames(5, 0.25f);
		Assert.True(enemy == null);
		Assert.Equal("FallenShaman_F(Clone)", n[2].transform.GetChild(0).name);
	}

	[Fact]
	public void NodeFlagsCopyPosesBetweenNodeAndCamera()
	{
		CameraTrackNode node = Scene.Add<CameraTrackNode>("Node");
		cam.transform.localPosition = new Vector3(1, 2, 3);
		node.applyFromMainCamera = true;
		Scene.Frames(1);
		Assert.True(node.transform.localPosition == new Vector3(1, 2, 3));
		node.transform.localPosition = new Vector3(7, 0, 0);
		node.applyToMainCamera = true;
		Scene.Frames(1);
		Assert.True(cam.transform.localPosition == new Vector3(7, 0, 0));
		cam.transform.localPosition = Vector3.zero;
		Scene.Frames(1);
		Assert.True(cam.transform.localPosition == Vector3.zero);
		node.realTimeUpdateToMainCamera = true;
		Scene.Frames(1);
		cam.transform.localPosition = Vector3.zero;
		Scene.Frames(1);
		Assert.True(cam.transform.localPosition == new Vector3(7, 0, 0));
	}
}
