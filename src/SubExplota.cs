/*
 * When MenuDeather2 is called, it removes the submarine object, shows the death menu and plays the
 * game-over sound.
 */
using UnityEngine;
using UnityEngine.Events;

public class SubExplota : MonoBehaviour
{
    public GameObject Submi;
    public GameObject MenuDeath;
    public AudioSource GameOver;
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    
    /// <summary>
    /// Submi is destroyed before the menu appears, so nothing is left to move or collide behind the
    /// menu.
    /// </summary>
    public void MenuDeather2()
    {
        Destroy(Submi);
        MenuDeath.SetActive(true);
        GameOver.Play();
    }
}
