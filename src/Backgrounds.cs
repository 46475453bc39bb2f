/*
 * Scrolls three pairs of background objects along the shared Moveback direction on every frame
 * that Pausar.Pausa is false, each pair at its own speed. Movement is scaled by Time.deltaTime, so
 * the distance per second does not depend on frame rate, and setting Pausa stops all six at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Backgrounds : MonoBehaviour
{
    public GameObject Background1a;
    public GameObject Background1b;
    public GameObject Background2a;
    public GameObject Background2b;
    public GameObject Background3a;
    public GameObject Background3b;
    public float velocidad1;
    public float velocidad2;
    public float velocidad3;
    public Vector3 Moveback;
    public PauseGame Pausar;
   
    void Start()
    {
        
    }

    void Update()
    {
        if (!Pausar.Pausa)
        {

            // Both pieces of a pair get the same step, so the gap between them stays fixed while
            // they move. Translate works in each object's local space.
            Background1a.transform.Translate(Moveback * velocidad1 * Time.deltaTime);
            Background1b.transform.Translate(Moveback * velocidad1 * Time.deltaTime);
            Background2a.transform.Translate(Moveback * velocidad2 * Time.deltaTime);
            Background2b.transform.Translate(Moveback * velocidad2 * Time.deltaTime);
            Background3a.transform.Translate(Moveback * velocidad3 * Time.deltaTime);
            Background3b.transform.Translate(Moveback * velocidad3 * Time.deltaTime);
        }
        
    }

   
}
