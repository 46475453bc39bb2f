/*
 * Animates a pulsing light. On each frame the light's range and the object's x and y scale grow by
 * set amounts. Both reset once the radius passes 140 or the range passes 60.
 */
using UnityEngine;
using UnityEngine.UI;

public class sonar : MonoBehaviour
{
    private const float PULSE_RANGE = 30f;
    private const float PULSE_SPEED = 20f; 
    private const float PULSE_MINIMUM = 1f; 
    public Light asda;
    public float rang,aumentarradio,aumentarrang;
    public float radio=15f;
   

    void Start()
    {
       
    }

    void Update()
    {
        // The range is applied before it is increased, so the light shows the previous frame's
        // value.
        asda.range = rang;
        rang+=aumentarrang;
        radio+=aumentarradio;
        // Either limit resets both values together, so the scale and light restart in step from a
        // radius of 15 and a range of 0.
        if(radio>140f||rang>60f){
            radio = 15f;
            rang=0f;
        }
      
                  gameObject.transform.localScale = new Vector3(radio, radio, 71f);
       
    }

   
}
