// One short test for each job of shared/JOBS.md, run on the stand-in engine as the example runs them.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Jobs
{
	public Jobs ()
	{
		// Engine keeps its objects, keys and coroutines in static fields, and the controllers keep
		// maxSpeed in static fields that a test below sets to 0, so each test starts by clearing
		// both; the assembly attribute above runs the tests one at a time for the same reason.
		Engine.Reset ();
		player1Controller.maxSpeed = player2Controller.maxSpeed = 3;
	}

	public static GameObject New (string name, string tag = "Untagged")
	{
		// The tag defaults to Untagged, as on a bare GameObject, so only objects given "player"
		// count as the player for the controllers.
		return new GameObject (name) { tag = tag };
	}

	// Holds the key for one frame, then lets it go for one.
	public static void Press (KeyCode key)
	{
		Engine.keys.Add (key);
		Engine.Frame (0.1f);
		// Emptying the keys before the second frame makes Input read a key-up there, so a
		// following Press counts as a fresh key-down rather than a held key.
		Engine.keys.Clear ();
		Engine.Frame (0.1f);
	}

	public static T Lever<T> (GameObject player, GameObject alvo) where T : MonoBehaviour
	{
		GameObject o = New ("lever");
		// The Animator goes on before the script, whose Awake runs inside AddComponent, so a
		// GetComponent<Animator> made in that Awake already finds it.
		o.AddComponent<Animator> ();
		T lever = o.AddComponent<T> ();
		// Reflection sets the public alvo field because T is only known as a MonoBehaviour; for a
		// T without that field GetField returns null and this call throws.
		typeof (T).GetField ("alvo").SetValue (lever, alvo);
		// Touch sends OnTriggerEnter2D and OnCollisionEnter2D with the player, adding a Collider2D
		// to it if it has none, so the lever has its contact before any key is pressed.
		Engine.Touch (o, player, true);
		return lever;
	}

	[Fact]
	public void ParticleSortLayerScript_draws_on_Particles ()
	{
		GameObject o = New ("sparks");
		o.AddComponent<ParticleSystem> ();
		Renderer r = o.AddComponent<Renderer> ();
		o.AddComponent<ParticleSortLayerScript> ();
		// One 0.1 s frame is enough, because Engine.Frame calls Start and then Update on each
		// script the first time it meets it.
		Engine.Frame (0.1f);
		Assert.Equal ("Particles", r.sortingLayerName);
	}

	[Fact]
	public void RepeatTile_scales_with_parent_and_scrolls ()
	{
		GameObject parent = New ("parent");
		parent.transform.localScale = new Vector3 (2, 1, 1);
		parent.transform.localPosition = new Vector3 (0, 3, 0);
		GameObject tile = New ("tile");
		tile.transform.parent = parent.transform;
		Renderer r = tile.AddComponent<Renderer> ();
		tile.AddComponent<RepeatTile> ().tempSpeed = 0.5f;
		Engine.Frame (0.1f);
		Assert.Equal (40, tile.transform.localScale.x);
		Assert.Equal (1.5f, r.material.GetTextureOffset ("_MainTex").y);
	}

	[Fact]
	public void Test_platform_loops_out_and_back ()
	{
		Test t = New ("platform").AddComponent<Test> ();
		t.loopDuration = 2;
		t.distance = new Vector3 (1, 0, 0);
		// Each Run (1) is ten 0.1 s frames; the third check equals the first, one loopDuration of
		// 2 s later, and positions are compared to two decimals.
		Engine.Run (1);
		Assert.Equal (1.3, t.transform.position.x, 2);
		Engine.Run (1);
		Assert.Equal (0, t.transform.position.x, 2);
		Engine.Run (1);
		Assert.Equal (1.3, t.transform.position.x, 2);
	}

	[Fact]
	public void alavanca1_glides_its_target_once ()
	{
		GameObject door = New ("door");
		alavanca1 lever = Lever<alavanca1> (New ("hero", "player"), door);
		lever.deslocamemto = new Vector3 (0, 2, 0);
		// Press spends 0.2 s, and the Run (2) after it adds twenty frames to let the glide finish.
		Press (KeyCode.E);
		Engine.Run (2);
		Assert.Equal (2.6, door.transform.position.y, 2);
		Assert.True (lever.anim.GetBool ("ligado"));
		Assert.False (lever.anim.GetBool ("desligado"));
	}

	[Fact]
	public void alavanca2_glides_out_and_back ()
	{
		GameObject door = New ("door");
		alavanca2 lever = Lever<alavanca2> (New ("hero", "player"), door);
		lever.deslocamemto = new Vector3 (1, 0, 0);
		Press (KeyCode.E);
		Engine.Run (2);
		Assert.Equal (1.3, door.transform.position.x, 2);
		Press (KeyCode.E);
		Engine.Run (2);
		Assert.Equal (0, door.transform.position.x, 2);
		Assert.True (lever.anim.GetBool ("desligado"));
	}

	[Fact]
	public void alavanca3_glides_two_targets ()
	{
		GameObject a = New ("a"), b = New ("b"), lever = New ("lever");
		// Built by hand rather than through Lever, since this script has alvo1 and alvo2 instead
		// of alvo; here the Animator is added after the script.
		alavanca3 l = lever.AddComponent<alavanca3> ();
		lever.AddComponent<Animator> ();
		l.alvo1 = a;
		l.alvo2 = b;
		l.deslocamemto1 = new Vector3 (1, 0, 0);
		l.deslocamemto2 = new Vector3 (0, -1, 0);
		Engine.Touch (lever, New ("hero", "player"), true);
		Press (KeyCode.E);
		Engine.Run (2);
		Assert.Equal (1.3, a.transform.position.x, 2);
		Assert.Equal (-1.3, b.transform.position.y, 2);
		Assert.True (l.anim.GetBool ("ligado"));
	}

	[Fact]
	public void ativatabC_hands_over_to_player2_for_8_seconds_then_ends ()
	{
		GameObject p1 = New ("player1", "player"), p2 = New ("player2", "inativo"), tablet = New ("tablet");
		tablet.AddComponent<ativatabC> ();
		Engine.Touch (tablet, p1, true);
		// Run (7.9f) is 79 frames and Touch runs none, so this check lands just short of 8 s of
		// game time and the following 0.2 s passes that mark.
		Engine.Run (7.9f);
		Assert.Equal ("player", p2.tag);
		Assert.Equal ("inativo", p1.tag);
		Assert.Equal (0, player2Controller.maxSpeed);
		Engine.Run (0.2f);
		Assert.Equal (3, player2Controller.maxSpeed);
		Assert.Equal ("player", p1.tag);
		Assert.Equal ("inativo", p2.tag);
		// loadedLevelName only changes at the end of the frame in which LoadLevel was called.
		Engine.Run (2);
		Assert.Equal ("cenafinal", Application.loadedLevelName);
	}

	[Fact]
	public void geraFantasmaC_spawns_the_ghost_and_freezes_player1_for_8_seconds ()
	{
		GameObject spawner = New ("spawner"), hero = New ("hero", "player");
		hero.AddComponent<player1Controller> ();
		spawner.transform.position = new Vector3 (5, 1, 0);
		spawner.AddComponent<geraFantasmaC> ().fantasma = New ("ghost");
		Engine.Touch (spawner, hero, true);
		// The axis is 1 from the start, so the hero staying at x 0 through 7.9 s shows
		// player1Controller.maxSpeed held at 0 for that time.
		Engine.axis = 1;
		Engine.Run (7.9f);
		Assert.Equal (5, GameObject.Find ("ghost(Clone)").transform.position.x);
		Assert.Equal (0, hero.transform.position.x, 2);
		Engine.Run (0.2f);
		Assert.Equal (3, player1Controller.maxSpeed);
		// GameObject.Find gives null both for a destroyed object and for an inactive one.
		Assert.Null (GameObject.Find ("spawner"));
	}

	[Fact]
	public void playerControllers_walk_the_player_at_maxSpeed ()
	{
		GameObject p1 = New ("player1", "player"), p2 = New ("player2", "inativo");
		p1.AddComponent<player1Controller> ();
		p2.AddComponent<player2Controller> ();
		Engine.axis = -1;
		// With axis -1 and maxSpeed 3, each 0.1 s frame moves the object tagged player by -0.3, so
		// ten frames give -3, while the object tagged inativo stays put.
		Engine.Run (1);
		Assert.Equal (0, p2.transform.position.x);
		p1.tag = "inativo";
		p2.tag = "player";
		Engine.Run (1);
		// p1 stays at the -3 it reached in the first second, and p2 covers the same -3 in the
		// second.
		Assert.Equal (-3, p1.transform.position.x, 2);
		Assert.Equal (-3, p2.transform.position.x, 2);
		// maxSpeed is static, so zeroing it stops every player2Controller at once.
		player2Controller.maxSpeed = 0;
		Engine.Run (1);
		Assert.Equal (-3, p2.transform.position.x, 2);
	}

	[Fact]
	public void movimentoPlayer_moves_only_the_player ()
	{
		GameObject hero = New ("hero", "player"), other = New ("other");
		hero.AddComponent<movimentoPlayer> ().velocidade = 0.5f;
		other.AddComponent<movimentoPlayer> ().velocidade = 0.5f;
		Engine.axis = 1;
		Engine.Run (1);
		Assert.Equal (5, hero.transform.position.x, 2);
		// other keeps the default Untagged tag, so it must not move.
		Assert.Equal (0, other.transform.position.x);
	}

	[Fact]
	public void Pause_toggles_on_Escape ()
	{
		GameObject canvas = New ("canvas");
		New ("game").AddComponent<Pause> ().canvas = canvas;
		// The first frame runs Pause's Start, and the next check expects the canvas hidden by
		// then.
		Engine.Frame (0.1f);
		Assert.False (canvas.activeSelf);
		Press (KeyCode.Escape);
		Assert.True (canvas.activeSelf);
		// A timeScale of 0 makes every later Engine.Frame give a deltaTime of 0.
		Assert.Equal (0, Time.timeScale);
		Press (KeyCode.Escape);
		Assert.False (canvas.activeSelf);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void alavanca_flips_itself_and_its_target ()
	{
		GameObject door = New ("door");
		Animator target = door.AddComponent<Animator> ();
		alavanca lever = Lever<alavanca> (New ("hero", "player"), door);
		Press (KeyCode.E);
		Assert.True (lever.anim.GetBool ("ligado") && target.GetBool ("ligado"));
		Press (KeyCode.E);
		Assert.True (lever.anim.GetBool ("desligado") && target.GetBool ("desligado"));
		Assert.False (target.GetBool ("ligado"));
	}

	[Fact]
	public void alavancasimples_switches_on_once ()
	{
		GameObject door = New ("door");
		Animator target = door.AddComponent<Animator> ();
		alavancasimples lever = Lever<alavancasimples> (New ("hero", "player"), door);
		Press (KeyCode.E);
		Press (KeyCode.E);
		Assert.True (lever.anim.GetBool ("ligado") && target.GetBool ("ligado"));
	}

	[Fact]
	public void ativaTabJava_shows_a_tab_each_frame_once_touched ()
	{
		GameObject wall = New ("wall");
		wall.transform.position = new Vector3 (2, 0, 0);
		GameObject tab = New ("tab");
		wall.AddComponent<ativaTabJava> ().tab = tab;
		// Before the touch a frame makes no clone; after it each frame adds one more, so two
		// frames give two clones at the wall's x of 2.
		Engine.Frame (0.1f);
		Assert.Null (GameObject.Find ("tab(Clone)"));
		Engine.Touch (wall, New ("hero", "player"), true);
		Engine.Frame (0.1f);
		Assert.Equal (2, GameObject.Find ("tab(Clone)").transform.position.x);
		Engine.Frame (0.1f);
		Assert.Equal (2, Engine.objects.FindAll (o => o.name == "tab(Clone)").Count);
	}

	[Fact]
	public void caindoAnimacao_falls_then_loads_cena3 ()
	{
		GameObject o = New ("hero");
		o.AddComponent<caindoAnimacao> ();
		// One second is ten frames; y must be -15 by then, and the load must come within 6.1 s in
		// all.
		Engine.Run (1);
		Assert.Equal (-15, o.transform.position.y, 2);
		Engine.Run (5.1f);
		Assert.Equal ("cena3", Application.loadedLevelName);
	}

	[Fact]
	public void cameraAcompanha_follows_the_player_after_a_switch ()
	{
		New ("player1", "player").transform.position = new Vector3 (1, 1, 0);
		New ("player2", "inativo").transform.position = new Vector3 (10, 4, 0);
		New ("game").AddComponent<trocaPlayer> ();
		GameObject camera = New ("camera");
		camera.AddComponent<cameraAcompanha> ();
		// Two seconds with player1 as the player let the camera settle on its x of 1; after Tab,
		// two more let it reach player2 at (10, 4), with z compared exactly at -30.
		Engine.Run (2);
		Assert.Equal (1, camera.transform.position.x, 2);
		Press (KeyCode.Tab);
		Engine.Run (2);
		Assert.Equal (10, camera.transform.position.x, 2);
		Assert.Equal (4, camera.transform.position.y, 2);
		Assert.Equal (-30, camera.transform.position.z);
	}

	[Fact]
	public void carregaCena_loads_Cena_teste_after_4_seconds ()
	{
		New ("loader").AddComponent<carregaCena> ();
		// 3.9 s and then 0.2 s more bracket the 4 s mark, and loadedLevelName stays null until the
		// end of the frame that calls LoadLevel.
		Engine.Run (3.9f);
		Assert.Null (Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Equal ("Cena_teste", Application.loadedLevelName);
	}

	[Fact]
	public void musica_survives_a_level_load ()
	{
		New ("music").AddComponent<musica> ();
		New ("loader").AddComponent<carregaCena> ();
		Engine.Run (4.1f);
		Assert.NotNull (GameObject.Find ("music"));
		Assert.Null (GameObject.Find ("loader"));
	}

	[Fact]
	public void paredeQuebravel_breaks_on_E_when_touched ()
	{
		GameObject wall = New ("wall");
		wall.AddComponent<paredeQuebravel> ();
		// Pressing E before any contact must leave the wall in place.
		Press (KeyCode.E);
		Assert.NotNull (GameObject.Find ("wall"));
		Engine.Touch (wall, New ("hero", "player"), true);
		Press (KeyCode.E);
		Assert.Null (GameObject.Find ("wall"));
	}

	[Fact]
	public void personagemCena1_walks_left_for_4_seconds ()
	{
		GameObject o = New ("hero");
		o.AddComponent<personagemCena1> ();
		// Six seconds leave time beyond the 4 s walk, so the check shows the walk stops at x -4.
		Engine.Run (6);
		Assert.Equal (-4, o.transform.position.x, 2);
	}

	[Fact]
	public void player1_moves_the_player ()
	{
		GameObject hero = New ("hero", "player");
		hero.AddComponent<player1> ().velocidade = 0.5f;
		Engine.axis = -1;
		Engine.Run (1);
		Assert.Equal (-5, hero.transform.position.x, 2);
	}

	[Fact]
	public void start_lets_the_player_fall_into_cena2 ()
	{
		GameObject hero = New ("hero");
		Animator anim = hero.AddComponent<Animator> ();
		New ("title").AddComponent<start> ().player = hero;
		Engine.Run (4.5f);
		// Run (4.5f) ends at 4.5 s of frames, so this key-down frame ends at 4.6 s; after Run
		// (0.5f) the second key-down frame ends at 5.3 s and must load cena2.
		Press (KeyCode.Space);
		Assert.Null (Application.loadedLevelName);
		Engine.Run (0.5f);
		Press (KeyCode.Space);
		Assert.True (anim.GetBool ("caindo"));
		Assert.Equal ("cena2", Application.loadedLevelName);
	}

	[Fact]
	public void testeMover_goes_to_dir_and_back ()
	{
		GameObject o = New ("block");
		o.AddComponent<testeMover> ().dir = new Vector3 (3, 0, 0);
		Engine.Run (3);
		// Compared to one decimal, with the block checked near its far end at 3 s and back home at
		// 6.2 s.
		Assert.Equal (3, o.transform.position.x, 1);
		Engine.Run (3.2f);
		Assert.Equal (0, o.transform.position.x, 1);
	}

	[Fact]
	public void trocaPlayer_switches_on_Tab ()
	{
		GameObject p1 = New ("player1", "player"), p2 = New ("player2", "inativo");
		New ("game").AddComponent<trocaPlayer> ();
		// Each Press is one Tab key-down, so two presses swap the tags and then swap them back.
		Press (KeyCode.Tab);
		Assert.Equal ("player", p2.tag);
		Assert.Equal ("inativo", p1.tag);
		Press (KeyCode.Tab);
		Assert.Equal ("player", p1.tag);
		Assert.Equal ("inativo", p2.tag);
	}
}
