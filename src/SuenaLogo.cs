/*
 * Plays the assigned AudioSource when Sonart is called.
 */
using UnityEngine;

public class SuenaLogo : MonoBehaviour
{
    public AudioSource oe;
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    public void Sonart()
    {
        oe.Play();
    }
}
