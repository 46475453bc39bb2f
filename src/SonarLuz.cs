/*
 * Moves a sonar light by a fixed step Vectorsuma on each unpaused frame and destroys it once its
 * lifetime counter reaches tiempoparamuerte. If Submarino is not assigned, it looks the submarine
 * up and copies its forward values.
 */
using UnityEngine;

public class SonarLuz : MonoBehaviour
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
    public Vector3 posionahora;
    public Vector3 posionnueva, Vectorsuma;

    void Start()
    {
        Pausar = GameObject.Find("BotonPausa").GetComponent<PauseGame>();
        // The sub is looked up and its values copied when Submarino is not assigned.
        if (Submarino == null)
        {
            Submarino = GameObject.Find("Submarino").GetComponent<SubMovement>();
            MoverseAdelante = Submarino.MoverseAdelante;
            velocidadadelante = Submarino.velocidadadelante;
            posionahora = gameObject.transform.position;
            

        }

            

    }

    void Update()
    {
     
        if (!Pausar.Pausa)
        {
            // The position comes from posionahora rather than from the transform, so moves made by
            // other code are overwritten. When Submarino is assigned in the Inspector, posionahora
            // keeps its serialized value at the start.
            posionnueva = posionahora + Vectorsuma;
            transform.position = posionnueva;
            posionahora = posionnueva;
        // Lifetime is counted in frames. For example, muerteavanza 1 and tiempoparamuerte 60
        // destroy the light after 60 unpaused frames.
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
}
