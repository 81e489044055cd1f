/*
 * Runs an airport text adventure as a keyboard-driven state machine. Each frame, Update calls the
 * handler for myState, which rewrites the story text and moves myState on when a key is pressed.
 * The wallet balance is stored as walletSlider.maxValue, which starts at 180 and drops with every
 * bribe paid, while the slider's current value is the amount the player is offering. FixedUpdate
 * turns these into bribeAmount and bribesPaid, and Update copies the balance into the wallet label
 * after the handler has run. Start sets up the first screen and is called again on a replay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class AirportTextController : MonoBehaviour
{
    /// <summary>
    /// Story text box, which the current state's handler overwrites on every frame.
    /// </summary>
    public Text text;
    /// <summary>
    /// Label for the remaining balance, refreshed at the end of each Update.
    /// </summary>
    public Text myWallet;
    /// <summary>
    /// Label for the slider's current offer, refreshed in FixedUpdate.
    /// </summary>
    public Text bribe;
    /// <summary>
    /// Warning that becomes visible only when E is pressed at immigration without a hired hustler;
    /// immigration_1 and arrival hide it again.
    /// </summary>
    public Text hustlerText;
    public enum Paths {success, failed, randomHaggle};

    
    

    /// <summary>
    /// Does two jobs: maxValue is the money left and value is the offer being picked, so a slider
    /// offer ranges from the $10 minimum up to the current balance.
    /// </summary>
    public Slider walletSlider;
    /// <summary>
    /// Copy of walletSlider.maxValue, taken each Update for display.
    /// </summary>
    public float wallet;
    /// <summary>
    /// Mirror of the slider value, used for the label; the handlers read walletSlider.value
    /// directly when Space confirms a bribe.
    /// </summary>
    public float bribeAmount;
    /// <summary>
    /// Threshold a Space-confirmed slider bribe must reach: bfg sets it to 20, and almost, skinny_0
    /// and skinny_1 set it to 50, each on every frame it runs.
    /// </summary>
    public float minimumBribe;
    /// <summary>
    /// Total spent, derived as 180 minus the balance; e.g. after the $10 dash and a $20 bribe the
    /// balance is 150, so this is 30.
    /// </summary>
    public float bribesPaid;
    public float bribeDiff;
    /// <summary>
    /// Last haggle roll from skinny_1, either 0 or 1.
    /// </summary>
    public int haggle;
    /// <summary>
    /// Becomes true once the hustler's offer is accepted; it unlocks E at immigration and skinny_0
    /// and lets the player pass bfg for free.
    /// </summary>
    public bool hustlerEquipped;

   

    /// <summary>
    /// One member per screen; every path ends at freedom_0 or freedom_1, then start_game_1.
    /// </summary>
    enum  States {
        start_game,
        charge_phone,
        time_penalty,
        penalty_explain,
        hustler,
        hustler_enabled,
        immigration_0,
        immigration_1,
        
        arrival, 
        bfg,
        almost,
        skinny_0,
        skinny_1,
        suitcase,
        office_0, 
        office_1,
        office_2, 
        freedom_0,
        freedom_1, 
        start_game_1,
        
        
    };

   /// <summary>
   /// Starts as start_game, the enum's default member, before Start also sets it explicitly.
   /// </summary>
   States myState;
   Paths nextPath;
    /// <summary>
    /// Resets everything a play-through changes: the first screen, the balance back to 180, the
    /// offer to its $10 floor, and the hustler flag and warning.
    /// </summary>
    void Start()
    {
        myState = States.start_game;
        walletSlider.wholeNumbers = true;
        walletSlider.maxValue = 180f;
        walletSlider.minValue = 10f;
        walletSlider.value = walletSlider.minValue;
        hustlerText.enabled = false;
        hustlerEquipped = false;
    }

    /// <summary>
    /// Runs on Unity's fixed timestep, separately from Update; bribesPaid uses the same 180 that
    /// Start gives the balance, so it counts everything taken since the last Start.
    /// </summary>
    private void FixedUpdate()
    {
        bribeAmount = walletSlider.value;
        bribe.text = ("Bribe " + bribeAmount);
        bribesPaid = 180f - walletSlider.maxValue;

    
    }
    /// <summary>
    /// Only one handler runs per frame. A state changed by a key press is drawn on the next frame,
    /// and because GetKeyDown and anyKeyDown are true only in the frame of the press, the same key
    /// does not also act on the new screen.
    /// </summary>
    void Update()
    {
        // Logs the current state every frame.
        print(myState);
        if(myState == States.start_game)
        {
            state_start_game();
        } 
        else if(myState == States.charge_phone)
        {
            state_charge_phone();
        }
        else if(myState == States.time_penalty)
        {
            state_time_penalty();
        }
        else if(myState == States.penalty_explain)
        {
            state_penalty_explain();
        }
        else if(myState == States.hustler)
        {
            state_hustler();
        }
        else if(myState == States.hustler_enabled)
        {
            state_hustler_enabled();
        }
        else if(myState == States.immigration_0)
        {
            state_immigration_0();
        }
          else if(myState == States.immigration_1)
        {
            state_immigration_1();
        }        else if (myState == States.arrival)
        {
            state_arrival();
        } else if (myState == States.bfg)
        {
            state_bfg();
        } else if (myState == States.almost)
        {
            state_almost();
        } else if (myState == States.skinny_0)
        {
            state_skinny_0();
        }
         else if (myState == States.skinny_1)
        {
            state_skinny_1();
        }
         else if (myState == States.office_2)
        {
            state_office_2();
        }
          else if (myState == States.office_0)
        {
            state_office_0();
        }
        else if (myState == States.office_1)
        {
            state_office_1();
        }      else if(myState == States.freedom_0)
        {
            state_freedom_0();
        }
         else if(myState == States.freedom_1)
        {
            state_freedom_1();
        }
          else if(myState == States.start_game_1)
        {
            state_start_game_1();
        }
       print(walletSlider.name);
       // Read after the handler, so a bribe taken this frame already shows in the balance label.
       wallet = walletSlider.maxValue;
        myWallet.text = ("You have $" + wallet);
        print("You have " + wallet);

           
        
        
    }

    /// <summary>
    /// First screen; only Space moves on.
    /// </summary>
    void state_start_game()
    {
        text.text = "Welcome home! You have just arrived at Nnamdi Azikiwe International airport after a few years out of Nigeria, attending University. Your mother tried to give you some Naira before this journey but you dismissed it, and the \"old people\" mentality with a laugh.\n" +
                    "Your objective now is to get to your waiting taxi before it leaves, while paying the least possible bribes.\n" +
                    "Good Luck!" + "\n\n" +
                    "Press Space to continue.";

           if(Input.GetKeyDown(KeyCode.Space))
           {
               myState = States.charge_phone;
           }
    }
    /// <summary>
    /// C detours through the two time-penalty screens and W goes straight to the hustler; neither
    /// choice costs money.
    /// </summary>
    void state_charge_phone()
    {
        text.text = "You spot a free mobile phone charging point. Checking your phone, your battery level is at 41%." + "\n\n" +
        "Press \"C\" Key to Charge phone, \"W\" Key to Walk away.";

        if(Input.GetKeyDown(KeyCode.C))
        {
            myState = States.time_penalty;
        } else if(Input.GetKeyDown(KeyCode.W))
        {
            myState = States.hustler;
        }

    }

    /// <summary>
    /// The penalty amounts to two extra screens, each left with any key, before the hustler.
    /// </summary>
    void state_time_penalty()
    {
        text.text = "CHARGING PHONE...";

        if(Input.anyKeyDown)
        {
            myState = States.penalty_explain;
        }

    }

    void state_penalty_explain()
    {
        text.text = "You have just been introduced to one of the penalties in this game, the Time Penalty.\n" +
        "Next time you will not be allowed off so easily, though. " + "\n\n" +
        "Press any key to continue.";

        if(Input.anyKeyDown)
        {
            myState = States.hustler;
        }

    }

    /// <summary>
    /// A hires the hustler and D declines; both lead to immigration_0, and hiring costs nothing
    /// here.
    /// </summary>
    void state_hustler()
    {
        text.text = "While waiting your turn in the Immigration line, you are approached by a man in a polo shirt with the airport name written on it.\n" +
        "He welcomes you back and offers to assist you in passing through the formalities and getting your luggage, for a small fee, of course." + "\n\n" +
        "Press \"A\" Key to Accept his offer, \"D\" Key to Decline.";

        if(Input.GetKeyDown(KeyCode.A))
        {
            myState = States.hustler_enabled;
        } else if(Input.GetKeyDown(KeyCode.D))
        {

            myState = States.immigration_0;
        }

    }

    void state_hustler_enabled()
    {

        text.text = "You have just hired your very first Professional Hustler!\nHustlers appear throughout the game and can also be bought from the store. They cost a bit, but can also save you loads.\nProviding, of course, that you equip the right one for the right stage...\n\nPress any key to continue.";
        // Set every frame while this screen shows; Start sets it back to false for a replay.
        hustlerEquipped = true;

        if (Input.anyKeyDown)
        {
            myState = States.immigration_0;
        }

    }

    /// <summary>
    /// The warning text is assigned every frame but shown only after E is pressed without the
    /// hustler; E with the hustler goes to immigration_1 at no cost.
    /// </summary>
    void state_immigration_0()
    {
        hustlerText.text = "You do not have Professional Hustler enabled! Please choose another option";
        text.text = "You finally get to your turn in the immigration queue.\n" +
        "\"Welcome back Oga. What did you bring for us?\" she asks as she checks your passport.\n\n" +
        "Press \"D\" to Dash her $10,\"E\" to Enable Professional Hustler or \"N\" to give Nothing.";

        // Dash and Nothing both lead to arrival; only Dash takes $10 from the wallet.
        if(Input.GetKeyDown(KeyCode.D))
        {
            myState = States.arrival;
            walletSlider.maxValue = walletSlider.maxValue - 10f;
        }
        else if (Input.GetKeyDown(KeyCode.N))
        {
            myState = States.arrival;
        }
        else if (Input.GetKeyDown(KeyCode.E) && hustlerEquipped == true)
        {
            myState = States.immigration_1;
        }
        else if (Input.GetKeyDown(KeyCode.E) && hustlerEquipped == false)
        {
            hustlerText.enabled = true;
        }

      
    }
    
    /// <summary>
    /// Free pass for a player who hired the hustler; any key continues to arrival.
    /// </summary>
    void state_immigration_1()
    {
        hustlerText.enabled = false;
        text.text = "You turn to the Airport Hustler but he's moved forward past the immigration line, leaving you on your own.\n" +
        "Hustlers each have their Areas of Specialty and cannot influence outside of those." + "\n" +
        "But, for now, you get a free pass.\n\n" +
        "Press any key to continue.";

        if (Input.anyKeyDown)
        {
            myState = States.arrival;
        }



    }

    /// <summary>
    /// Hides the warning that immigration_0 may have left visible. B and S choose which customs
    /// officer to approach.
    /// </summary>
    void state_arrival()
    {
        hustlerText.enabled = false;
        text.text = "The immigration officer hands back your passport and waves you through." +
        "After retrieving your luggage you head to the line of Customs officers. Do you walk toward the big fat one on the right or the skinny guy on the left?\n\n" +
        "Press B to approach the Big agent or S for the skinny agent.";

        if(Input.GetKeyDown(KeyCode.B))
        {
            myState = States.bfg;
        }
        else if(Input.GetKeyDown(KeyCode.S))
        {
            myState = States.skinny_0;
        }

    }

  /// <summary>
  /// With the hustler, any key passes for free. Without him, B pays a fixed $20, S refuses and
  /// leads to almost, and Space pays the slider amount if it is at least 20; otherwise Space also
  /// leads to almost with nothing paid.
  /// </summary>
  void state_bfg()
    {
        minimumBribe = 20f;
        if (hustlerEquipped == true)
        {
            text.text = "He checks your passport perfunctorily then, without looking into your eyes, he asks\n" +
        "\"Anything for your boys?\"\n" +
        "\"Oga, this one na my customer oo.\" Says the hustler. \"Just come from school. Allow am pass abeg.\"\n" +
        " The official hands back your passport and waves you on.\n\n" +
        "Press any key to continue.";

        if (Input.anyKeyDown)
        {
            myState = States.freedom_0;
        }
        }
        else if (hustlerEquipped == false)
        {
            text.text = "He checks your passport perfunctorily then, without looking into your eyes, he asks\n" +
        "\"Anything for your boys?\"\n" +
        "\n" +
        "Press B to Bribe him $20 or Press S to say \"Sorry, I don't have anything.\"\n" +
        "Or move the slider to select an amount to bribe him and press SPACE to confirm bribe.";

        if (Input.GetKeyDown(KeyCode.B))
        {
            myState = States.freedom_0;
            walletSlider.maxValue = walletSlider.maxValue - 20f;
        }
        else if (Input.GetKeyDown(KeyCode.S))
        {
            myState = States.almost;
        }

        if (Input.GetKeyDown(KeyCode.Space))
        {
            if (walletSlider.value >= minimumBribe)
            {
                myState = States.freedom_0;
                // Example: with a balance of 170 and the slider at 25, the balance drops to 145
                // and bribesPaid becomes 35.
                walletSlider.maxValue = walletSlider.maxValue - walletSlider.value;
            }
            else if (walletSlider.value < minimumBribe)
            {
                myState = States.almost;
            }
        }
        }

    }
    /// <summary>
    /// Second officer, reached after refusing or offering too little at bfg. B pays $20 and goes to
    /// skinny_1, while S refuses and goes to office_0.
    /// </summary>
    void state_almost()
    {
        text.text = "He returns your passport and turns to the next person in line. \n"+
      "\"You can go.\"\n"+
       "You make your way triumphantly toward the exit until...\n"+
      "\"You! Come here.\"\n"+
      "The skinny one has called you over. He instructs you to open your suitcase. When you do, he flicks uninterestedly through your personal belongings and finally asks, \"So what have you brought for us?\"\n" +
      "\n" +
      "Press B to Bribe him $20 or S to say \"Sorry, I don't have anything.\"\n" +
      "Or move the slider to select an amount to bribe him and press SPACE to confirm bribe.";
      minimumBribe = 50f;



        if (Input.GetKeyDown(KeyCode.B))
        {
            myState = States.skinny_1;
            walletSlider.maxValue = walletSlider.maxValue - 20f;
        }
        else if(Input.GetKeyDown(KeyCode.S))
        {
            myState = States.office_0;
        }
        else if(Input.GetKeyDown(KeyCode.Space))
        {
            myState = States.freedom_0;
        }
        
        // Runs after the chain above on the same Space press and takes the bribe only when it is
        // enough; a smaller one leads to office_0 and stays in the wallet.
        if (Input.GetKeyDown(KeyCode.Space))
        {
                        if (walletSlider.value >= minimumBribe)
            {
                myState = States.freedom_0;
                walletSlider.maxValue = walletSlider.maxValue - walletSlider.value;
            }
            else if (walletSlider.value < minimumBribe)
            {
                myState = States.office_0;
            }
        }


    }

    /// <summary>
    /// Direct route to the skinny officer. B pays $10 and goes to skinny_1. Space checks the slider
    /// in three bands: 50 or more is paid and goes free, 20 to 49 is paid and goes to skinny_1, and
    /// under 20 pays nothing and goes to office_0. E goes free only with the hustler; without him E
    /// does nothing.
    /// </summary>
    void state_skinny_0()
    {
        text.text = "You walk up to the skinny customs officer and present your passport. He instructs you to open your suitcase. When you do, he flicks uninterestedly through your personal belongings and finally asks, \"So what have you brought for us?\"\n" +
        "\n" +
        "Press B to offer $10 bribe, SPACE to confirm slider bribe amount, E to enable Hustler or S to say \"Sorry, I don't have anything.\"";
        minimumBribe = 50f;


        if (Input.GetKeyDown(KeyCode.B))
        {
            myState = States.skinny_1;
            walletSlider.maxValue = walletSlider.maxValue - 10f;
            
        }
        else if(Input.GetKeyDown(KeyCode.S))
        {
            myState = States.office_0;
        }

        else if (Input.GetKeyDown(KeyCode.Space))
        {
            if (walletSlider.value >= minimumBribe)
            {
                myState = States.freedom_0;
                walletSlider.maxValue = walletSlider.maxValue - walletSlider.value;
            }
            else if(walletSlider.value >= 20f && walletSlider.value < minimumBribe)
            {
                myState = States.skinny_1;
                // Example: slider at 30 with a balance of 180 leaves 150 and leads to skinny_1.
                walletSlider.maxValue = walletSlider.maxValue - walletSlider.value;
            }
             else if (walletSlider.value < minimumBribe)
            {
                myState = States.office_0;
            }
        }
        else if(Input.GetKeyDown(KeyCode.E) && hustlerEquipped == true)
        {
            myState = States.freedom_0;
        }

        


    }

     void state_skinny_1()
    {
        text.text = "\"Small change like that? Bros, you haven't even started trying.\"\n" +
        "\"Oga, I'm just a student,\" you say. \"I don't have much at all. Anyhow, sha...\"" + "\n" + 
        "\n" +
        "Adjust slider and press SPACE to offer new bribe.\n" +
        "Or press H to attempt a Haggle. Note that Haggles have a random chance of success or failure.\n" +
        "Or press I to insist you have no more.";

        minimumBribe = 50f;


         if (Input.GetKeyDown(KeyCode.Space))
        {
            if (walletSlider.value >= minimumBribe)
            {
                myState = States.freedom_0;
                walletSlider.maxValue = walletSlider.maxValue - walletSlider.value;
            }
             else if (walletSlider.value < minimumBribe)
            {
                myState = States.office_1;
            }
        } 
        else if(Input.GetKeyDown(KeyCode.I))
        {
            myState = States.freedom_0;
        }
        else if(Input.GetKeyDown(KeyCode.H))
        {
            // A successful haggle goes free, as a big enough bribe does; a failed one goes to the office.
            haggle = Random.Range(0, 2);
            myState = haggle == 0 ? States.freedom_0 : States.office_1;
        }


    }

    /// <summary>
    /// Reached by refusing to pay the skinny officer; B leads to office_1 and L to office_2.
    /// </summary>
    void state_office_0()
    {
        text.text = "He tells you to zip up your suitcase and follow him. When you do, he takes you into an office where there's a tall officer behind a desk who he instructs to \"scan\" you.\n" +
        "\n" +
        "Press B to Bribe him $50 or L to let him Leave";

        // B here only offers the $50; office_1 and office_2 take their bribes from the wallet.
        if (Input.GetKeyDown(KeyCode.B))
        {
            myState = States.office_1;

        }
        else if(Input.GetKeyDown(KeyCode.L))
        {
            myState = States.office_2;
        }
    }

    /// <summary>
    /// The $100 is taken here whichever route led in; e.g. after the $10 dash this leaves 70, and
    /// freedom_0 then reports $110.
    /// </summary>
    void state_office_1()
    {
        text.text = "You approach him with $50 in hand.\n" +
        "\"Officer, all this isn't necessary. Take, hold this one.\"\n" +
        "You both haggle a bit and he demands $100." + "\n" +
        "\n" +
        "Press B to Bribe him $100 or L to let him Leave";

        if (Input.GetKeyDown(KeyCode.B))
        {
            myState = States.freedom_0;
            walletSlider.maxValue = walletSlider.maxValue - 100f;

        }
        else if (Input.GetKeyDown(KeyCode.L))
        {
            myState = States.office_2;
        }
    }
     /// <summary>
     /// B pays $50 and goes free; A takes the long route to freedom_1 with nothing more paid.
     /// </summary>
     void state_office_2()
    {
        text.text = "You approach the tall officer behind the desk.\n" +
        "\n" +
        "Press B to Bribe him $50 or A to Ask how long it will take.";

        if (Input.GetKeyDown(KeyCode.B))
        {
            myState = States.freedom_0;
            walletSlider.maxValue = walletSlider.maxValue - 50f;

        }
        else if(Input.GetKeyDown(KeyCode.A))
        {
            myState = States.freedom_1;
        }
    }

    /// <summary>
    /// Reports bribesPaid, which FixedUpdate keeps at 180 minus the balance, so every earlier
    /// payment is included, the immigration dash among them.
    /// </summary>
    void state_freedom_0()
    {
        text.text = "He thanks you, returns your passport and waves you on\n" +
        "Congratulations! You have made it out of the airport, after losing only $" + bribesPaid + " to corruption!" + "\n" +
        "\n"+
        "Press Space to play the next level";
        if (Input.GetKeyDown(KeyCode.Space))
        {
            myState = States.start_game_1;
        }
    }

    /// <summary>
    /// Reached only from office_2 by asking; Space moves on just as it does in freedom_0.
    /// </summary>
    void state_freedom_1()
    {
        text.text = "4 hours later, you have been searched, undergone a full body scan, your urine tested and finally allowed to leave.\n" +
        "Congratulations! You have made it out of the airport without paying a single bribe! Your ride home left hours ago, but you don't mind hauling your luggage via the overcrowded buses because you have HONOUR!" + "\n" +
        "\n"+
        "Press Space to play the next level";
        if (Input.GetKeyDown(KeyCode.Space))
        {
            myState = States.start_game_1;
        }
    }

    /// <summary>
    /// Space replays from the first screen with the balance back at 180; Q exits a built player and
    /// has no effect in the editor.
    /// </summary>
    void state_start_game_1()
    {
        text.text = "You finally get home, it's late, and you're too tired to eat so you go straight to bed. You are woken by a strange noise. The time is 2:15am. You turn over to go back to sleep.\n" +
        "\n"+
        "Press Space to replay, or Q to Quit.";
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // A replay starts as the first run does.
            Start();
        } else if(Input.GetKeyDown(KeyCode.Q))
        {
            Application.Quit();
        }


    }
}
