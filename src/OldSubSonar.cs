/*
 * Fires a sonar on a click or tap that hits a "Player" collider. The previous sonar is destroyed,
 * a new Sonar instance is placed at a fixed offset from this object, and the radar sound plays.
 * SonarAntiguo holds the live instance, so only one sonar from this component exists at a time.
 */
using UnityEngine;

public class OldSubSonar : MonoBehaviour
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
        // This offset moves the sonar back 6 units and down 0.5 units, and 11 units along z from
        // this object.
        Paraatras= new Vector3(-6f, -0.5f, 11f);
        disparo = false;
    }

     void Update()
        
    {
            if (Input.GetMouseButtonDown(0) && !Pausar.Pausa)
            {
                Ray rayo = Camera.main.ScreenPointToRay(Input.mousePosition);
                // The 2D ray is limited to 10 units and to colliders on maskaUI.
                hit = Physics2D.Raycast(rayo.origin, rayo.direction, 10, maskaUI);
                if (hit.collider != null)
                {
                    if (hit.collider.tag == "Player")
                    {
                        // The old sonar is removed before the new one is spawned, so firing again
                        // replaces the sonar instead of adding another one.
                        Destroy(SonarAntiguo);
                        GameObject NuevoSonar = Instantiate(Sonar);
                        NuevoSonar.transform.position = transform.position + Paraatras;
                        // Posicionsonar1 keeps the spawn point of the latest sonar.
                        Posicionsonar1 = NuevoSonar.transform.position;
                        SonarAntiguo = NuevoSonar;
                        Radarsound.Play();

                     }
                }

            }
    }

    private void OnMouseDown()
    {
        if (!Pausar.Pausa)
        {


            if (Input.GetMouseButtonDown(0))
            {

            }
        }
    }

   
}
