// Stands in for the game's scene files: builds "Menu" and "Juego" from the real scripts, their public
// fields set as the inspector would. No art: a sprite is its colour. Screen points are world units from
// the camera, which keeps pace with the sub; the arrow boxes ride with the camera.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Host.Load calls this before every load; AddToBuildSettings keys by name, so each repeat only
    /// replaces the same two builders.
    /// </summary>
    public static void Register()
    {
        SceneManager.AddToBuildSettings("Menu", Menu);
        SceneManager.AddToBuildSettings("Juego", Juego);
    }

    /// <summary>
    /// The parent is set before localPosition, so x and y are relative to it: FlechaArriba at (-8,
    /// 2) under the camera stays 8 left of it and 2 above it as the camera moves. The GameObject
    /// constructor adds the object to the active scene, which during a build is already the scene
    /// being built.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.parent = parent?.transform;
        o.transform.localPosition = new Vector3(x, y);
        return o;
    }

    /// <summary>
    /// localScale is the box's full width and height for Collider2D.Holds, and a child does not
    /// inherit its parent's scale, so each box keeps its own size. A trigger box gets
    /// OnTriggerEnter2D and then OnTriggerStay2D; two solid boxes get OnCollisionEnter2D once, when
    /// they start to overlap.
    /// </summary>
    static GameObject Box(GameObject o, float width, float height, bool trigger = false)
    {
        o.transform.localScale = new Vector3(width, height, 1);
        o.AddComponent<Collider2D>().isTrigger = trigger;
        return o;
    }

    /// <summary>
    /// Host.Press looks the button up by name among active objects, so a button under a hidden
    /// panel can't be pressed until its panel is shown.
    /// </summary>
    static void Click(GameObject o, UnityAction call) => o.AddComponent<Button>().onClick.AddListener(call);

    /// <summary>
    /// Inactive objects and their children are skipped by Find, Start, Update, raycasts and
    /// collisions until SetActive(true) is called.
    /// </summary>
    static GameObject Hidden(GameObject o)
    {
        o.SetActive(false);
        return o;
    }

    // Prefabs are kept out of the scene.
    static GameObject Prefab(GameObject o)
    {
        // Off the scene list, the prefab gets no frames or collisions and can't be found by name;
        // Instantiate builds copies, which the GameObject constructor adds to the scene.
        SceneManager.GetActiveScene().objects.Remove(o);
        return o;
    }

    static Animator Clip(GameObject o, string boolName, string method)
    {
        // An empty bool name sends its method the frame after the animator's first pass, so Logo's
        // Sonart arrives on the second frame after the build.
        var animator = o.AddComponent<Animator>();
        animator.events[boolName] = method;
        return animator;
    }

    static AudioSource Sound(string name) => Make(name).AddComponent<AudioSource>();

    static void Menu()
    {
        var menu = Make("MetodMenu").AddComponent<MetodMenu>();
        var panel = menu.PanelMenu = Make("PanelMenu");
        var creditos = menu.PanelCreditos = Hidden(Make("PanelCreditos"));
        Click(Make("Jugar", parent: panel), menu.AbrirInicio);
        Click(Make("Creditos", parent: panel), menu.AbrirCreditos);
        Click(Make("Salir", parent: panel), menu.AbrirSalir);
        // txtScene names the scene to load; an unregistered name leaves the menu loaded, since
        // LoadScene then only prints a message.
        var empezar = Make("Empezar", parent: panel).AddComponent<metodos_botones>();
        empezar.txtScene = "Juego";
        Click(empezar.gameObject, empezar.click);
        Click(Make("Cerrar", parent: creditos), menu.CerrarCreditos);
        var regresar = Make("Regresar", parent: creditos).AddComponent<MetdCreditos>();
        Click(regresar.gameObject, regresar.AbrirRegresar);
        var logo = Make("Logo").AddComponent<SuenaLogo>();
        logo.oe = logo.gameObject.AddComponent<AudioSource>();
        Clip(logo.gameObject, "", "Sonart");
    }

    static void Juego()
    {
        // This one PauseGame is handed to every script below as Pausar, so they all read one pause
        // state.
        var pausa = Make("BotonPausa").AddComponent<PauseGame>();
        Click(pausa.gameObject, pausa.PausarGame);
        pausa.Menu = Hidden(Make("MenuPausa"));
        pausa.Menu2 = Hidden(Make("ConfirmarSalida"));
        Click(Make("Reanudar", parent: pausa.Menu), pausa.ResumeGame);
        Click(Make("Salir", parent: pausa.Menu), pausa.Salir1);
        Click(Make("Si", parent: pausa.Menu2), pausa.Salir2);
        Click(Make("No", parent: pausa.Menu2), pausa.Salircancel);

        // The death menu starts hidden with both its buttons under it, so neither can be pressed
        // until it is shown.
        var muerte = Hidden(Make("MenuMuerte"));
        var deathMenu = muerte.AddComponent<DeathMenu>();
        Click(Make("Volver a jugar", parent: muerte), deathMenu.VolveraJugar);
        Click(Make("Menu", parent: muerte), deathMenu.BackMenu);

        var puntaje = Make("Puntaje").AddComponent<ContaPuntaje>();
        // subepuntaje is added each frame: 40 frames give 40 × 0.05 = 2, shown as "Leagues: 2".
        puntaje.MostrarPuntos = puntaje.gameObject.AddComponent<Text>();
        puntaje.subepuntaje = 0.05f;
        puntaje.Pausar = pausa;

        // The 1.6 by 0.6 box on layer 8 is what the sonars' raycasts hit (their masks are 1 << 8),
        // and screen point (-5, 0) lands on it because the camera keeps 5 ahead of the sub.
        var sub = Box(Make("Submarino", -5, 0, tag: "Player"), 1.6f, 0.6f).AddComponent<SubMovement>();
        sub.gameObject.layer = 8;
        sub.gameObject.AddComponent<SpriteRenderer>().color = new Color(1, 1, 0);
        // Steering moves 3 × 0.02 = 0.06 a frame and forward motion 0.2 × 0.02 = 0.004 a frame.
        // Holding down from y 0, the box's bottom (y - 0.3) passes the seabed's top at -4.4 on the
        // 69th frame, at y -4.14.
        sub.velocidad = 3;
        sub.velocidadadelante = 0.2f;
        sub.MoverseAdelante = new Vector3(1, 0, 0);
        sub.Pausar = pausa;
        sub.MenuDeath = muerte;
        sub.Puntajen = puntaje;
        sub.MostrarPuntaje = Make("PuntajeFinal", parent: muerte).AddComponent<Text>();
        // Setting Dead sends MenuDeather to the sub's scripts on the next frame; setting Explotar
        // on the explosion sends it MenuDeather2 the frame after.
        sub.SubAnim = Clip(sub.gameObject, "Dead", "MenuDeather");
        sub.Lusub = sub.gameObject.AddComponent<Light>();
        sub.Lusub.range = 10;
        sub.Lusub.spotAngle = 80;
        sub.musica = Sound("Musica");
        sub.musica.Play();
        sub.ExplosionSound = Sound("SonidoExplosion");

        var explosion = Hidden(Make("Explosion", -5, 0));
        explosion.AddComponent<SpriteRenderer>().color = new Color(1, 0.5f, 0);
        sub.Explosion = Clip(explosion, "Explotar", "MenuDeather2");
        var explota = explosion.AddComponent<SubExplota>();
        explota.Submi = sub.gameObject;
        explota.MenuDeath = muerte;
        explota.GameOver = Sound("GameOver");

        var camara = Make("Main Camera", tag: "MainCamera");
        // Holds compares x and y only, so z -10 plays no part in hits; the MainCamera tag lets
        // Camera.main find it.
        camara.transform.position = new Vector3(0, 0, -10);
        camara.AddComponent<Camera>();
        var moveCamera = camara.AddComponent<MoveCamera>();
        moveCamera.Submarino = sub;
        moveCamera.Pausar = pausa;
        var moveBox = Make("Flechas").AddComponent<MoveBox>();
        moveBox.Submarino = sub;
        moveBox.Pausar = pausa;
        moveBox.velocidad = 3;
        // Each mask selects one arrow's layer, 5 for FlechaArriba and 6 for FlechaAbajo, so
        // separate raycasts tell up from down.
        moveBox.maskaUI = 1 << 5;
        moveBox.maskaUI2 = 1 << 6;
        Box(Make("FlechaArriba", -8, 2, camara, "MoveBoxUp"), 1.5f, 1.5f).layer = 5;
        Box(Make("FlechaAbajo", -8, -2, camara, "MoveBoxDown"), 1.5f, 1.5f).layer = 6;
        // These have buttons but no collider, so Host.Press reaches them and the mouse does not.
        Click(Make("Arriba"), sub.MoveUP);
        Click(Make("Abajo"), sub.MoveDown);

        // Sonar: clicking the sub sends a pulse and sweeps two sonar objects.
        var radar = Sound("Radar");
        // The pulse is a trigger, so enemies it covers get OnTriggerEnter2D and then
        // OnTriggerStay2D every frame, not a single collision.
        var pulso = Prefab(Box(Make("Sonar"), 1, 1, true));
        pulso.AddComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.3f);
        var pulse = pulso.AddComponent<SonarScript>();
        pulse.crecer = 0.3f;
        pulse.muerteavanza = 1;
        pulse.tiempoparamuerte = 150;
        pulse.Aparecer = true;
        pulse.aparicionspeed = 0.02f;
        // OldSubSonar fires pulse copies with Radar; SubSonar and SubSonar2 each sweep their own
        // object with their own sound. All three share the sub's layer mask, so one click on the
        // sub starts all three.
        var oldSonar = sub.gameObject.AddComponent<OldSubSonar>();
        oldSonar.Sonar = pulso;
        oldSonar.Pausar = pausa;
        oldSonar.maskaUI = 1 << 8;
        oldSonar.Radarsound = radar;
        var subSonar = sub.gameObject.AddComponent<SubSonar>();
        subSonar.Sonar = Make("SonarBarrido");
        subSonar.Pausar = pausa;
        subSonar.maskaUI = 1 << 8;
        subSonar.Radarsound = Sound("RadarBarrido");
        var subSonar2 = sub.gameObject.AddComponent<SubSonar2>();
        subSonar2.Sonar = Make("SonarBarrido2");
        subSonar2.Pausar = pausa;
        subSonar2.maskaUI = 1 << 8;
        subSonar2.Radarsound = Sound("RadarBarrido2");
        var faro = Make("Faro", 0, 4).AddComponent<luzin>();
        faro.Sonar = faro.gameObject;
        faro.Pausar = pausa;
        // A child of the sub at (0, 0), so it moves with the sub.
        var pulsoLuz = Make("PulsoLuz", 0, 0, sub.gameObject).AddComponent<sonar>();
        pulsoLuz.asda = pulsoLuz.gameObject.AddComponent<Light>();
        pulsoLuz.aumentarrang = 0.5f;
        pulsoLuz.aumentarradio = 1;
        var luzSonar = Make("LuzSonar", -5, 2).AddComponent<SonarLuz>();
        // It moves 0.05 a frame: 45 frames after the build it stands at -5 + 2.25 = -2.75, and by
        // the hundredth frame it is gone.
        luzSonar.Vectorsuma = new Vector3(0.05f, 0);
        luzSonar.muerteavanza = 1;
        luzSonar.tiempoparamuerte = 100;

        // Enemies, unseen until a pulse fades them in, come from portals ahead; walls bounce Enemy2.
        var enemigo = Prefab(Box(Make("Enemigo", tag: "Enemigo"), 1, 1));
        // Alpha 0 keeps the enemies unseen until a pulse raises it.
        enemigo.AddComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0);
        var enemyScript = enemigo.AddComponent<EnemyScript>();
        enemyScript.Haciaatras = new Vector3(-1, 0);
        enemyScript.speed = 1.5f;
        var enemigo2 = Prefab(Box(Make("Enemigo2", tag: "Enemigo"), 1, 1));
        enemigo2.AddComponent<SpriteRenderer>().color = new Color(1, 0, 1, 0);
        var enemy2Script = enemigo2.AddComponent<Enemy2Script>();
        // Each frame Enemy2 moves -2 × 0.02 = -0.04 in x and deltaEnemy (0.02) in y. At y 4.55 its
        // top reaches 5.05, inside ParedArriba's band from 5 to 6, and deltaEnemy flips to -0.02.
        enemy2Script.Haciaatras = new Vector3(-2, 0);
        enemy2Script.deltaEnemy = 0.02f;
        // Numeron grows by Aumentador each frame, and on reaching NumeroLimite an enemy appears at
        // a portal and Numeron goes back to 0. At 0.02 a frame that is one unit a second, so a
        // limit of 3 takes 150 frames.
        var contador = Make("Contador").AddComponent<Contador>();
        contador.Portales = new[] { Make("Portal1", 14, 3), Make("Portal2", 14, 0), Make("Portal3", 14, -3) };
        contador.Enemigo = enemigo;
        contador.Enemigo2 = enemigo2;
        contador.Aumentador = 0.02f;
        contador.TiempoInf = 3;
        contador.TiempoSup = 6;
        contador.Pausar = pausa;
        var contador2 = Make("Contador2").AddComponent<Contador2>();
        contador2.Portales = new[] { Make("Portal4", 16, 1.5f), Make("Portal5", 16, -1.5f) };
        contador2.Enemigo1 = enemigo;
        contador2.Enemigo2 = enemigo2;
        contador2.Aumentador = 0.02f;
        contador2.TiempoInf = 4;
        contador2.TiempoSup = 8;
        contador2.Pausar = pausa;
        // At 326 wide about x 108, each wall runs from x -55 to 271, clear of both boundaries; at
        // y ±5.5 and 1 high they cover 5 to 6 and -6 to -5.
        Box(Make("ParedArriba", 108, 5.5f), 326, 1).AddComponent<ParedAltBounce>();
        Box(Make("ParedAbajo", 108, -5.5f), 326, 1).AddComponent<ParedAltBounce>();

        // Out of sight behind the sub, the kill boundary wraps each background layer two widths on, and
        // the seabed border, just before it, recycles the seabed's pieces.
        var muerteTodo = Box(Make("MuerteTodo", -58.5f, 0), 1, 20).AddComponent<MuerteTodo>();
        var fondos = Make("Backgrounds").AddComponent<Backgrounds>();
        fondos.Moveback = new Vector3(-1, 0);
        fondos.velocidad1 = 1;
        fondos.velocidad2 = 2;
        fondos.velocidad3 = 3;
        fondos.Pausar = pausa;
        GameObject Fondo(string name, float width, float x, int layer)
        {
            var fondo = Box(Make(name, x, 0, tag: "Fondo"), width, 10);
            var tipo = fondo.AddComponent<TipodeBackground>();
            tipo.Background1 = layer == 1;
            tipo.Background2 = layer == 2;
            tipo.Background3 = layer == 3;
            return fondo;
        }
        // The pieces of each pair are laid edge to edge, and each a piece starts with its left
        // edge at -57, one unit short of the boundary.
        fondos.Background1a = Fondo("Fondo1a", 40, -37, 1);
        fondos.Background1b = Fondo("Fondo1b", 40, 3, 1);
        fondos.Background2a = Fondo("Fondo2a", 44, -35, 2);
        fondos.Background2b = Fondo("Fondo2b", 44, 9, 2);
        fondos.Background3a = Fondo("Fondo3a", 48, -33, 3);
        fondos.Background3b = Fondo("Fondo3b", 48, 15, 3);
        // -58 + 2.5w lands the piece against its partner's far edge: Fondo1a, at 0.02 a frame,
        // touches after 50 frames, when Fondo1b is at 2 and ends at 22, and the jump to 42 starts
        // it at 22.
        muerteTodo.Nuevaposx1 = -58 + 2.5f * 40;
        muerteTodo.Nuevaposx2 = -58 + 2.5f * 44;
        muerteTodo.Nuevaposx3 = -58 + 2.5f * 48;

        var suelos = Make("Suelos").AddComponent<Suelos>();
        suelos.Moveback = new Vector3(-1, 0);
        suelos.velocidad1 = 2;
        suelos.Pausar = pausa;
        // These are children of Suelos at the origin, so local and world positions agree. At 0.04
        // a frame Suelo1 reaches the border's face at -56 after about 25 frames, and nuevaposx 44
        // puts it against Suelo2's far edge at 24.
        var suelo1 = Box(Make("Suelo1", -35, -4.8f, suelos.gameObject, "Suelo"), 40, 0.8f);
        var suelo2 = Box(Make("Suelo2", 5, -4.8f, suelos.gameObject, "Suelo"), 40, 0.8f);
        suelos.Bajo1 = suelo1.transform;
        suelos.Bajo2 = suelo2.transform;
        var border = Box(Make("CollideBorder", -56.5f, 0), 1, 20, true).AddComponent<CollideBorder>();
        border.Submarino = sub;
        border.nuevaposx = 44;

        // Decorations: crabs ride the seabed, their triggers reaching up to the sub's depth.
        var crab = Box(Make("Cangrejo", 3, 1, suelo2), 2, 8, true).AddComponent<CrabScript>();
        crab.Craby = Clip(crab.gameObject, "CloseBy", "OpenCrab");
        var crab2 = Box(Make("Cangrejo2", 7, 1, suelo2), 2, 8, true).AddComponent<Crab2Script>();
        crab2.Craby = crab2.gameObject.AddComponent<Animator>();
        // Copies of this prefab appear at Cangrejo2 once its CloseBy is set.
        crab2.Bubbles = Prefab(Make("Burbujas"));
        crab2.Bubbles.transform.localScale = new Vector3(0.3f, 0.3f, 1);
        crab2.Bubbles.AddComponent<BubblesScript>();
        var burbuja = Make("Burbuja", 2, -4);
        burbuja.transform.localScale = new Vector3(0.3f, 0.3f, 1);
        burbuja.AddComponent<BubblesScript>();
        // Mantenerescala restores the 0.3 scale within a frame when something changes it.
        burbuja.AddComponent<Mantenerescala>();
        Make("Burbuja2", 7, -4).AddComponent<BubblesScript2>();
    }
}
