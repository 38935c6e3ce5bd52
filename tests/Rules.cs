// The rules the jobs rest on: who may pull a lever, one-shot levers, and what a pause stops.
using UnityEngine;
using Xunit;
using static Jobs;

public class Rules
{
	public Rules ()
	{
		Engine.Reset ();
	}

	[Fact]
	public void Levers_answer_only_the_player_touching_them ()
	{
		GameObject hero = New ("hero", "player"), stranger = New ("stranger");
		GameObject door = New ("door"), gate = New ("gate");
		gate.AddComponent<Animator> ();
		alavanca1 byTrigger = Lever<alavanca1> (hero, door);
		alavanca byCollision = Lever<alavanca> (hero, gate);
		byTrigger.deslocamemto = new Vector3 (1, 0, 0);
		// The hero touched both levers in Lever and leaves them here, then the stranger touches
		// them, so the E press comes while only a non-player is in contact and must move and
		// switch nothing.
		Engine.Touch (byTrigger.gameObject, hero, false);
		Engine.Touch (byCollision.gameObject, hero, false);
		Engine.Touch (byTrigger.gameObject, stranger, true);
		Engine.Touch (byCollision.gameObject, stranger, true);
		Press (KeyCode.E);
		Engine.Run (2);
		Assert.Equal (0, door.transform.position.x);
		Assert.False (byCollision.animAlvo.GetBool ("ligado"));
		Assert.False (byTrigger.anim.GetBool ("ligado"));
	}

	[Fact]
	public void A_one_shot_lever_pressed_twice_glides_once ()
	{
		GameObject door = New ("door");
		Lever<alavanca1> (New ("hero", "player"), door).deslocamemto = new Vector3 (1, 0, 0);
		Press (KeyCode.E);
		Engine.Run (2);
		// The second E press and two more seconds must leave the door where the first glide ended.
		Press (KeyCode.E);
		Engine.Run (2);
		Assert.Equal (1.3, door.transform.position.x, 2);
	}

	[Fact]
	public void Pause_stops_timers_and_glides_until_resumed ()
	{
		GameObject door = New ("door");
		Lever<alavanca1> (New ("hero", "player"), door).deslocamemto = new Vector3 (1, 0, 0);
		New ("loader").AddComponent<carregaCena> ();
		New ("game").AddComponent<Pause> ().canvas = New ("canvas");
		Press (KeyCode.E);
		// While paused, timeScale is 0, so each frame of the Run (5) has a deltaTime of 0 and
		// neither the glide nor carregaCena's 4 s timer may advance; after the second Escape, Run
		// (4) gives both time to end.
		Press (KeyCode.Escape);
		float x = door.transform.position.x;
		Engine.Run (5);
		Assert.Equal (x, door.transform.position.x);
		Assert.Null (Application.loadedLevelName);
		Press (KeyCode.Escape);
		Engine.Run (4);
		Assert.Equal (1.3, door.transform.position.x, 2);
		Assert.Equal ("Cena_teste", Application.loadedLevelName);
	}
}
