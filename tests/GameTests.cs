// In-game controls: map start, speed, camera, objectives, tutorial, back key, exit dialog,
// settings and the banner (jobs J05, J06, J08-J13, J35-J37, J40).
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>Main menu to campaign map 1 (free version: the info screen 505 first).</summary>
	public static string StartMap1()
	{
		Play.NewInstall();
		return Play.Do("click Button-Campaign", "click Button-Exit", "click Button-Accept", "click Button-Accept");
	}

	/// <summary>Map 1 running at speed 1: its opening tutorial page is closed.</summary>
	static void StartMap1Running()
	{
		StartMap1();
		Play.Do("click Button-Exit");
	}

	static Vector3 Camera()
	{
		return GameHost.FindActive("CameraMain").transform.position;
	}

	[Fact]
	public void J08_ArrowsAndWheelMoveAndZoomTheCameraWithinLimits()
	{
		// paused, so no tutorial page opens over the map
		StartMap1Running();
		Play.Do("click Button-GamePause");
		Vector3 start = Camera();
		Play.Do("key Right");
		Assert.True(Camera().x > start.x);
		Play.Do("scroll 1");
		Assert.Equal(start.y + 1, Camera().y, 3);
		Play.Do("scroll -1", "scroll -1");
		Assert.Equal(start.y - 1, Camera().y, 3);
		// map 1 spans x 0..14: the camera stops at its east edge and at the lowest height 7
		for (int i = 0; i < 30; i++)
		{
			Play.Do("key Right", "scroll -1");
		}
		Assert.Equal(14f, Camera().x, 3);
		Assert.Equal(7f, Camera().y, 3);
	}
}
