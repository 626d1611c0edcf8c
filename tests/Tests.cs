using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so these run one at a time, each in a new scene.
public class Tests
{
	public Tests()
	{
		Application.LoadLevel("test");
		Time.timeScale = 1f;
		Engine.quit = false;
	}

	static AudioSource Source(GameObject gameObject, AudioClip clip)
	{
		return gameObject.components.OfType<AudioSource>().First(s => s.clip == clip);
	}

	[Fact]
	public void PickupScoresForThePlayerAndComesBackAfter15Seconds()
	{
		GameObject cube = new GameObject("Cube");
		cube.AddComponent<Collider>();
		cube.AddComponent<Renderer>();
		inventorySystem3 pickup = cube.AddComponent<inventorySystem3>();
		GameObject miniRex = new GameObject("miniRex") { tag = "Player" };
		Engine.Run(0.02f);
		int score = inventorySystem3.Score;
		pickup.OnTriggerEnter(new GameObject("rock").AddComponent<Collider>());
		Assert.Equal(score, inventorySystem3.Score);
		Assert.True(pickup.collider.enabled);
		pickup.OnTriggerEnter(miniRex.AddComponent<Collider>());
		Assert.Equal(score + 1, inventorySystem3.Score);
		Engine.Run(14.9f);
		Assert.False(pickup.collider.enabled || pickup.renderer.enabled);
		Engine.Run(0.1f);
		Assert.True(pickup.collider.enabled && pickup.renderer.enabled);
	}
}
