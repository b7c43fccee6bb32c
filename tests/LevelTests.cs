using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	static double Achievement(string id) => PlayGamesPlatform.Instance.achievements.GetValueOrDefault(id);

	[Fact]
	public void L1_RocketSpeedFollowsItsVelocity()
	{
		var rocket = Scenes.Rocket(0, 0, 3, 4);
		Host.Frame(1 / 60f);
		Assert.Equal(5, rocket.speed, 3);
		Assert.Equal((30f, 100f, 0, false), (rocket.oxygen, rocket.fuel, rocket.rescued, rocket.fail));
	}

	[Fact]
	public void L2_BackgroundStretchesWithSpeedAndNineOfTwentyAreMirrored()
	{
		Scenes.Rocket(0, 0, 14, 0);
		var backgrounds = Enumerable.Range(0, 10000).Select(_ => Scenes.Background()).ToList();
		Host.Frame(1 / 60f);
		Assert.All(backgrounds, b => Assert.Equal((22f, 12f), (Math.Abs(b.transform.localScale.x), b.transform.localScale.y)));
		Assert.InRange(backgrounds.Count(b => b.transform.localScale.x < 0), 4300, 4700);
		Assert.Equal(new Vector3(1.65f, 1.65f, 0.65f), backgrounds[0].pause.transform.localScale);
	}

	[Fact]
	public void L3_CameraFollowsTheRocket()
	{
		Scenes.Rocket(3, 4, 0, 0);
		var camera = Scenes.Camera();
		Host.Frame(1 / 60f);
		Assert.Equal(new Vector3(3, 4, -10), camera.transform.position);
	}

	[Fact]
	public void L4_PlanetPullsTheRocketUnlessPausedAndSortsItsGlow()
	{
		var rocket = Scenes.Rocket(0, 0, 0, 0).rigidbody;
		var planet = Scenes.Planet("planet", 3, 4, 6);
		var hidden = Scenes.Planet("hidden", 100, 0, 1, false);
		Time.timeScale = 0;
		Host.Frame(1 / 60f);
		Assert.Equal(Vector3.zero, rocket.velocity);
		Time.timeScale = 1;
		Host.Frame(1 / 60f);
		Assert.Equal(0.6f, rocket.velocity.normalized.x, 3);
		Assert.Equal(0.8f, rocket.velocity.normalized.y, 3);
		Assert.Null(planet.glow.transform.parent);
		Assert.DoesNotContain(hidden.glow, Host.scene);
	}

	[Fact]
	public void L5_BlackHoleSwallowsTheRocketAndFailsItOnce()
	{
		var rocket = Scenes.Rocket(2, 0, 5, 0);
		Scenes.Planet("blackhole", 0, 0, 8);
		Run(1);
		Assert.True(rocket.rigidbody.velocity.magnitude < 0.05f);
		Assert.True(rocket.rigidbody.angularVelocity.z > 2);
		Assert.True(rocket.transform.position.x < 1.5f);
		Assert.Equal(5 / 6f, rocket.transform.localScale.x, 2);
		Assert.False(rocket.fail);
		Run(2);
		Assert.True(rocket.fail);
		Assert.Equal(1, Printed("ACHIEVEMENT_ID_BLACKHOLE"));
	}

	[Fact]
	public void L6_CosmonautOrbitsBlinksBreathesAndIsRescued()
	{
		var rocket = Scenes.Rocket(0, 0, 0, 0);
		var father = new GameObject("father");
		father.transform.position = new Vector3(100, 0, 0);
		var lost = Scenes.Cosmonaut(father, 103, 0);
		var found = Scenes.Cosmonaut(null, 0.5f, 0);
		Run(0.7f);
		Assert.Equal(1, rocket.rescued);
		Assert.Equal(1, Achievement("ACHIEVEMENT_ID_RESCUE"));
		Assert.DoesNotContain(found.gameObject, Host.scene);
		Assert.False(lost.light.activeSelf);
		Run(0.3f);
		Assert.True(lost.light.activeSelf);
		Assert.Equal(29, lost.oxygen, 1);
		Assert.Equal(3, Vector3.Distance(lost.transform.position, father.transform.position), 3);
		Assert.True(lost.transform.position.y < -0.3f);
		Run(23.9f);
		Assert.Contains(lost.gameObject, Host.scene);
		Run(0.2f);
		Assert.DoesNotContain(lost.gameObject, Host.scene);
		Assert.DoesNotContain(lost.light, Host.scene);
	}

	[Fact]
	public void L7_FuelRefillsTheRocketOnly()
	{
		var rocket = Scenes.Rocket(0, 0, 0, 0);
		rocket.fuel = 40;
		var can = Scenes.Fuel(0.5f, 0);
		var other = Scenes.Fuel(50, 0);
		Scenes.Body("junk", 50.5f, 0);
		Host.Frame(1 / 60f);
		Assert.Equal(100, rocket.fuel);
		Assert.Equal(1, Achievement("ACHIEVEMENT_ID_FUEL"));
		Assert.DoesNotContain(can, Host.scene);
		Assert.Contains(other, Host.scene);
	}

	[Fact]
	public void L8_AsteroidLaunchesLateAndExplodesOnACollision()
	{
		var rocks = Enumerable.Range(0, 100).Select(i => Scenes.Asteroid(i * 10, 0, 2, 3, 1)).ToList();
		var rock = rocks[0];
		Host.Frame(1 / 60f);
		Assert.Equal(4, rocks.Select(r => r.gameObject.GetComponent<MeshFilter>().sharedMesh.name).Distinct().Count());
		var facing = rock.transform.rotation * Vector3.forward;
		Run(0.9f);
		Assert.Equal(Vector3.zero, rock.rigidbody.velocity);
		Assert.Equal(facing, rock.transform.rotation * Vector3.forward);
		Run(0.2f);
		Assert.Equal(new Vector3(2, 3, 0), rock.rigidbody.velocity);
		Assert.NotEqual(facing, rock.transform.rotation * Vector3.forward);
		Scenes.Body("wall", rock.transform.position.x, rock.transform.position.y + 0.5f);
		Host.Frame(1 / 60f);
		Assert.DoesNotContain(rock.gameObject, Host.scene);
		var explosion = Host.scene.Single(o => o.name == "explosion(Clone)");
		Assert.Equal(rock.transform.position, explosion.transform.position);
	}

	[Fact]
	public void L9_BlinkTogglesEveryFifthOfASecondAndGoesAfterThree()
	{
		var sprite = Scenes.Blink(0, 0);
		Run(0.5f);
		Assert.False(sprite.GetComponent<SpriteRenderer>().enabled);
		Run(0.2f);
		Assert.True(sprite.GetComponent<SpriteRenderer>().enabled);
		Run(2.2f);
		Assert.Contains(sprite, Host.scene);
		Run(0.2f);
		Assert.DoesNotContain(sprite, Host.scene);
	}

	[Fact]
	public void L10_JunkTakesOneOfSevenMeshesAndASpin()
	{
		var pieces = Enumerable.Range(0, 200).Select(i => Scenes.Junk(i * 10, 0)).ToList();
		Host.Frame(1 / 60f);
		Assert.Equal(7, pieces.Select(p => p.gameObject.GetComponent<MeshFilter>().mesh.name).Distinct().Count());
		var spins = pieces.SelectMany(p => new[] { p.rigidbody.angularVelocity.x, p.rigidbody.angularVelocity.y, p.rigidbody.angularVelocity.z });
		Assert.Equal(new[] { -2f, -1f, 0f, 1f }, spins.Distinct().OrderBy(s => s));
	}
}
