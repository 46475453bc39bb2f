/*
 * Adds subepuntaje to the score on every unpaused frame and shows it as "Leagues: " followed by
 * the score rounded to a whole number.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContaPuntaje : MonoBehaviour
{
    public float Puntaje;
    public float subepuntaje;
    public Text MostrarPuntos;
    public PauseGame Pausar;
    void Start()
    {
        
    }

   
    void Update()
    {
        if (!Pausar.Pausa)
        {
            Puntaje += subepuntaje;
            MostrarPuntos.text = "Leagues: "+ Puntaje.ToString("0");
        }
    }
}
