using UnityEngine;

/// <summary>
/// Starts a new sweep once more than 30 frames have passed since the last one.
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
        contatime ++;


        // Each sweep starts at z 1.36 and steps down to -35.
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
            contatime = 0;
            Paraatras = transform.position;
            Paraatras.z = 1.36f;

        }

    }
}
