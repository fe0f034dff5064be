/*
 * Once the linked positioncheck has seen the player, slides the object sideways at 2 units per
 * second, scaled by ButtonScript.speed. The right flag picks the direction.
 */
using UnityEngine;

public class openwell : MonoBehaviour
{


    public GameObject PositionCheck;
    public bool right = true;
   

    void Update()
    {


        // Until WellOn turns true, the object stays still.
        if (PositionCheck.GetComponent<positioncheck>().WellOn)
            if (right)
            {

                Vector3 movement = new Vector3(2f, 0f, 0f);
                movement = movement * Time.deltaTime * ButtonScript.speed;
                transform.Translate(movement);
            }
            else if (!right)
            {
                Vector3 movement = new Vector3(-2f, 0f, 0f);
                movement = movement * Time.deltaTime * ButtonScript.speed;
                transform.Translate(movement);
            }
    }
}
