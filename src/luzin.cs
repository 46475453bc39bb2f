using UnityEngine;

/// <summary>
/// Restarts the sweep every frame once more than 30 frames have passed.
/// </summary>
public class luzin : MonoBehaviour
{
    public GameObject Sonar;
    public PauseGame Pausar;
    public Vector3 Paraatras;
    public float contatime;
    public bool disparo;

    void Start()
    {
        
        disparo = false;
        contatime = 0;
    }

    void Update()

    {
        // Never reset, so after frame 30 the sweep restarts every frame.
        contatime ++;


        // Each restart goes back to z 1.36, so the sonar only steps between 1.36 and -0.64 instead
        // of reaching -35.
        if (Paraatras.z > -35f && disparo)
        {
            Paraatras.z -= 2f;
            Sonar.transform.position = Paraatras;


        }
        else
        {
            disparo = false;
        }
        if (contatime>30)
        {
            disparo = true;
            Paraatras = transform.position;
            Paraatras.z = 1.36f;

        }

    }
}
