/*
 * Scrolls the floor object along Moveback at velocidad1 per second while the game is not paused.
 */
using UnityEngine;

public class Suelos : MonoBehaviour
{
    public float velocidad1;

    public Vector3 Moveback;
    public Transform Alto1;
   
    public Transform ALto2;
    public Transform Bajo1;
    public Transform Bajo2;
    private Vector3 Vectoraparecer;
    public float posiciondesaparecer;
    public float posicionaparecer;
    public PauseGame Pausar;

    void Start()
    {

    }

    void Update()
    {
        // This if statement has no braces, so it covers only the Translate call on the next line.
        if(!Pausar.Pausa)
        transform.Translate(Moveback * velocidad1 * Time.deltaTime);
    }
}
