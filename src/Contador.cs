/*
 * Spawns enemies at random portals. Numeron grows by Aumentador on each unpaused frame, and when
 * it reaches NumeroLimite one of two prefabs is instantiated at a randomly picked portal. Then the
 * counter, limit, portal, type and speed are all re-rolled for the next spawn.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Contador : MonoBehaviour
{
    public float Numeron;
    public float Aumentador;
    public float speedenemy;
    public int NumeroLimite;
    public GameObject[] Portales;
    public int NumeroPortal;
    public GameObject Enemigo;
    public GameObject Enemigo2;
    private int tipo;
    public int TiempoInf,TiempoSup ;
    public PauseGame Pausar;
    public GameObject Parent;
    
    void Start()
    {
        // The int overload of Random.Range excludes TiempoSup, so the limit falls in TiempoInf to
        // TiempoSup − 1.
        NumeroLimite = Random.Range(TiempoInf,TiempoSup);
        NumeroPortal = Random.Range(0, Portales.Length);
        // tipo runs from 0 to 9, so a value under 6 picks Enemigo six times in ten.
        tipo = Random.Range(0, 10);
        // The integer range gives a speed of 2, 3, 4 or 5.
        speedenemy = Random.Range(2, 6);
    }

    void Update()
    {
        if (!Pausar.Pausa)
        {
            Numeron += Aumentador;
            // For example, with Aumentador 0.05 and NumeroLimite 3, an enemy spawns after 60
            // unpaused frames.
            if (Numeron >= NumeroLimite)
            {
                GameObject EnemyT;
                if (tipo < 6)
                {
                    EnemyT = Instantiate(Enemigo);
                    EnemyT.GetComponent<EnemyScript>().speed = speedenemy;
                }
                else
                {
                    EnemyT = Instantiate(Enemigo2);
                }

                // Portales must not be empty: an empty array would make NumeroPortal 0 and this
                // index would fail.
                EnemyT.transform.position = Portales[NumeroPortal].transform.position;
                Numeron = 0;
                NumeroLimite = Random.Range(TiempoInf,TiempoSup);
                NumeroPortal = Random.Range(0, Portales.Length);
                tipo = Random.Range(0, 10);
                speedenemy = Random.Range(2, 6);
            }
        }
        
    }
}
