/*
 * Runs a sonar sweep like SubSonar: on a click or tap hitting a "Player" collider, the Sonar
 * object steps 2 units down z each frame from 11 until z passes −110. Only z is reset on a new
 * shot.
 */
using UnityEngine;

public class SubSonar2 : MonoBehaviour
{
    public GameObject Sonar;
    public PauseGame Pausar;
    private Vector3 Paraatras;
    public GameObject Objetos;

    public RaycastHit2D hit;
    public LayerMask maskaUI;
    public Vector3 Posicionsonar1;
    public GameObject SonarAntiguo;
    public AudioSource Radarsound;
    private bool disparo;

    void Start()
    {
        Paraatras= new Vector3(-6f, -0.5f, 11f);
        disparo = false;
    }

     void Update()
        
    {



        // From 11 the sonar makes 61 steps, ending at z −111.
        if (Paraatras.z>-110f && disparo)
        {
            Paraatras.z -= 2f;
            Sonar.transform.position = Paraatras;


        }
        else
        {
            disparo = false; 
        }


        if (Input.GetMouseButtonDown(0) && !Pausar.Pausa)
        {
            Ray rayo = Camera.main.ScreenPointToRay(Input.mousePosition);
            hit = Physics2D.Raycast(rayo.origin, rayo.direction, 10, maskaUI);
            if (hit.collider != null)
            {
                if (hit.collider.tag == "Player")
                {
                    Radarsound.Play();
                    disparo = true;
                    // x and y are not reset here, so the sweep keeps the x and y last stored in
                    // Paraatras. Before any shot, those are the values set in Start.
                    Paraatras.z = 11f;
                }
            }

        }





      
    }

   
   
}
