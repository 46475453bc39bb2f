/*
 * Bobs a bubble by counting unpaused frames: it rises one unit per frame for part of the cycle,
 * then snaps back down. The PauseGame is looked up by the name of the pause button.
 */
using UnityEngine;

public class BubblesScript2 : MonoBehaviour
{
    public PauseGame Pausar;
    public int speed;
    int countTime;
    void Start()
    {
        Pausar = GameObject.Find("BotonPausa").GetComponent<PauseGame>();
        countTime = 0;
    }

    void Update()
    {
        

        if (!Pausar.Pausa)
        {
            countTime++;
            // At countTime 25 neither branch runs, so one frame passes with no movement before the
            // drop at 26.
            if(countTime > 7 && countTime < 25)
            {
                Vector3 posicionburbuja = transform.position;
                posicionburbuja.y++;
                transform.position =  posicionburbuja;
            }
            else if (countTime > 25)
            {
                Vector3 newvector = transform.position;
                // Drops the 17 units that frames 8 to 24 rose, back to the cycle's start.
                newvector.y -= 17;
                transform.position = newvector;
                countTime = 0;
            }
        }

    }
}
