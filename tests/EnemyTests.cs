/*
 * Builds enemies and a player from bare GameObjects and fills their references with Wired or by
 * hand. It then drives them with Host.Run and with OnTriggerEnter messages that carry colliders
 * from Tagged. The checks cover the Navmash chase timeline and its two-hit death, the health bar
 * shown when an enemy's NavMeshAgent is off, gangster deaths by bullet, the switch from walking to
 * fighting when v_AIController health changes, and the player's reaction to a weapon hit. Results
 * are read from animator states and bools, agent speed and enabled flags, health fields and which
 * objects are active.
 */
using Invector;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class EnemyTests : SceneTest
{
    [Fact]
    public void EnemyChasesIsHitAndDies()
    {
        GameObject player = new GameObject("player");
        player.transform.position = new Vector3(0, 0, 20);
        GameObject enemy = new GameObject("enemy");
        NavMeshAgent agent = enemy.AddComponent<NavMeshAgent>();
        enemy.AddComponent<CapsuleCollider>();
        Rigidbody body = enemy.AddComponent<Rigidbody>();
        // The body starts kinematic with no gravity, so the switch to a falling body on death can
        // be seen.
        body.isKinematic = true;
        body.useGravity = false;
        Navmash navmash = enemy.AddComponent<Navmash>();
        navmash.player = player;
        navmash.target = player.transform;
        navmash.aud = enemy.AddComponent<AudioSource>();
        // With 0.3 health the enemy takes two hits: the first leaves 0.1, so each hit removes 0.2
        // and the second goes below zero.
        navmash.StartingHealth = 0.3f;
        Wired(navmash);
        navmash.cam2.SetActive(true);
        navmash.weapon.SetActive(true);
        Animator anim = navmash.CapitanAmricanAnim;

        // Timeline: cam2 is still on at 1 s, and by 2 s cam1 has replaced it with the agent at
        // speed 3.5.
        Host.Run(1);
        Assert.True(navmash.cam2.activeSelf);
        Host.Run(1);
        Assert.True(navmash.cam1.activeSelf);
        Assert.False(navmash.cam2.activeSelf);
        Assert.Equal(3.5f, agent.speed);
        // By 3 s the agent runs at speed 8, and by 5 s the enemy punches with its agent off.
        Host.Run(1);
        Assert.Equal(8, agent.speed);
        Assert.True(anim.GetBool("Run"));
        Host.Run(2);
        Assert.True(anim.GetBool("Punch"));
        Assert.False(agent.enabled);
        Vector3 standing = enemy.transform.position;
        // The player is moved half a unit aside, and with the agent off during the punch the enemy
        // must stay where it is.
        player.transform.position = standing + new Vector3(0.5f, 0, 0);
        Host.Run(0.5f);
        Assert.Equal(standing, enemy.transform.position);

        Collider fist = Tagged("EnemyWeapn");
        // A collider tagged EnemyWeapn is what counts as a hit here.
        enemy.SendMessage("OnTriggerEnter", fist);
        Assert.True(navmash.particle.activeSelf);
        Assert.True(navmash.aud.isPlaying);
        Assert.True(anim.GetBool("Hit"));
        Assert.Equal(0.1f, navmash.currentHealth, 3);
        Assert.True(body.isKinematic);
        // The hit particle turns off about a second after the hit.
        Host.Run(1.05f);
        Assert.False(navmash.particle.activeSelf);

        enemy.SendMessage("OnTriggerEnter", fist);
        Assert.False(body.isKinematic);
        Assert.True(body.useGravity);
        Assert.False(navmash.weapon.activeSelf);
        Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Death"));
        Assert.False(agent.enabled);
        Assert.False(navmash.enabled);
        // The dead enemy stays active for about 4 s: it is still on at 3.9 s and off by 4.1 s.
        Host.Run(3.9f);
        Assert.True(enemy.activeSelf);
        Host.Run(0.2f);
        Assert.False(enemy.activeSelf);
    }

    [Fact]
    public void EnemyHealthBarShowsWhenItsAgentStops()
    {
        EnemyHealthBarActiveScript hud = Wired(new GameObject("hud").AddComponent<EnemyHealthBarActiveScript>());
        GameObject target = new GameObject("target");
        target.transform.position = new Vector3(0, 0, 50);
        // Each of the fifteen enemy fields filled by Wired is made active and given an agent and a
        // navmeshTarget that point at the same target.
        for (int i = 1; i <= 15; i++)
        {
            GameObject enemy = Field(hud, "enemy" + i);
            enemy.SetActive(true);
            enemy.AddComponent<NavMeshAgent>();
            enemy.AddComponent<navmeshTarget>().target = target.transform;
        }
        Host.Frame(Frame);
        // One frame is enough for navmeshTarget to pass its target to the agent.
        Assert.Equal(target.transform.position, hud.enemy3.GetComponent<NavMeshAgent>().destination);
        Assert.False(hud.hudHealth3.activeSelf);

        // Only enemy3's agent is switched off, so only its bar and its navmeshTarget change;
        // enemy1 and hudHealth show that the others are left as they were.
        hud.enemy3.GetComponent<NavMeshAgent>().enabled = false;
        Host.Frame(Frame);
        Assert.True(hud.hudHealth3.activeSelf);
        Assert.False(hud.enemy3.GetComponent<navmeshTarget>().enabled);
        Assert.False(hud.hudHealth.activeSelf);
        Assert.True(hud.enemy1.GetComponent<navmeshTarget>().enabled);
    }

    [Fact]
    public void GangstersDieToBullets()
    {
        gangster1DeathAnimation first = Wired(new GameObject("gangster1").AddComponent<gangster1DeathAnimation>());
        gangster4deathAnimation fourth = Wired(new GameObject("gangster4").AddComponent<gangster4deathAnimation>());
        gangster3DeathAnimation third = Wired(new GameObject("gangster3").AddComponent<gangster3DeathAnimation>());
        third.navmeshStop.AddComponent<NavMeshAgent>();
        third.navmeshStop.AddComponent<navmeshTarget>();

        // A rock-tagged collider must not start the death animation.
        first.gameObject.SendMessage("OnTriggerEnter", Tagged("rock"));
        Assert.False(first.gangster1Anim.GetCurrentAnimatorStateInfo(0).IsName("deathGangster1"));
        Collider bullet = Tagged("bullet");
        first.gameObject.SendMessage("OnTriggerEnter", bullet);
        fourth.gameObject.SendMessage("OnTriggerEnter", bullet);
        third.gameObject.SendMessage("OnTriggerEnter", bullet);
        Assert.True(first.gangster1Anim.GetCurrentAnimatorStateInfo(0).IsName("deathGangster1"));
        // gangster4deathAnimation also names its animator gangster1Anim and plays the same
        // deathGangster1 state.
        Assert.True(fourth.gangster1Anim.GetCurrentAnimatorStateInfo(0).IsName("deathGangster1"));
        // gangster3 also plays deathGangster1, and unlike the others it stops the agent and the
        // navmeshTarget on navmeshStop.
        Assert.True(third.gangster3Anim.GetCurrentAnimatorStateInfo(0).IsName("deathGangster1"));
        Assert.False(third.navmeshStop.GetComponent<NavMeshAgent>().enabled);
        Assert.False(third.navmeshStop.GetComponent<navmeshTarget>().enabled);
    }

    /// <summary>
    /// Makes an enemy that walks toward a new player object, with walk as its default animation, a
    /// 0.5 animation speed multiplier and the fight script T under test.
    /// </summary>
    static GameObject Fighter<T>() where T : MonoBehaviour
    {
        GameObject enemy = new GameObject("enemy");
        enemy.AddComponent<Animator>();
        enemy.AddComponent<NavMeshAgent>();
        enemy.AddComponent<navmeshTarget>().target = new GameObject("player").transform;
        enemy.AddComponent<RaperDefaultAnim>().defaultAnim = "walk";
        enemy.AddComponent<ThirdPersonCharacter>().m_AnimSpeedMultiplier = 0.5f;
        enemy.AddComponent<v_AIController>();
        enemy.AddComponent<T>();
        return enemy;
    }

    [Fact]
    public void EnemyTurnsToFightWhenHurt()
    {
        foreach (GameObject enemy in new[] { Fighter<fightHardScript>(), Fighter<fightHardScriptLevel3>() })
        {
            Animator anim = enemy.GetComponent<Animator>();
            // Two frames let the scripts apply the walk animation at speed 0.5.
            Host.Run(2 * Frame);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("walk"));
            Assert.Equal(0.5f, anim.speed);
            Assert.True(enemy.GetComponent<navmeshTarget>().enabled);

            // Setting health to 99 stands for being hurt; two frames later the enemy should be in
            // IdleVariation-1 at speed 1, with chasing and the default animation switched off.
            enemy.GetComponent<v_AIController>().currentHealth = 99;
            Host.Run(2 * Frame);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("IdleVariation-1"));
            Assert.Equal(1, anim.speed);
            Assert.False(enemy.GetComponent<navmeshTarget>().enabled);
            Assert.False(enemy.GetComponent<RaperDefaultAnim>().enabled);
        }
    }

    [Fact]
    public void PlayerIsHitByWeapons()
    {
        PlayerHealths player = new GameObject("player").AddComponent<PlayerHealths>();
        player.aud = player.gameObject.AddComponent<AudioSource>();
        player.anim = player.gameObject.AddComponent<Animator>();
        player.life = player.gameObject.AddComponent<ThirdPersonUserControl>();
        // One hit tagged Weapons plays sound and reaction_hard, and leaves the health on
        // ThirdPersonUserControl at 95.
        player.gameObject.SendMessage("OnTriggerEnter", Tagged("Weapons"));
        Assert.True(player.aud.isPlaying);
        Assert.True(player.anim.GetCurrentAnimatorStateInfo(0).IsName("reaction_hard"));
        Assert.Equal(95, player.life.health);
    }
}
