/*
 * Drives single gameplay scripts on hand-built objects and checks their timing, spawning and
 * motion against the engine's frame clock. Bodies get a sphere collider, plus a Rigidbody when
 * asked, so that contacts can reach them. Prefabs come from Engine.Prefab, and their copies are
 * counted by their "(Clone)" names. Run lengths are picked to land just before and just after each
 * script's deadline.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests : Play
{
	/// <summary>
	/// A quarter turn about y, with sin 45° and cos 45° as components, which points the local
	/// forward (+z) along +x.
	/// </summary>
	static readonly Quaternion FacingX = new Quaternion(0, 0.70710677f, 0, 0.70710677f);

	static GameObject Body(string name, float x, float y = 0, bool rigid = false)
	{
		GameObject body = new GameObject(name);
		body.transform.position = new Vector3(x, y, 0);
		body.AddComponent<SphereCollider>();
		if (rigid) body.AddComponent<Rigidbody>();
		return body;
	}

	/// <summary>
	/// Vectors count as equal when their squared distance is under 0.0004, which means within 0.02
	/// units.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual)
	{
		Vector3 d = expected - actual;
		Assert.True(d.x * d.x + d.y * d.y + d.z * d.z < 0.0004f, expected + " != " + actual);
	}

	[Fact]
	public void AudiolooptimesPlaysOnceForEachLoop()
	{
		Audiolooptimes looper = new GameObject("Loop").AddComponent<Audiolooptimes>();
		looper.Audio = looper.gameObject.AddComponent<AudioSource>();
		// Exactly two plays are expected across the two seconds, with loop called between the two
		// runs.
		Engine.Run(1);
		looper.loop();
		Engine.Run(1);
		Assert.Equal(new[] { "play Loop", "play Loop" }, Engine.Shown);
	}

	[Fact]
	public void DestroyobjectsTimeRemovesTheObjectAfterItsTime()
	{
		new GameObject("Smoke").AddComponent<DESTROYobjectsTime>().tempopradestruir = 1;
		// The 0.95 s and 1.05 s marks bracket the 1-second lifetime.
		Engine.Run(0.95f);
		Assert.Equal(1, Count("Smoke"));
		Engine.Run(0.1f);
		Assert.Equal(0, Count("Smoke"));
	}

	[Fact]
	public void IgnoredLayerPairsPassThroughAndTheOthersCollide()
	{
		new GameObject("Ignore").AddComponent<Ignore>();
		Engine.Frame();
		// Each row is a blast layer and a target layer. Each blast sits 10 units from the next, so
		// it can only touch the target placed half a unit above it.
		int[,] pairs = { { 8, 10 }, { 9, 11 }, { 10, 10 }, { 10, 11 }, { 11, 11 }, { 10, 15 }, { 11, 15 }, { 13, 9 }, { 13, 10 }, { 13, 11 }, { 13, 13 }, { 8, 9 }, { 8, 11 } };
		GameObject hit = Engine.Prefab("Hit");
		KiblastEnemi[] blasts = new KiblastEnemi[pairs.GetLength(0)];
		for (int i = 0; i < blasts.Length; i++)
		{
			blasts[i] = Body("Blast", i * 10).AddComponent<KiblastEnemi>();
			blasts[i].hit = hit;
			blasts[i].gameObject.layer = pairs[i, 0];
			Body("Target", i * 10, 0.5f, true).layer = pairs[i, 1];
		}
		Engine.Run(0.1f);
		// A destroyed blast converts to false through Unity's Object truth test. The first eleven
		// pairs must pass through and survive, and the last two must collide; the space only
		// groups the digits.
		Assert.Equal("11111111111 00", string.Join("", blasts.Select(b => b ? 1 : 0)).Insert(11, " "));
	}

	[Fact]
	public void InstatiatSpcialSpawnsOneCopyWhereItStands()
	{
		GameObject spawner = new GameObject("Spawner");
		spawner.transform.position = new Vector3(1, 2, 3);
		spawner.transform.rotation = FacingX;
		// The spawner is placed at (1,2,3) facing +x, and exactly one copy must share both its
		// position and its rotation after half a second.
		spawner.AddComponent<InstatiatSpcial>().Sp = Engine.Prefab("Special");
		Engine.Run(0.5f);
		Transform copy = GameObject.Find("Special(Clone)").transform;
		Assert.Equal(1, Count("Special(Clone)"));
		Assert.Equal((new Vector3(1, 2, 3), FacingX), (copy.position, copy.rotation));
	}

	[Fact]
	public void InvisibilidadeHidesWhileAStepEffectExists()
	{
		Renderer renderer = new GameObject("Ninja").AddComponent<Renderer>();
		renderer.gameObject.AddComponent<Invisibilidade>();
		Engine.Frame();
		Assert.True(renderer.enabled);
		// Creating an object with this name is enough for the renderer to be hidden on the next
		// frame, and destroying it brings the renderer back within 0.1 s.
		GameObject step = new GameObject("FlashStep(Clone)");
		Engine.Frame();
		Assert.False(renderer.enabled);
		Object.Destroy(step);
		Engine.Run(0.1f);
		Assert.True(renderer.enabled);
	}

	[Fact]
	public void ItemSoundPlaysOnlyForThePlayer()
	{
		GameObject sound = Engine.Prefab("ItemSound");
		// Both items share one sound prefab. The first is touched by a Player-tagged body and the
		// second by an untagged rock, so the only copy must appear at the first item's position,
		// (0,0,0).
		Body("Item", 0).AddComponent<ItemSound>().ObjSound = sound;
		Body("Item", 5).AddComponent<ItemSound>().ObjSound = sound;
		Body("Player", 0.5f, 0, true).tag = "Player";
		Body("Rock", 5.5f, 0, true);
		Engine.Frame();
		Assert.Equal(1, Count("ItemSound(Clone)"));
		Assert.Equal(new Vector3(0, 0, 0), GameObject.Find("ItemSound(Clone)").transform.position);
	}

	[Fact]
	public void KiblastEnemiLeavesItsHitWhereItStruck()
	{
		KiblastEnemi blast = Body("Blast", 0, 0, true).AddComponent<KiblastEnemi>();
		blast.hit = Engine.Prefab("Hit");
		// The blast moves at 6 units a second toward an enemy at x = 3. Its hit copy is expected
		// near x = 2, and the blast itself must be gone.
		blast.rigidbody.velocity = new Vector3(6, 0, 0);
		Body("Enemy", 3);
		Engine.Run(0.5f);
		Assert.Equal(1, Count("Hit(Clone)"));
		Assert.False(blast);
		Near(new Vector3(2, 0, 0), GameObject.Find("Hit(Clone)").transform.position);
	}

	[Fact]
	public void ParentiadorSemYFollowsInXAndZAndCopiesFlaggedRotation()
	{
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.transform.position = new Vector3(1, 2, 3);
		player.transform.rotation = FacingX;
		ParentiadorSemY follower = new GameObject("Shadow").AddComponent<ParentiadorSemY>();
		follower.transform.position = new Vector3(0, 5, 0);
		follower.rot11 = true;
		Engine.Frame();
		// The follower takes the player's x and z but keeps its own y of 5. Because rot11 is set,
		// it also takes only the y part of the player's rotation, with w left at 1.
		Assert.Equal(new Vector3(1, 5, 3), follower.transform.position);
		Assert.Equal(new Quaternion(0, FacingX.y, 0, 1), follower.transform.rotation);
	}

	/// <summary>
	/// Both scroll scripts expose fields with the same names, so dynamic sets them all in one
	/// place: a limit of 2, a 0.2 s interval and a speed of 3. The prefabs get a Rigidbody so their
	/// velocity can be read, and two targets are placed at x = 0 and x = 4.
	/// </summary>
	static T Scrolls<T>() where T : MonoBehaviour, new()
	{
		GameObject caster = new GameObject("Caster");
		caster.transform.rotation = FacingX;
		T scrolls = caster.AddComponent<T>();
		dynamic fields = scrolls;
		fields.limit = 2;
		fields.tim = 0.2f;
		fields.spd = 3f;
		fields.smoke = Engine.Prefab("Smoke");
		fields.PergaminhoObj = Engine.Prefab("Scroll");
		fields.PergaminhoObj.AddComponent<Rigidbody>();
		fields.bomb = Engine.Prefab("Bomb");
		fields.bomb.AddComponent<Rigidbody>();
		fields.Target = new[] { Body("Target", 0).transform, Body("Target", 4).transform };
		return scrolls;
	}

	[Fact]
	public void PergaminhoBombSendsSmokeAndScrollsThenBombsAlongItsForward()
	{
		Scrolls<PergaminhoBomb>();
		// Timeline: at 0.25 s there is one smoke and no scroll; at 0.75 s there are two of each
		// and no bomb; at 1.05 s there are two bombs, each moving at speed 3 along the caster's
		// forward, +x.
		Engine.Run(0.25f);
		Assert.Equal(new[] { 1, 0 }, new[] { Count("Smoke(Clone)"), Count("Scroll(Clone)") });
		Engine.Run(0.5f);
		Assert.Equal(new[] { 2, 2, 0 }, new[] { Count("Smoke(Clone)"), Count("Scroll(Clone)"), Count("Bomb(Clone)") });
		Engine.Run(0.3f);
		Assert.All(Engine.Objects.Where(g => g.name == "Bomb(Clone)"), b => Near(new Vector3(3, 0, 0), b.rigidbody.velocity));
		Assert.Equal(2, Count("Bomb(Clone)"));
	}

	[Fact]
	public void PergaminhoBomb1SendsEachScrollFlyingAtOnce()
	{
		Scrolls<PergaminhoBomb1>();
		// Unlike PergaminhoBomb, a scroll here is already flying at 3 along +x by 0.35 s, while
		// only one smoke exists.
		Engine.Run(0.35f);
		Near(new Vector3(3, 0, 0), GameObject.Find("Scroll(Clone)").rigidbody.velocity);
		Assert.Equal(1, Count("Smoke(Clone)"));
	}

	[Fact]
	public void ProjetilVelocityFliesAlongItsForward()
	{
		GameObject shot = new GameObject("Shot");
		shot.transform.rotation = FacingX;
		shot.AddComponent<Rigidbody>();
		shot.AddComponent<ProjetilVelocity>().spd = 6;
		// At speed 6 for 60 frames of 1/60 s each, the shot should end near (6,0,0).
		Engine.Run(1);
		Near(new Vector3(6, 0, 0), shot.transform.position);
	}

	[Fact]
	public void RandomRotSpawnZeroesXAndYAndDrawsTheFlaggedOnes()
	{
		RandomRotSpawn spawn = new GameObject("Rock").AddComponent<RandomRotSpawn>();
		spawn.transform.rotation = new Quaternion(0.5f, 0.5f, 0.5f, 0.5f);
		spawn.by = true;
		Engine.Frame();
		Quaternion r = spawn.transform.rotation;
		// Starting from (0.5,0.5,0.5,0.5), x must become 0 while z and w keep 0.5. Because the by
		// flag is set, y must change from 0.5.
		Assert.Equal((0f, 0.5f, 0.5f), (r.x, r.z, r.w));
		Assert.NotEqual(0.5f, r.y);
	}

	[Fact]
	public void SusahandSlashesWhereTheTargetIsWhenItsTimeIsUp()
	{
		Susahand hand = new GameObject("Hand").AddComponent<Susahand>();
		hand.target = new GameObject("Enemy");
		hand.Slashobj = Engine.Prefab("Slash");
		hand.tim = 1;
		Engine.Run(0.5f);
		// The target moves halfway through the 1-second wait, and the slash must appear at its new
		// spot, so the position is read only when the time runs out.
		hand.target.transform.position = new Vector3(4, 0, 0);
		Assert.Equal(0, Count("Slash(Clone)"));
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(4, 0, 0), GameObject.Find("Slash(Clone)").transform.position);
	}

	[Fact]
	public void ThunderDashStrikesOnlyEnemiesWithZerosLightning()
	{
		Zero zero = new GameObject("Zero") { tag = "Player" }.AddComponent<Zero>();
		zero.LightningCoAtk = new GameObject("Lightning") { active = false };
		ThunderDash dash = Body("Dash", 0, 0, true).AddComponent<ThunderDash>();
		dash.rigidbody.velocity = new Vector3(6, 0, 0);
		dash.collisioneffect = Engine.Prefab("Spark");
		dash.target = Body("Enemy", 5);
		dash.target.tag = "Enemy";
		dash.destroy = true;
		// The dash moves at 6 a second. It passes the untagged rock at x = 2 without a spark or
		// lightning, reaches the Enemy at x = 5 before 0.9 s with one spark and Zero's lightning
		// on, and with destroy set the target is gone a second later.
		Body("Rock", 2);
		Engine.Run(0.5f);
		Assert.Equal(0, Count("Spark(Clone)"));
		Assert.False(zero.LightningCoAtk.active);
		Engine.Run(0.4f);
		Assert.Equal(1, Count("Spark(Clone)"));
		Assert.True(zero.LightningCoAtk.active && dash.target);
		Engine.Run(1);
		Assert.False(dash.target);
	}

	[Fact]
	public void KvSlidesPlaysPausesThenSlidesOneMoreSecond()
	{
		kv box = new GameObject("Box").AddComponent<kv>();
		box.MoveWeaponBox = box.gameObject;
		box.audio1 = box.gameObject.AddComponent<AudioSource>();
		box.speed = 1;
		box.limitposMin = 0.5f;
		box.showweapon = true;
		// With speed 1 and limitposMin 0.5, the box has played its sound once and stopped by 0.6
		// s. It then holds still through 1.45 s, ends one unit further on by 2.65 s, and moves no
		// more by 3.65 s.
		Engine.Run(0.6f);
		Assert.Equal(new[] { "play Box" }, Engine.Shown);
		float stopped = box.transform.position.x;
		Engine.Run(0.85f);
		Assert.Equal(stopped, box.transform.position.x);
		Engine.Run(1.2f);
		Assert.Equal(stopped + 1, box.transform.position.x, 2);
		Engine.Run(1);
		Assert.Equal(stopped + 1, box.transform.position.x, 2);
	}

	[Fact]
	public void RockcrushappearShowsTheShurikenAfterItsTime()
	{
		rockcrushappear rock = new GameObject("Rock").AddComponent<rockcrushappear>();
		rock.Shuriken = new GameObject("Shuriken");
		rock.tim = 1;
		// The shuriken is hidden on the first frame and shown once tim, here 1 second, has passed.
		Engine.Frame();
		Assert.False(rock.Shuriken.active);
		Engine.Run(1);
		Assert.True(rock.Shuriken.active);
	}
}
