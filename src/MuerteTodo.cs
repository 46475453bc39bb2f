/*
 * Acts on whatever collides with it. Objects tagged "Fondo" are sent back to a per-layer x
 * position while keeping their y and z. Every other colliding object is destroyed.
 */
using UnityEngine;

public class MuerteTodo : MonoBehaviour
{
    public Vector3 Nuevapos1;
    public float Nuevaposx1;
    public Vector3 Nuevapos2;
    public float Nuevaposx2;
    public Vector3 Nuevapos3;
    public float Nuevaposx3;

    void Start()
    {
        
    }

  
    void Update()
    {
        
    }
    private void OnCollisionEnter2D(Collision2D todo)
    {
        if(todo.gameObject.tag == "Fondo")
        {
            // The three flags are checked independently, so if more than one is set, the last
            // matching branch sets the final x. For example, with Background1 and Background3 both
            // set, the object ends at Nuevaposx3.
            if(todo.gameObject.GetComponent<TipodeBackground>().Background1)
            {
                Nuevapos1 = new Vector3(Nuevaposx1, todo.transform.position.y, todo.transform.position.z);
                todo.transform.position = Nuevapos1;

            }
            if (todo.gameObject.GetComponent<TipodeBackground>().Background2)
            {
                Nuevapos2 = new Vector3(Nuevaposx2, todo.transform.position.y, todo.transform.position.z);
                todo.transform.position = Nuevapos2;

            }
            if (todo.gameObject.GetComponent<TipodeBackground>().Background3)
            {
                Nuevapos3 = new Vector3(Nuevaposx3, todo.transform.position.y, todo.transform.position.z);
                todo.transform.position = Nuevapos3;

            }

        }
        else
        {
            // Any object without the "Fondo" tag is destroyed on contact, including enemies and
            // floors.
            Destroy(todo.gameObject);
        }
    }
}
