/*
 * Plays the example's Menu and Juego scenes through Host, one xUnit fact per feature, and checks
 * positions, texts, sounds, animator bools and scene names read back from the stub engine. Every
 * test begins with Host.Load, which runs one frame of whatever scene was left and then builds a
 * fresh one. Static state still carries over between tests: the frame count, Input, physics
 * contacts and Application.quitting. That is why parallel runs are turned off. Expected numbers
 * come from the fixed 0.02-second frame times the speeds that Scenes sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs of the game, played through the example's scenes as its host plays them.
public class GameTests
{
    static GameObject Find(string name) => GameObject.Find(name);
    /// <summary>
    /// Find sees only active objects, so Get and Position throw on a hidden or missing name; Named
    /// and Enemies read the scene list directly and include inactive objects.
    /// </summary>
    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    static Vector3 Position(string name) => GameObject.Find(name).transform.position;
    static string SceneName => SceneManager.GetActiveScene().name;
    static List<GameObject> Named(string name) => SceneManager.GetActiveScene().objects.Where(o => o.name == name).ToList();
    /// <summary>
    /// Prefabs are off the scene list, so this counts only their "(Clone)" copies.
    /// </summary>
    static List<GameObject> Enemies() => SceneManager.GetActiveScene().objects.Where(o => o.name.StartsWith("Enemigo")).ToList();

    [Fact]
    public void MainMenuOpensTheGameTheCreditsAndQuits()
    {
        Host.Load("Menu");
        // Logo's Sonart arrives on the second frame after the build.
        Host.Frames(2);
        Assert.True(Get<AudioSource>("Logo").isPlaying);
        // Opening the credits hides PanelMenu, so Find returns null.
        Host.Press("Creditos");
        Assert.Null(Find("PanelMenu"));
        Host.Press("Cerrar");
        Assert.Null(Find("PanelCreditos"));
        Host.Press("Creditos");
        Host.Press("Regresar");
        Assert.NotNull(Find("PanelMenu"));

        // A name missing from the build settings must leave the same Scene object active rather
        // than build a new one.
        var menu = SceneManager.GetActiveScene();
        var empezar = Get<metodos_botones>("Empezar");
        empezar.txtScene = "Nada";
        Host.Press("Empezar");
        Assert.Same(menu, SceneManager.GetActiveScene());
        empezar.txtScene = "Juego";
        Host.Press("Empezar");
        Assert.Equal("Juego", SceneName);

        Host.Load("Menu");
        Host.Press("Jugar");
        Assert.Equal("Juego", SceneName);
        Host.Load("Menu");
        bool quit = false;
        Action quits = () => quit = true;
        // Removed straight after, since the event is static and later tests would keep the
        // handler.
        Application.quitting += quits;
        Host.Press("Salir");
        Application.quitting -= quits;
        Assert.True(quit);
    }

    [Fact]
    public void PauseShowsItsPanelsAndLeavesToTheMenu()
    {
        Host.Load("Juego");
        Host.Press("BotonPausa");
        Assert.True(Get<PauseGame>("BotonPausa").Pausa);
        // Salir opens the confirmation, and No closes it while leaving the pause menu up for
        // Reanudar.
        Host.Press("Salir");
        Host.Press("No");
        Assert.Null(Find("ConfirmarSalida"));
        Host.Press("Reanudar");
        Assert.Null(Find("MenuPausa"));
        Assert.False(Get<PauseGame>("BotonPausa").Pausa);
        // A second press resumes, so the button toggles.
        Host.Press("BotonPausa");
        Host.Press("BotonPausa");
        Assert.Null(Find("MenuPausa"));
        Host.Press("BotonPausa");
        Host.Press("Salir");
        Host.Press("Si");
        Assert.Equal("Menu", SceneName);
    }

    [Fact]
    public void PauseHoldsStillEveryScriptThatReadsIt()
    {
        Host.Load("Juego");
        // A huge Aumentador makes Contador spawn at once, so an enemy is on screen to be held
        // still.
        Get<Contador>("Contador").Aumentador = 100;
        Host.Frames(3);
        // The sub is clicked before the pause so that a pulse copy exists.
        Host.Hold(-5, 0, 1);
        Host.Press("BotonPausa");
        // Show marks a playing sound with "plays", so a radar restarted during the pause would
        // change the output.
        foreach (var radar in new[] { "Radar", "RadarBarrido", "RadarBarrido2" }) Get<AudioSource>(radar).Stop();
        // These ignore the pause: the sweeping sonar lights.
        var moving = new[] { "Faro", "SonarBarrido", "PulsoLuz" };
        string Still() => string.Join("\n", Host.Show().Split('\n').Where(line => !moving.Any(line.StartsWith)));
        var before = Still();
        // A click on the sub and 80 frames on the down arrow while paused must leave every other
        // Show line as it was.
        Host.Hold(-5, 0, 1);
        Host.Hold(-8, -2, 80);
        Host.Frames(20);
        Assert.Contains("Sonar(Clone)", before);
        Assert.Contains("Enemigo", before);
        Assert.Equal(before, Still());
    }

    [Fact]
    public void ArrowsAndButtonsSteerTheSubWhileItGoesForward()
    {
        Host.Load("Juego");
        Host.Hold(-8, 2, 10);
        // 10 frames at 0.06.
        Assert.Equal(0.6f, Position("Submarino").y, 3);
        Host.Hold(-8, -2, 5);
        Host.Press("Abajo");
        // Five frames down bring y back to 0.3, and one press of Abajo moves one more 0.06 step.
        Assert.Equal(0.24f, Position("Submarino").y, 3);
        Host.Press("Arriba");
        Assert.Equal(0.3f, Position("Submarino").y, 3);
        // 17 frames in all: 10 + 5, plus one frame for each Press.
        Assert.Equal(-5 + 17 * 0.004f, Position("Submarino").x, 3);
        Assert.Equal(Position("Submarino").x + 5, Position("Main Camera").x, 3);
    }

    [Fact]
    public void ScoreCountsLeaguesEveryFrame()
    {
        Host.Load("Juego");
        // 40 × 0.05 = 2 leagues.
        Host.Frames(40);
        Assert.Equal("Leagues: 2", Get<Text>("Puntaje").text);
    }

    [Fact]
    public void SpawnersSendEnemiesFromTheirPortalsAtTheirLimit()
    {
        Host.Load("Juego");
        // One frame so the spawners' Start has run before their fields are read.
        Host.Frames(1);
        var contador = Get<Contador>("Contador");
        // Set 1.5 steps short: the first frame leaves it half a step short, and the second reaches
        // the limit and spawns.
        contador.Numeron = contador.NumeroLimite - contador.Aumentador * 1.5f;
        // Read now, since the spawn must use the portal chosen before it.
        var portal = contador.Portales[contador.NumeroPortal].transform.position;
        Host.Frames(1);
        Assert.Empty(Enemies());
        Host.Frames(1);
        Assert.Equal(portal, Assert.Single(Enemies()).transform.position);
        Assert.Equal(0, contador.Numeron);
        Assert.InRange(contador.NumeroLimite, 3, 5);

        var contador2 = Get<Contador2>("Contador2");
        contador2.Numeron = contador2.NumeroLimite - contador2.Aumentador / 2;
        portal = contador2.Portales[contador2.NumeroPortal].transform.position;
        Host.Frames(1);
        Assert.Equal(portal, Enemies().Last().transform.position);
        Assert.Equal(0, contador2.Numeron);
        Assert.InRange(contador2.NumeroLimite, 2, 4);

        // With Contador2 off, Contador alone spawns every frame for 30 frames.
        Find("Contador2").SetActive(false);
        contador.Aumentador = 100;
        Host.Frames(30);
        var enemy = Enemies().Select(c => c.GetComponent<EnemyScript>()).Last(e => e != null);
        var enemy2 = Enemies().Select(c => c.GetComponent<Enemy2Script>()).Last(e => e != null);
        var x = enemy.transform.position.x;
        var position2 = enemy2.transform.position;
        Host.Frames(1);
        Assert.Contains(enemy.speed, new[] { 2f, 3, 4, 5 });
        // EnemyScript moves speed × 0.02 to the left each frame.
        Assert.Equal(x - enemy.speed * Time.deltaTime, enemy.transform.position.x, 4);
        // (-2 × 0.02, 0.02): Haciaatras and deltaEnemy.
        Assert.Equal(position2 + new Vector3(-0.04f, 0.02f), enemy2.transform.position);
        // Its top now reaches 5.05, into ParedArriba's band.
        enemy2.transform.position = new Vector3(0, 4.55f);
        Host.Frames(1);
        Assert.Equal(-0.02f, enemy2.deltaEnemy);
    }

    [Fact]
    public void ClickingTheSubSendsSonarThatRevealsEnemies()
    {
        Host.Load("Juego");
        // (0, 3) misses the sub, so nothing fires.
        Host.Hold(0, 3, 1);
        Assert.Empty(Named("Sonar(Clone)"));
        Assert.False(Get<AudioSource>("Radar").isPlaying);
        // Two clicks on the sub leave one pulse copy, and it is a new one.
        Host.Hold(-5, 0, 1);
        var first = Find("Sonar(Clone)");
        Host.Hold(-5, 0, 1);
        Assert.True(Get<AudioSource>("Radar").isPlaying);
        var pulse = Assert.Single(Named("Sonar(Clone)"));
        Assert.NotSame(first, pulse);
        Assert.True(Get<AudioSource>("RadarBarrido").isPlaying && Get<AudioSource>("RadarBarrido2").isPlaying);
        // Two frames of forward motion at 0.004.
        Assert.Equal(-5 + 2 * 0.004f, Position("SonarBarrido").x, 3);
        Assert.Equal(1.36f - 2, Position("SonarBarrido").z, 3);
        Assert.Equal(11f - 2, Position("SonarBarrido2").z, 3);

        // Numeron far over its limit forces a spawn on the next frame.
        Get<Contador>("Contador").Numeron = 100;
        Host.Frames(1);
        var enemy = Enemies().Single();
        // Placed inside the pulse, so the trigger messages raise its alpha.
        enemy.transform.position = pulse.transform.position;
        Host.Frames(10);
        var alpha = enemy.GetComponent<SpriteRenderer>().color.a;
        Assert.True(alpha > 0.15f);
        // With Aparecer off, the enemy's alpha must fall again.
        pulse.GetComponent<SonarScript>().Aparecer = false;
        Host.Frames(2);
        Assert.True(enemy.GetComponent<SpriteRenderer>().color.a < alpha);
        Assert.True(pulse.transform.localScale.x > 4);
        Assert.Equal(Position("Submarino").x - 6, pulse.transform.position.x, 3);
        // Once its 150 frames are up, the pulse copy is destroyed.
        Host.Frames(150);
        Assert.Empty(Named("Sonar(Clone)"));
        Assert.InRange(Get<Light>("PulsoLuz").range, 1, 30);
        Assert.InRange(Find("PulsoLuz").transform.localScale.x, 50, 70);
    }

    [Fact]
    public void CrashingIntoTheSeabedEndsTheRun()
    {
        Host.Load("Juego");
        var sub = Get<SubMovement>("Submarino");
        // 69 frames at 0.06 take the sub's box onto the seabed's top.
        Host.Hold(-8, -2, 69);
        Assert.Matches(@"^Puntaje: \d\d$", sub.MostrarPuntaje.text);
        Assert.Equal(50, sub.Lusub.spotAngle);
        Assert.True(sub.SubAnim.GetBool("Dead"));
        Assert.False(Get<AudioSource>("Musica").isPlaying);
        Assert.True(Get<AudioSource>("SonidoExplosion").isPlaying);
        // One frame later the explosion's bool is set and the sub turns invisible; the next frame
        // the sub is destroyed and the death menu appears with its sound.
        Host.Frames(1);
        Assert.True(Get<Animator>("Explosion").GetBool("Explotar"));
        Assert.Equal(0, Get<SpriteRenderer>("Submarino").color.a);
        Host.Frames(1);
        Assert.Null(Find("Submarino"));
        Assert.NotNull(Find("MenuMuerte"));
        Assert.True(Get<AudioSource>("GameOver").isPlaying);
    }

    [Fact]
    public void DeathMenuPlaysAgainOrGoesToTheMenu()
    {
        Host.Load("Juego");
        // At y -4.2 the sub's box reaches down to -4.5, already inside the seabed (top -4.4), so
        // three frames bring up the death menu.
        Find("Submarino").transform.position = new Vector3(-5, -4.2f);
        Host.Frames(3);
        // The reload builds a fresh sub back at x -5, with the death menu hidden.
        Host.Press("Volver a jugar");
        Assert.Equal("Juego", SceneName);
        Assert.Null(Find("MenuMuerte"));
        Assert.Equal(-5, Position("Submarino").x);
        Find("Submarino").transform.position = new Vector3(-5, -4.2f);
        Host.Frames(3);
        Host.Press("Menu");
        Assert.Equal("Menu", SceneName);
    }

    [Fact]
    public void BackgroundsAndSeabedScrollAndWrap()
    {
        Host.Load("Juego");
        Host.Frames(60);
        // Fondo1b moves 0.02 a frame; the a pieces have already wrapped and sit a little left of
        // -58 + 2.5w.
        Assert.Equal(3 - 60 * 0.02f, Position("Fondo1b").x, 3);
        Assert.InRange(Position("Fondo1a").x, 40, 42);
        Assert.InRange(Position("Fondo2a").x, 49, 52);
        Assert.InRange(Position("Fondo3a").x, 58, 62);
        Assert.Equal(9 - 60 * 0.04f, Position("Fondo2b").x, 3);
        Assert.Equal(15 - 60 * 0.06f, Position("Fondo3b").x, 3);
        Assert.InRange(Position("Suelo1").x, 42, 44);
        Assert.Equal(5 - 60 * 0.04f, Position("Suelo2").x, 3);
    }

    [Fact]
    public void BoundariesTakeOnlyTheirOwn()
    {
        Host.Load("Juego");
        Host.Frames(1);
        // Fondo2b at the boundary must go to -58 + 2.5 × 44 = 52, and Suelo2 across the border to
        // 44. The sub at -56.5 is left alone by the border, while MuerteTodo removes it at -58.
        Find("Fondo2b").transform.position = new Vector3(-58, 0);
        Find("Suelo2").transform.position = new Vector3(-36.1f, -4.8f);
        Find("Submarino").transform.position = new Vector3(-56.5f, 0);
        Host.Frames(1);
        Assert.Equal(52, Position("Fondo2b").x, 1);
        Assert.Equal(44, Position("Suelo2").x, 1);
        Assert.Equal(-56.5f, Position("Submarino").x, 1);
        Find("Submarino").transform.position = new Vector3(-58, 0);
        Host.Frames(1);
        Assert.Null(Find("Submarino"));
    }

    [Fact]
    public void CrabsCloseAndBubblesRiseAndFall()
    {
        Host.Load("Juego");
        // With Suelo2 at -8, Cangrejo (local x 3) stands at -5, under the sub.
        Find("Suelo2").transform.position = new Vector3(-8, -4.8f);
        Host.Frames(1);
        Assert.True(Get<Animator>("Cangrejo").GetBool("CloseBy"));
        Host.Frames(1);
        Assert.True(Get<Animator>("Cangrejo").GetBool("Open"));
        Assert.False(Get<Animator>("Cangrejo").GetBool("CloseBy"));
        // At -12, Cangrejo2 (local x 7) is the one at -5.
        Find("Suelo2").transform.position = new Vector3(-12, -4.8f);
        Host.Frames(1);
        Assert.True(Get<Animator>("Cangrejo2").GetBool("CloseBy"));
        Assert.Equal(Position("Cangrejo2"), Position("Burbujas(Clone)"));

        Host.Frames(298);
        Assert.True(Position("Burbuja").y > -4 + 0.01f * 98);
        Host.Frames(250);
        Assert.Equal(-4, Position("Burbuja").y, 3);
        // Mantenerescala must restore the 0.3 scale.
        Find("Burbuja").transform.localScale = Vector3.one;
        Host.Frames(1);
        Assert.Equal(0.3f, Find("Burbuja").transform.localScale.x);
    }

    [Fact]
    public void SonarLightsAndBubblesMoveFromWhereTheyStand()
    {
        Host.Load("Juego");
        Host.Frames(1);
        // One frame in, LuzSonar has moved one 0.05 step.
        Assert.Equal(new Vector3(-4.95f, 2), Position("LuzSonar"));
        Assert.Equal(new Vector3(2, -4), Position("Burbuja"));
        Host.Frames(25);
        Assert.Equal(-4, Position("Burbuja2").y);
        Host.Frames(19);
        Assert.Equal(-4 + 12, Position("Burbuja2").y);
        Assert.Equal(4, Position("Faro").y);
        Assert.Equal(1.36f - 28, Position("Faro").z, 3);
        Assert.Equal(-5 + 45 * 0.05f, Position("LuzSonar").x, 3);
        // By its hundredth frame LuzSonar has been destroyed.
        Host.Frames(55);
        Assert.Null(Find("LuzSonar"));
    }
}
