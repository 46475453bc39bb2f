/*
 * Spawns one of two enemy prefabs at a random portal whenever a frame-counted accumulator reaches
 * a random limit, pausing with the shared PauseGame flag. Unlike Contador, it gives the spawned
 * enemy no speed.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Contador2 : MonoBehaviour
{
    public float Numeron;
    public float Aumentador;
    public int NumeroLimite;
    public GameObject[] Portales;
    public int NumeroPortal;
    public GameObject Enemigo1;
    public GameObject Enemigo2;
    private int tipo;
    public int TiempoInf,TiempoSup;
    public PauseGame Pausar;
    public GameObject Parent;

    
    void Start()
    {
        NumeroLimite = Random.Range(TiempoInf,TiempoSup);
        NumeroPortal = Random.Range(0, Portales.Length);
        tipo = Random.Range(0, 10);
    }

    void Update()
    {
        if (!Pausar.Pausa)
        {
            Numeron += Aumentador;
            if (Numeron >= NumeroLimite)
            {
                GameObject EnemyT;
                // tipo is 0 to 9, so each prefab is chosen half the time.
                if (tipo < 5)
                {
                    EnemyT = Instantiate(Enemigo1);
                }
                else
                {
                    EnemyT = Instantiate(Enemigo2);
                }

                EnemyT.transform.position = Portales[NumeroPortal].transform.position;
                Numeron = 0;
                // After the first spawn the limit comes from a fixed range of 2 to 4 instead of
                // TiempoInf and TiempoSup. For example, with Aumentador 0.1, the next spawn comes
                // 20 to 40 frames later.
                NumeroLimite = Random.Range(2, 5);
                NumeroPortal = Random.Range(0, Portales.Length);
                tipo = Random.Range(0, 10);
            }
        }
        
        
    }
}
