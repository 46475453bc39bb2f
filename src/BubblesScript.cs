/*
 * Moves a bubble up and back down on a cycle counted in unpaused frames, with a rise step chosen
 * once at random. The pause button's PauseGame is found by name in Start, and countTime and
 * auxsubida carry the cycle state from frame to frame.
 */
using UnityEngine;

public class BubblesScript : MonoBehaviour
{
    public PauseGame Pausar;
    public int speed;
    int countTime;
    float subida,auxsubida;
    void Start()
    {
        Pausar = GameObject.Find("BotonPausa").GetComponent<PauseGame>();
        countTime = 0;
        // The float overload of Random.Range gives a per-frame rise between 0.01 and 0.05 units.
        subida = Random.Range(0.01f, 0.05f);
    }

    void Update()
    {
        

        if (!Pausar.Pausa)
        {
            countTime++;
            // Frames 201 to 549 rise, and auxsubida adds up the total. For example, with subida
            // 0.02 the bubble rises 349 × 0.02 = 6.98 units.
            if(countTime > 200 && countTime < 550)
            {
                Vector3 posicionburbuja = transform.position;
                posicionburbuja.y+= subida;
                auxsubida += subida;
                transform.position =  posicionburbuja;
            }
            else if (countTime > 280)
            {
                print("enter");
                // This branch runs only once countTime reaches 550, because counts 281 to 549 are
                // taken by the rising branch. It drops the bubble by the accumulated rise and
                // restarts the cycle.
                Vector3 newvector = transform.position;
                newvector.y -= auxsubida;
                transform.position = newvector;
                auxsubida = 0;
                countTime = 0;
            }
        }

    }
}
