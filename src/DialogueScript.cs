/*
 * Runs a branching conversation stored as text lines indexed by CurrentLine. Start splits the text
 * asset on newlines, sets Stopper to the last line when it is 0, and opens or closes the box from
 * Flag. Each frame, Update copies choice flags into the persistent DataScript and shows
 * Lines[CurrentLine]. On a left click while the box is open and no answer is pending, it moves
 * CurrentLine through a fixed table of jumps and closing lines. It then shows the answer buttons
 * and scene objects tied to the resulting line, and closes the box at Stopper. AnswerScript
 * handlers and ActivateText write CurrentLine, flags and Stopper directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogueScript : MonoBehaviour 
{
    public DataScript Data;
    public TextAsset Dialogue;


    /// <summary>
    /// One entry per '\n'-separated line. A file with Windows line endings keeps a trailing '\r' on
    /// each entry.
    /// </summary>
    public string[] Lines;
    public GameObject DialogueBox;
    public Text Text;
    /// <summary>
    /// Index into Lines. Every line-number literal here and in AnswerScript refers to these
    /// indices, so adding or removing a line in the text asset shifts every branch after it.
    /// </summary>
    public int CurrentLine;
    /// <summary>
    /// Update closes the box when CurrentLine equals this value. A value of 0 at Start means the
    /// last line.
    /// </summary>
    public int Stopper;
    /// <summary>
    /// True while the box is open. Clicks advance only while it is true.
    /// </summary>
    public bool Flag;


    public GameObject FearAnswer;
    public GameObject AngerAnswer;
    public GameObject DoYouKnow;
    public GameObject LoveAnswer;
    public GameObject NothingThanks;
    /// <summary>
    /// True while answer buttons are up, and it blocks click advance. Update sets it on each answer
    /// line. AnswerScript handlers, Closing and NoThanks clear it.
    /// </summary>
    public bool AnswerTime;
    public bool Fear1;
    public bool Anger1;
    public bool AngerOption;
    public bool LoveOption;
    public bool Love1;
    public bool Neutral;

    public GameObject VanQuestion;
    public GameObject NothingAnswer;
    public bool Final;

    public bool Final2;

    public GameObject PatronFearAnswer;
    public GameObject DoYouKnowPatron;

    public GameObject KnockHisDrink;
    public GameObject WalkAway;
    public GameObject SomethingSpecial;
    public GameObject Actually;
    public GameObject OhThankYou;

    public GameObject FearPool;
    public GameObject AngerPool;

    public GameObject BigGothFear;
    public GameObject BigGothAnger;
    public GameObject BigGothLove;

    public GameObject Steal;
    public GameObject Accident;

    public GameObject ToScene2;
    public GameObject ToScene3;

    public GameObject Underwater;
    public GameObject Clyde;
    public GameObject Casino;
    public GameObject BarDoor;
    public GameObject StartButton;

    public GameObject KnockKnock;

    public GameObject textAnswer1;
    public GameObject textAnswer2;
    public GameObject textAnswer3;
    public GameObject textAnswer4;
    public GameObject textAnswer5;
    public GameObject textAnswer6;
    public GameObject textAnswer7;
    public GameObject textAnswer8;

    public GameObject ffearAnswer;
    public GameObject fangerAnswer;

    public GameObject SelkieAndThief;

    public bool angerUnlocked = false;
    public GameObject loveAnswer;
    public bool loveUnlocked = false;
    public GameObject sorrowAnswer;
    public bool sorrowUnlocked = false;

    public bool PatronLove;
    public bool PatronAnger;

    public bool PatronFinal;


    public bool FearPoolState;
    public bool AngerPoolState;

    public bool BigGothSorrow;
    public bool BigGothFinal;
    public bool bigGothLove;
    public bool bigGothAnger;

    public bool smallGothFinal;
    public bool smallGothSorrow;
    public bool smallGothVengeance;
    public bool smallGothJealous;


    public bool StoppingFlag;
    bool IntroFlag;

	// Use this for initialization
	void Start () 
    {
        // Update writes to Data every frame, so a DataScript must be present. DataScript calls
        // DontDestroyOnLoad, so it survives scene loads.
        Data = FindObjectOfType<DataScript>();

        if (Dialogue != null)
        {
                // Lines keeps any value set in the Inspector when Dialogue is unassigned.
                Lines = Dialogue.text.Split('\n');
        }

        if (Stopper == 0)
        {
                // For example, 120 lines give Stopper 119. A file ending in a newline adds an
                // empty last entry, which then becomes the stop line.
                Stopper = Lines.Length - 1;
        }


        // Syncs DialogueBox's active state with the Flag value set in the Inspector.
        if (Flag)
        {
            Open();
        }
        else
        {
            Close();
        }
	}
	
	// Update is called once per frame
	void Update () 
    {      

        if (!Flag)
        {
        }
         

        // Data's Has flags are only ever set to true here, so a choice made in one scene persists
        // into later scenes.
        if (LoveOption == true)
        {
            Data.HasLove = true;
        }
        if (AngerOption == true)
        {
            Data.HasAnger = true;
        }
        if (BigGothSorrow == true)
        {
            Data.HasSorrow = true;
        }
        if (BigGothSorrow == true || bigGothAnger == true)
        {
            if (StoppingFlag == false)
            {
                smallGothVengeance = true;
            }
            
        }
        if (bigGothLove == true)
        {
            smallGothJealous = true;
        }
        if (CurrentLine == 87)
        {
            StoppingFlag = true;
            smallGothVengeance = false;
        }

        // Shows the line before the click is handled, so a jump made this frame appears next
        // frame. CurrentLine must stay within Lines.
        Text.text = Lines[CurrentLine];

        if (Input.GetKeyDown (KeyCode.Mouse0) && AnswerTime == false && Flag == true)
        {
            if (CurrentLine == 0 && Fear1 == true)
            {
                CurrentLine += 14;
            }
            else if (CurrentLine == 0 && Anger1)
            {
                CurrentLine += 19;
            }
            else if (CurrentLine == 0 && Final == true)
            {
                CurrentLine += 22;
            }
            else if (CurrentLine == 0 && Final2 == true)
            {
                CurrentLine += 27;
            }
            else if(CurrentLine == 29 && PatronLove == true)
            {
                CurrentLine += 7;
            }
            else if (CurrentLine == 29 && PatronAnger == true)
            {
                CurrentLine += 14;
            }
            else if (CurrentLine == 29 && PatronFinal == true)
            {
                CurrentLine += 13;
               
            }

            else if(CurrentLine == 46 && FearPoolState == true)
            {
                CurrentLine += 4;

            }

            else if (CurrentLine == 46 && AngerPoolState == true)
            {
                CurrentLine += 7;
            }

            else if (CurrentLine == 57 && bigGothAnger == true)
            {
                CurrentLine += 14;
            }
            else if (CurrentLine == 57 && BigGothSorrow == true)
            {
                CurrentLine += 15;
            }
            else if (CurrentLine == 57 && bigGothLove == true)
            {
                CurrentLine += 16;
            }
            else if (CurrentLine == 57 && BigGothFinal == true)
            {
                CurrentLine += 17;
            }

            else if (CurrentLine == 80)
            {
                Close();
                smallGothFinal = true;
            }
            else if (CurrentLine == 87)
            {
                smallGothSorrow = true;
                Close();
            }
            else if (CurrentLine == 75 && smallGothFinal)
            {
                CurrentLine += 6;
            }
            else if (CurrentLine == 75 && smallGothVengeance)
            {
                CurrentLine += 7;
            }
            else if (CurrentLine == 75 && smallGothSorrow)
            {
                CurrentLine += 13;
            }
            else if(CurrentLine == 75 && smallGothJealous)
            {
                CurrentLine += 14;
            }
            
            
            
            

            else if (CurrentLine == 13 || CurrentLine == 21 || CurrentLine == 27 || CurrentLine == 28 || CurrentLine == 34 || CurrentLine == 35
                || CurrentLine == 39 || CurrentLine == 43 || CurrentLine == 44 || CurrentLine == 62 || CurrentLine == 69 || CurrentLine == 70 || CurrentLine == 71
                || CurrentLine == 72 || CurrentLine == 73 || CurrentLine == 81 || CurrentLine == 87 || CurrentLine == 88 || CurrentLine == 91
                || CurrentLine == 153 || CurrentLine == 159 || CurrentLine == 164 || CurrentLine == 172 || CurrentLine == 183 || CurrentLine == 196
                || CurrentLine == 204 || CurrentLine == 214 || CurrentLine == 226 || CurrentLine == 238 || CurrentLine == 241 || CurrentLine == 252 || CurrentLine == 256
                || CurrentLine == 264 || CurrentLine == 279 || CurrentLine == 287 || CurrentLine == 295 || CurrentLine == 302 || CurrentLine == 346
                ||CurrentLine == 316 || CurrentLine == 327 || CurrentLine == 338)
            {
                Close();
            }
            else if (CurrentLine == 126)
            {
                CurrentLine += 4;
            }
            else if (CurrentLine == 127)
            {
                CurrentLine += 5;
            }
            else if (CurrentLine == 128)
            {
                CurrentLine += 5;
            }
            else if (CurrentLine == 129)
            {
                CurrentLine += 6;
            }

            else if (CurrentLine == 134)
            {
                CurrentLine += 20;
            }

            else if (CurrentLine == 135)
            {
                CurrentLine += 30;
            }

            else if (CurrentLine == 136)
            {
                CurrentLine += 37;
            }

            else if (CurrentLine == 185)
            {
                CurrentLine += 20;
            }

            else if (CurrentLine == 186)
            {
                CurrentLine += 29;
            }
            else if (CurrentLine == 227)
            {
                CurrentLine += 12;
            }
            else if (CurrentLine == 228)
            {
                CurrentLine += 14;
            }
            else if (CurrentLine == 229)
            {
                CurrentLine += 28;
            }
            else if (CurrentLine == 265)
            {
                CurrentLine += 15;
            }
            else if (CurrentLine == 266)
            {
                CurrentLine += 22;
            }
            else if (CurrentLine == 268)
            {
                CurrentLine += 28;
            }
            else if (CurrentLine == 303)
            {
                CurrentLine += 4;
            }
            else if (CurrentLine == 304)
            {
                CurrentLine += 13;
            }
            else if (CurrentLine == 305)
            {
                CurrentLine += 23;
            }
            else if (CurrentLine == 306)
            {
                CurrentLine += 33;
            }
            else
            {
                CurrentLine ++;
            }

          

        }

        // Checked every frame after the click logic, so reaching 21 or 27 by any route shows
        // ToScene2 and closes the box.
        if (CurrentLine == 21)
        {
            ToScene2.SetActive(true);
            Close();
        }
        if(CurrentLine == 27)
        {
            Final = false;
            Final2 = true;
            ToScene2.SetActive(true);
            Close();
        }

        // Answer lines show their buttons and set AnswerTime on every frame they are current. Some
        // buttons are hidden by the else branches when the line changes, and others only by
        // AnswerScript handlers.
        if (CurrentLine == 1)
        {
            FearAnswer.SetActive(true);
            // AngerAnswer appears only after an earlier anger choice has set AngerOption.
            if (AngerOption == true)
            {
                AngerAnswer.SetActive(true);
            }
            VanQuestion.SetActive(true);
            if (LoveOption == true)
            {
                LoveAnswer.SetActive(true);
            }
            AnswerTime = true;
        }
        else
        {
            VanQuestion.SetActive(false);
        }

        if (CurrentLine == 4)
        {
            FearAnswer.SetActive(true);
            if (AngerOption == true)
            {
                AngerAnswer.SetActive(true);
            }
            NothingThanks.SetActive(true);
            AnswerTime = true;
        }
        else
        {
            NothingThanks.SetActive(false);
        }

        if (CurrentLine == 14)
        {
            DoYouKnow.SetActive(true);
            if(AngerOption == true)
            {
                AngerAnswer.SetActive(true);
            }
            NothingAnswer.SetActive(true);
            AnswerTime = true;
        }
        else
        {
            DoYouKnow.SetActive(false);
            NothingAnswer.SetActive(false);
        }
        
        if(CurrentLine == 30)
        {
            KnockHisDrink.SetActive(true);
            SomethingSpecial.SetActive(true);
            AnswerTime = true;
            
        }
        else
        {
            SomethingSpecial.SetActive(false);
        }
        if(CurrentLine == 32)
        {
            Actually.SetActive(true);
            OhThankYou.SetActive(true);
            AnswerTime = true;
        }
        else
        {
            Actually.SetActive(false);
            OhThankYou.SetActive(false);
        }
        if(CurrentLine == 36)
        {
            KnockHisDrink.SetActive(true);
            DoYouKnowPatron.SetActive(true);
            AnswerTime = true;
        }
        else
        {
            DoYouKnowPatron.SetActive(false);
        }
        if(CurrentLine == 37)
        {
            WalkAway.SetActive(true);
            PatronFearAnswer.SetActive(true);
            AnswerTime = true;

        }
        else
        {
            WalkAway.SetActive(false);
            PatronFearAnswer.SetActive(false);
        }
        // There is no else here, so KnockHisDrink and WalkAway stay visible after 42 until a
        // handler hides them.
        if(CurrentLine == 42)
        {
            KnockHisDrink.SetActive(true);
            WalkAway.SetActive(true);
            AnswerTime = true;
        }
        if(CurrentLine == 47 || CurrentLine == 50)
        {
            AngerPool.SetActive(true);
            FearPool.SetActive(true);
            AnswerTime = true;
        }
        // Reads Data rather than local flags, so anger or love chosen in an earlier scene unlocks
        // these buttons.
        if (CurrentLine == 60)
        {
            BigGothFear.SetActive(true);
            if (Data.HasAnger == true)
            {
                BigGothAnger.SetActive(true);
            }
            if (Data.HasLove == true)
            {
                BigGothLove.SetActive(true);
            }
            AnswerTime = true;
        }
        else
        {
            BigGothFear.SetActive(false);
            BigGothAnger.SetActive(false);
            BigGothLove.SetActive(false);
        }
        if(CurrentLine == 62)
        {
            Steal.SetActive(true);
            Accident.SetActive(true);
            AnswerTime = true;
        }
        else
        {
            Steal.SetActive(false);
        }
        if(CurrentLine == 63)
        {
            Accident.SetActive(true);
            AnswerTime = true;
        }
        if (CurrentLine == 27)
        {
            ToScene2.SetActive(true);
        }
        // Loads Scene1 by name, so that scene must be in the build settings.
        if (CurrentLine == 122)
        {
            Application.LoadLevel("Scene1");
        }
        if (CurrentLine == 87)
        {
            ToScene3.SetActive(true);
        }
        if (CurrentLine == 95)
        {
            StartButton.SetActive(false);
        }
        if (CurrentLine == 99)
        {
            Underwater.SetActive(false);
            Clyde.SetActive(true);
        }
        if (CurrentLine == 110)
        {
            Clyde.SetActive(false);
            Casino.SetActive(true);
        }
        if (CurrentLine == 112)
        {
            Clyde.SetActive(true);
            Casino.SetActive(false);
        }

        if (CurrentLine == 121)
        {
            Clyde.SetActive(false);
            BarDoor.SetActive(true);
        }
        // At 123, the persistent Data flags become the unlock flags for the final answers.
        if (CurrentLine == 123)
        {
            KnockKnock.SetActive(false);
            if (Data.HasAnger == true)
            {
                angerUnlocked = true;
            }
            if (Data.HasLove == true)
            {
                loveUnlocked = true;
            }
            if (Data.HasSorrow == true)
            {
                sorrowUnlocked = true;
            }

        }
        // The final answer lines form an else-if chain, so the closing else hides every final
        // answer button on any other line. Within the set, 131 hides anger, 132 hides love and 133
        // hides sorrow even when unlocked, and 130 doesn't activate the fear answer.
        if (CurrentLine == 125)
        {
            AnswerTime = true;
            textAnswer1.SetActive(true);
            ffearAnswer.SetActive(true);
            SelkieAndThief.SetActive(true);

            if(angerUnlocked == true)
            {
                fangerAnswer.SetActive(true);
            }
            if (loveUnlocked == true)
            {
                loveAnswer.SetActive(true);
            }
            if (sorrowUnlocked == true)
            {
                sorrowAnswer.SetActive(true);
            }
        }
        else if (CurrentLine == 129)
        {
            AnswerTime = true;
            textAnswer2.SetActive(true);
            ffearAnswer.SetActive(true);
            if (angerUnlocked == true)
            {
                fangerAnswer.SetActive(true);
            }
            if (loveUnlocked == true)
            {
                loveAnswer.SetActive(true);
            }
            if (sorrowUnlocked == true)
            {
                sorrowAnswer.SetActive(true);
            }
        }
        else if (CurrentLine == 130)
        {
            AnswerTime = true;
            textAnswer3.SetActive(true);

            if (angerUnlocked == true)
            {
                fangerAnswer.SetActive(true);
            }
            if (loveUnlocked == true)
            {
                loveAnswer.SetActive(true);
            }
            if (sorrowUnlocked == true)
            {
                sorrowAnswer.SetActive(true);
            }
        }
        else if (CurrentLine == 131)
        {
            AnswerTime = true;
            textAnswer4.SetActive(true);
            ffearAnswer.SetActive(true);
            if (angerUnlocked == true)
            {
                fangerAnswer.SetActive(false);
            }
            if (loveUnlocked == true)
            {
                loveAnswer.SetActive(true);
            }
            if (sorrowUnlocked == true)
            {
                sorrowAnswer.SetActive(true);
            }
        }
        else if (CurrentLine == 132)
        {
            AnswerTime = true;
            textAnswer5.SetActive(true);
            ffearAnswer.SetActive(true);
            if (angerUnlocked == true)
            {
                fangerAnswer.SetActive(true);
            }
            if (loveUnlocked == true)
            {
                loveAnswer.SetActive(false);
            }
            if (sorrowUnlocked == true)
            {
                sorrowAnswer.SetActive(true);
            }
        }
        else if (CurrentLine == 133)
        {
            AnswerTime = true;
            textAnswer6.SetActive(true);
            ffearAnswer.SetActive(true);
            if (angerUnlocked == true)
            {
                fangerAnswer.SetActive(true);
            }
            if (loveUnlocked == true)
            {
                loveAnswer.SetActive(true);
            }
            if (sorrowUnlocked == true)
            {
                sorrowAnswer.SetActive(false);
            }
        }
        else if (CurrentLine == 212)
        {

            AnswerTime = true;
            textAnswer7.SetActive(true);
            textAnswer8.SetActive(true);
        }
        else
        {
            
            textAnswer1.SetActive(false);
            textAnswer2.SetActive(false);
            textAnswer3.SetActive(false);
            textAnswer4.SetActive(false);
            textAnswer5.SetActive(false);
            textAnswer6.SetActive(false);
            textAnswer7.SetActive(false);
            textAnswer8.SetActive(false);

            ffearAnswer.SetActive(false);
            fangerAnswer.SetActive(false);
            loveAnswer.SetActive(false);
            sorrowAnswer.SetActive(false);
        }

        // Runs last, so a line reached this frame that equals Stopper closes the box, even if an
        // answer line just set AnswerTime.
        if (CurrentLine == Stopper)
        {
            Close();
        }
	}

    /// <summary>
    /// Open and Close are the only code here that writes Flag, and they change it together with
    /// DialogueBox.
    /// </summary>
    public void Open()
    {
        DialogueBox.SetActive(true);
        Flag = true;
    }

    public void Close()
    {
        DialogueBox.SetActive(false);
        Flag = false;
    }

    /// <summary>
    /// Replaces Lines but leaves CurrentLine and Stopper untouched, so callers set both afterwards,
    /// as ActivateText does. A null asset keeps the old lines.
    /// </summary>
    public void ReloadScript (TextAsset Text)
    {
        if (Text != null)
        {
            Lines = Text.text.Split ('\n');
        }
    }

}
