/*
 * Moves an enemy along Haciaatras at its speed, which Contador sets when it spawns the enemy, and
 * halts it while the game is paused.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour
{
    public Vector3 Haciaatras;
    public float speed;
    public PauseGame Pausar;
    public GameObject parent;

    void Start()
    {
        Pausar = GameObject.Find("BotonPausa").GetComponent<PauseGame>();
    }

    void Update()
    {
        if (!Pausar.Pausa) {


            // The motion is in local space and scaled by deltaTime.
            transform.Translate(Haciaatras * speed * Time.deltaTime);
            
        }
        
    }
}
