/*
 * Moves an enemy back at half its speed vector plus Haciaatras, drifting it vertically by
 * deltaEnemy per unpaused frame. The vertical direction flips when cambiaDireccion is called.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class Enemy2Script : MonoBehaviour
{
    public Vector3 Haciaatras;
    public Vector3 speed;
    public float ace;
    public PauseGame Pausar;
    public GameObject parent;
    private int tipo;
    public float deltaEnemy;

    void Start()
    {
        Pausar = GameObject.Find("BotonPausa").GetComponent<PauseGame>();
        tipo = Random.Range(0, 10);
        ace = 3f;
    }

    void Update()
    {
        if (!Pausar.Pausa)
        { 
             // Dividing the Vector3 speed by 2 halves every component before it is added to
             // Haciaatras.
             transform.Translate((Haciaatras + speed/2)* Time.deltaTime);
             Vector3 posicion = transform.position;
             // This drift is per frame, not scaled by deltaTime, so its speed depends on frame
             // rate.
             posicion.y += deltaEnemy;
        transform.position = posicion;
        }

    }
    /// <summary>
    /// ParedAltBounce calls this on contact with a wall, which turns an upward drift into a
    /// downward one or back.
    /// </summary>
    public void cambiaDireccion()
    {
        deltaEnemy = -deltaEnemy;
    }
}
