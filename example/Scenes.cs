// The scenes as the engine's editor would hold them: the game's first scene (the menu) and one
// small demo level, made of the objects that the level scripts sit on.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	// One object with an AudioSource and mainmenu, its inspector fields set; blank placeholder art.
	public static mainmenu Menu()
	{
		var obj = new GameObject("menu");
		obj.AddComponent<AudioSource>();
		var menu = obj.AddComponent<mainmenu>();
		menu.bgobj = new GameObject("bgobj");
		menu.skin = new GUISkin();
		foreach (var field in typeof(mainmenu).GetFields().Where(f => f.FieldType == typeof(Texture2D))) {
			field.SetValue(menu, new Texture2D { name = field.Name });
		}
		menu.click = new AudioClip { name = "click" };
		menu.levelscreated = new[] { false, true, true, false, false, false };
		menu.chapteropened = new bool[6];
		// Chapter 1 needs 30 stars of a chapter 0, open from the first start.
		menu.starlvl = new[] { 30, 0, 0, 0, 0, 0 };
		return menu;
	}

	public static GameObject Body(string name, float x, float y, float radius = 0.5f, bool trigger = false)
	{
		var obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, 0);
		var collider = obj.AddComponent<Collider>();
		collider.radius = radius;
		collider.isTrigger = trigger;
		return obj;
	}

	public static player Rocket(float x, float y, float vx, float vy)
	{
		var rocket = Body("rocket", x, y);
		rocket.tag = "rocket";
		rocket.AddComponent<Rigidbody>().velocity = new Vector3(vx, vy, 0);
		return rocket.AddComponent<player>();
	}

	// A planet's trigger is its field; its glow is a child.
	public static Planet Planet(string name, float x, float y, float field, bool visible = true)
	{
		var planet = Body(name, x, y, field, true);
		planet.AddComponent<MeshRenderer>().enabled = visible;
		var script = planet.AddComponent<Planet>();
		script.glow = Child("glow", planet);
		return script;
	}

	public static Cosmonaut Cosmonaut(GameObject father, float x, float y)
	{
		var cosmonaut = Body("cosmonaut", x, y, 0.5f, true).AddComponent<Cosmonaut>();
		cosmonaut.father = father;
		cosmonaut.light = Child("light", cosmonaut.gameObject);
		return cosmonaut;
	}

	public static GameObject Fuel(float x, float y)
	{
		var can = Body("fuel", x, y, 0.5f, true);
		can.AddComponent<fuel>();
		return can;
	}

	public static asteroid Asteroid(float x, float y, float forcex, float forcey, float go_timer)
	{
		var rock = Body("asteroid", x, y);
		rock.AddComponent<Rigidbody>();
		rock.AddComponent<MeshFilter>();
		var script = rock.AddComponent<asteroid>();
		script.mesh = Meshes("asteroid", 4);
		(script.forcex, script.forcey, script.go_timer) = (forcex, forcey, go_timer);
		script.explosion = new GameObject("explosion");
		script.explosion.transform.position = new Vector3(0, -100, 0);
		return script;
	}

	public static junk Junk(float x, float y)
	{
		var piece = Body("junk", x, y);
		piece.AddComponent<Rigidbody>();
		piece.AddComponent<MeshFilter>();
		var script = piece.AddComponent<junk>();
		script.junks = Meshes("junk", 7);
		return script;
	}

	public static GameObject Blink(float x, float y)
	{
		var sprite = Body("blink", x, y);
		sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<blink>();
		return sprite;
	}

	public static Background Background()
	{
		var background = new GameObject("background").AddComponent<Background>();
		background.transform.localScale = new Vector3(20, 12, 1);
		background.pause = new GameObject("pause");
		return background;
	}

	public static Controls Camera() => new GameObject("camera").AddComponent<Controls>();

	static GameObject Child(string name, GameObject parent)
	{
		var child = new GameObject(name);
		child.transform.position = parent.transform.position;
		child.transform.parent = parent.transform;
		return child;
	}

	static Mesh[] Meshes(string name, int count) => Enumerable.Range(0, count).Select(i => new Mesh { name = name + i }).ToArray();

	// Along the rocket's way, bent by the planet: a fuel can, a planet with a cosmonaut, an
	// asteroid, junk and a blinking sprite, and a black hole at the end.
	public static (player rocket, Background background, Controls camera) Level()
	{
		var rocket = Rocket(0, 0, 4, 0);
		rocket.fuel = 40;
		var background = Background();
		var camera = Camera();
		Fuel(8, 0);
		var planet = Planet("planet", 20, 5, 6);
		Cosmonaut(planet.gameObject, 24.6f, 4.8f);
		Asteroid(41, 3.9f, 0, 5, 9);
		Junk(48, 24);
		Blink(52, 26);
		Planet("blackhole", 60.5f, 28, 8);
		return (rocket, background, camera);
	}
}
