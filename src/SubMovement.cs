/*
 * Moves the submarine forward every unpaused frame and exposes step-up and step-down moves. On
 * hitting an enemy or floor it runs the death sequence: it writes the final score, narrows the
 * light, starts the death animation, stops the music and plays the explosion. MenuDeather and
 * MenuDeather2 finish it by showing the explosion and then removing the submarine and opening the
 * death menu.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SubMovement : MonoBehaviour
{
   
    public float velocidad;
    public float velocidadadelante;
    public Vector3 MoverseAdelante;
    public PauseGame Pausar;
    public GameObject MenuDeath;
    public ContaPuntaje Puntajen;
    public Text MostrarPuntaje;
    public Animator SubAnim;
    public GameObject FondoBlack;
    public Animator Explosion;
    public AudioSource ExplosionSound;
    public Light Lusub;
    public AudioSource musica;
    

    void Start()
    {
        
    }

    void Update()
    {
        if (!Pausar.Pausa)
        {
            // MoveCamera and SonarScript copy MoverseAdelante and velocidadadelante from this
            // component, so the camera and pulses move at the same forward rate.
            transform.Translate(MoverseAdelante * velocidadadelante * Time.deltaTime);

        }
    }
    /// <summary>
    /// Each call moves one frame's worth of distance, and unlike Update, it does not check Pausa.
    /// </summary>
    public void MoveUP()
    {

        transform.Translate(Vector3.up* velocidad * Time.deltaTime);
    }
    public void MoveDown()
    {
        transform.Translate(Vector3.down * velocidad * Time.deltaTime);
    }
    public void OnCollisionEnter2D(Collision2D objeto)
    {
        if(objeto.transform.tag=="Enemigo" || objeto.transform.tag == "Suelo")
        {
            // The "00" format rounds the score and pads it to at least two digits. For example,
            // 7.4 shows as "07" and 123.6 shows as "124".
            MostrarPuntaje.text = "Puntaje: " + Puntajen.Puntaje.ToString("00");
            Lusub.spotAngle = 50;
            SubAnim.SetBool("Dead", true);
            musica.Stop();
            ExplosionSound.Play();


        }
    }
    /// <summary>
    /// The submarine is hidden by setting its sprite alpha to 0, not by disabling it, so the object
    /// stays alive until MenuDeather2 destroys it.
    /// </summary>
    public void MenuDeather()
    {
        Explosion.gameObject.SetActive(true);
        Explosion.SetBool("Explotar", true);
        Color alpha = gameObject.GetComponent<SpriteRenderer>().color;
        alpha.a = 0f;
        gameObject.GetComponent<SpriteRenderer>().color = alpha;


    }
    /// <summary>
    /// The explosion is turned on before the submarine is destroyed, so it still shows once the
    /// submarine is gone.
    /// </summary>
    public void MenuDeather2()
    {
        Explosion.gameObject.SetActive(true);
        Destroy(gameObject);
        MenuDeath.SetActive(true);

    }

}
