/*
 * Moves a sonar pulse forward with the submarine's own direction and speed, grows it each frame
 * and destroys it after a frame-counted lifetime. While an enemy stays inside its trigger, it
 * fades that enemy in or out depending on Aparecer. The pause and submarine objects are found by
 * name, so both must exist in the scene when it starts.
 */
using UnityEngine;

public class SonarScript : MonoBehaviour
{
    public Vector3 MoverseAdelante;
    public SubMovement Submarino;
    public float velocidadadelante;
    public float crecer;
    public float tiempomuerte;
    public float tiempoparamuerte;
    public PauseGame Pausar;
    public float muerteavanza;
    public GameObject Hijo;
    public bool Aparecer;
    public float aparicionspeed;
    void Start()
    {
        Pausar = GameObject.Find("BotonPausa").GetComponent<PauseGame>();
        // The direction and speed are copied once, so later changes on the submarine do not reach
        // pulses already spawned.
        Submarino = GameObject.Find("Submarino").GetComponent<SubMovement>();
        MoverseAdelante = Submarino.MoverseAdelante;
        velocidadadelante = Submarino.velocidadadelante;

    }

    void Update()
    {
        if (!Pausar.Pausa)
        {
            transform.Translate(MoverseAdelante * velocidadadelante * Time.deltaTime);
            // The growth is added per frame, not per second. For example, crecer 0.1 adds 6 units
            // of scale over 60 frames.
            transform.localScale = transform.localScale + Vector3.one * crecer;

            // For example, muerteavanza 1 and tiempoparamuerte 90 end the pulse after 90 unpaused
            // frames.
            tiempomuerte += muerteavanza;
            if (tiempomuerte >= tiempoparamuerte)
            {
                Destroy(gameObject);
            }
        }
    }
    public void Destruirse()
    {
        Destroy(gameObject);
    }
    /// <summary>
    /// This runs on each physics step while the enemy overlaps the pulse, so the fade rate follows
    /// the fixed timestep and is not checked against pause. The enemy needs a SpriteRenderer, and
    /// its alpha is changed by aparicionspeed with no limit applied here.
    /// </summary>
    private void OnTriggerStay2D(Collider2D objeto)
    {
        if (objeto.transform.tag == "Enemigo")
        {

            Color alpha;
            if (Aparecer)
            {
                 alpha = objeto.GetComponent<SpriteRenderer>().color;
                alpha.a += aparicionspeed;
                objeto.GetComponent<SpriteRenderer>().color = alpha;

            }
            if (!Aparecer)
            {
                 alpha = objeto.GetComponent<SpriteRenderer>().color;
                alpha.a -= aparicionspeed;
                objeto.GetComponent<SpriteRenderer>().color = alpha;

            }


        }
    }
}
