/*
 * A component whose Start and Update are empty, so attaching it adds no behaviour.
 */
using UnityEngine;

public class metodos_enemigos : MonoBehaviour
{
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }
}
