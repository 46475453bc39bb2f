/*
 * On a click or tap that hits a "Player" collider, it starts a sonar sweep. The existing Sonar
 * object is placed at the submarine's x and y and then pushed 2 units down z on each frame until z
 * passes −170. disparo marks a sweep in progress.
 */
using UnityEngine;
using UnityEngine.Events;

public class SubSonar : MonoBehaviour
{
    public GameObject Sonar;
    public PauseGame Pausar;
    private Vector3 Paraatras;

    public RaycastHit2D hit;
    public LayerMask maskaUI;
    public Vector3 Posicionsonar1;
    public AudioSource Radarsound;
    private bool disparo;

    void Start()
    {
        // This starting value is used only until the first click, which overwrites it.
        Paraatras= new Vector3(-5.91f, -0.5f, 1.36f);
        disparo = false;
    }

     void Update()
        
    {



        // The sweep runs before the click check, so a click starts moving the sonar on the next
        // frame. From 1.36 the sonar makes 86 steps of 2, ending at z −170.64.
        if (Paraatras.z>-170f && disparo)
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
                    // The sweep takes x and y from the submarine at the moment of the click, then
                    // resets z to the start.
                    Paraatras = transform.position;
                    Paraatras.z = 1.36f;                }
            }

        }




      
    }
  
   
}
