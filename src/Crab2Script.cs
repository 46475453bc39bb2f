/*
 * When the player enters the trigger, it sets the crab animator's CloseBy flag and spawns a
 * Bubbles instance at the crab.
 */
using UnityEngine;

public class Crab2Script : MonoBehaviour
{
    public Animator Craby;
    public GameObject Bubbles;
    void Start()
    {
        
    }

   
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D playeron)
    {
        if(playeron.gameObject.tag == "Player")
        {
            Craby.SetBool("CloseBy", true);
            // A new instance is made on each entry by the player, so repeated entries stack up
            // bubble objects.
            GameObject BurbujasJuntas = Instantiate(Bubbles);
            BurbujasJuntas.transform.position = transform.position;

        }
    }
}
