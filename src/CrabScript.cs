/*
 * Drives a crab animator: the player entering the trigger sets CloseBy, and OpenCrab switches the
 * crab to its open state.
 */
using UnityEngine;

public class CrabScript : MonoBehaviour
{
    public Animator Craby;
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D playeron)
    {
        if (playeron.gameObject.tag == "Player")
        {
            Craby.SetBool("CloseBy",true);

        }
    }
    /// <summary>
    /// CloseBy is cleared before Open is set, so the animator is not left with both flags true.
    /// </summary>
    public void OpenCrab()
    {
        Craby.SetBool("CloseBy", false);
        Craby.SetBool("Open",true);
    }
}
