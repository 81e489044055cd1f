/*
 * Runs a second story scene as a key-driven state machine. Each frame, Update logs myState and
 * calls the handler for it, which writes the screen text and switches state when a key is pressed.
 * myState starts as start, the enum's default, because Start sets nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextControl : MonoBehaviour
{

    enum States {
        start,
        bedroom,
        roomie,
        parlour,
        hiding_alone,
        call_cops,
        call_alex,
        call_neighbour,
        both_hiding,
        end_level,
    }
    public Text text;
    States myState;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        print(myState);
        // Only start and bedroom have handlers; in any other state, Update just logs the state.
        if(myState == States.start)
        {
            state_start();
        }

        else if(myState == States.bedroom)
        {
            state_bedroom();
        }

    }
    void state_start()
    {
        text.text = "2:37am\n" +
        "You are woken up by strange noises from the parlour. Your roommate, Idris, is never awake at this time.\n" +
        "\n" +
        "Press I to investigate the Noise, or R to check if Idris is in his room.";

        if(Input.GetKeyDown(KeyCode.Space))
        {
            myState = States.bedroom;
        }
        else if(Input.GetKeyDown(KeyCode.I))
        {
            myState = States.parlour;
        }
        else if(Input.GetKeyDown(KeyCode.R))
        {
            myState = States.roomie;
        }
        
    }

    void state_bedroom()
    {
        text.text =  "2:37am\n" +
        "You are woken up by strange noises from the parlour. Your roommate, Idris, is never awake at this time.\n" +
        "\n" +
        "Press I to investigate the Noise, or R to check if Idris is in his room.";

        if(Input.GetKeyDown(KeyCode.I))
        {
            myState = States.parlour;
        } else if(Input.GetKeyDown(KeyCode.R))
        {
            myState = States.roomie;
        }
    }
}
