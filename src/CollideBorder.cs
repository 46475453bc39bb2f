/*
 * Moves any trigger collider tagged "Suelo" to the x value nuevaposx when it enters this trigger.
 */
using UnityEngine;

public class CollideBorder : MonoBehaviour
{
    public SubMovement Submarino;
    private Vector3 nuevapos;
    public float nuevaposx;
    void Start()
    {
        
    }

   
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D suelin)
    {
        if (suelin.tag=="Suelo")
        {
            // The floor keeps its own y but takes its z from this object.
            nuevapos = new Vector3(nuevaposx, suelin.transform.position.y, transform.position.z);
            suelin.transform.position = nuevapos;
        }
        

    }
}
