/*
 * Holds flags that tell MuerteTodo which x position to send a "Fondo" object back to.
 */
using UnityEngine;

public class TipodeBackground : MonoBehaviour
{
    public bool Background1;
    public bool Background2;
    public bool Background3;
    void Start()
    {
       
    }

   
    void Update()
    {
        
    }
}
