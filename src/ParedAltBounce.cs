/*
 * Makes an enemy tagged "Enemigo" that collides with this wall reverse its vertical drift.
 */
using UnityEngine;

public class ParedAltBounce : MonoBehaviour
{
    

    void Start()
    {
       
    }

   
    void Update()
    {
        
    }
    private void OnCollisionEnter2D(Collision2D todo)
    {
        if (todo.gameObject.tag == "Enemigo" )
        {
            print("choeq");
            // The enemy must carry Enemy2Script, since its cambiaDireccion is called directly.
            todo.gameObject.GetComponent<Enemy2Script>().cambiaDireccion();
        }
    }
}
