/*
 * Handles the dialogue answer buttons, and every handler works on the DialogueScript found at
 * Start. A handler usually checks the current line, records the choice in DialogueScript's flags,
 * hides answer buttons and moves CurrentLine to the line that continues that branch.
 * DialogueScript.Update then shows that line and uses the same flags to pick later jumps. Handlers
 * that set Answer and leave AnswerTime set keep the box from advancing. The next left click in
 * Update then schedules Closing half a second later, which closes the box.
 */
using UnityEngine;

public class AnswerScript : MonoBehaviour 
{
    public DialogueScript Dialogue;
    /// <summary>
    /// Set by handlers whose branch ends after one reply line. Update clears it on the next left
    /// click and schedules Closing.
    /// </summary>
    public bool Answer;
    // Use this for initialization
    void Start()
    {
        // Every handler reads through Dialogue, so a DialogueScript must be in the scene before
        // any button is pressed.
        Dialogue = FindObjectOfType<DialogueScript>();


    }
    public void Answer1()
    {
        if (Dialogue.CurrentLine == 1)
        {
            Dialogue.Fear1 = true;
            Answer = true;
            Dialogue.FearAnswer.SetActive(false);
            Dialogue.AngerAnswer.SetActive(false);
            Dialogue.LoveAnswer.SetActive(false);
            Dialogue.CurrentLine++;


        }
        else if (Dialogue.CurrentLine == 4)
        {
            Dialogue.Fear1 = true;
            Answer = true;
            Dialogue.FearAnswer.SetActive(false);
            Dialogue.AngerAnswer.SetActive(false);
            Dialogue.LoveAnswer.SetActive(false);
            Dialogue.CurrentLine -= 2;
        }
    }

    public void Answer2()
    {
        if (Dialogue.CurrentLine == 1)
        {
            Dialogue.Anger1 = true;
            Answer = true;
            Dialogue.FearAnswer.SetActive(false);
            Dialogue.AngerAnswer.SetActive(false);
            Dialogue.LoveAnswer.SetActive(false);
            Dialogue.CurrentLine += 2;
        }
        if (Dialogue.CurrentLine == 4)
        {
            Dialogue.Anger1 = true;
            Answer = true;
            Dialogue.FearAnswer.SetActive(false);
            Dialogue.AngerAnswer.SetActive(false);
            Dialogue.LoveAnswer.SetActive(false);
            Dialogue.CurrentLine--;
        }

        if (Dialogue.CurrentLine == 14)
        {
            Dialogue.Anger1 = true;
            Answer = true;
            Dialogue.FearAnswer.SetActive(false);
            Dialogue.AngerAnswer.SetActive(false);
            Dialogue.LoveAnswer.SetActive(false);
            Dialogue.CurrentLine += 2;
        }
    }

    /// <summary>
    /// Runs at any line: three lines forward, for example 1 to 4, where Update offers FearAnswer
    /// and NothingThanks.
    /// </summary>
    public void Answer3()
    {
        Dialogue.Neutral = true;
        Dialogue.CurrentLine += 3;
        

    }

    public void NoThanks()
    {
        Dialogue.NothingThanks.SetActive(false);
        Dialogue.FearAnswer.SetActive(false);
        Dialogue.AngerAnswer.SetActive(false);
        Dialogue.NothingThanks.SetActive(false);
        Dialogue.CurrentLine -= 4;
        Dialogue.AnswerTime = false;
        Dialogue.Close();
    }

    public void Love()
    {
        Dialogue.LoveAnswer.SetActive(false);
        Dialogue.FearAnswer.SetActive(false);
        Dialogue.AngerAnswer.SetActive(false);
        Dialogue.AnswerTime = false;
        Dialogue.Final = true;
        Dialogue.CurrentLine += 4;
    }

    /// <summary>
    /// Invoked by name from Update, so the string there must match this method's name.
    /// </summary>
    public void Closing()
    {
        
        Dialogue.Close();
        Dialogue.AnswerTime = false;
        
    }

    public void DoYouKnow()
    {
        Answer = true;
        Dialogue.AngerAnswer.SetActive(false);
        Dialogue.Fear1 = false;
        Dialogue.Final2 = true;
        Dialogue.ToScene2.SetActive(true);
        Dialogue.CurrentLine++;
    }
    public void Nothing()
    {
        Dialogue.Anger1 = true;
        Dialogue.AngerAnswer.SetActive(false);
        Answer = true;
        Dialogue.Fear1 = false;
        Dialogue.Anger1 = true;
        Dialogue.CurrentLine += 3;
    }
    public void KnockDrink()
    {
        if (Dialogue.CurrentLine == 30)
        {
            Dialogue.KnockHisDrink.SetActive(false);
            Dialogue.PatronAnger = true;
            Dialogue.Anger1 = true;
            Answer = true;
            Dialogue.CurrentLine += 1;
        }
        if (Dialogue.CurrentLine == 36)
        {
            Dialogue.KnockHisDrink.SetActive(false);
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 1;
        }
        if (Dialogue.CurrentLine == 42)
        {
            Dialogue.KnockHisDrink.SetActive(false);
            Dialogue.WalkAway.SetActive(false);
            Dialogue.PatronFinal = false;
            Dialogue.PatronAnger = true;
            Dialogue.AngerOption = true;
            Answer = true;
            Dialogue.CurrentLine += 3;

        }

    }

    public void SomethingSpecial()
    {
        Dialogue.AnswerTime = false;
        Dialogue.CurrentLine += 2;

    }
    public void Actually()
    {
        Dialogue.KnockHisDrink.SetActive(false);
        Dialogue.ToScene2.SetActive(true);
        Dialogue.PatronFinal = true;
        Dialogue.AnswerTime = false;
        Dialogue.CurrentLine++;


    }
    public void OhThankYou()
    {
        Dialogue.KnockHisDrink.SetActive(false);
        Dialogue.LoveOption = true;
        Dialogue.PatronLove = true;
        Answer = true;
        Dialogue.CurrentLine += 3;
    }
    public void DoYouKnowPatron()
    {
        Dialogue.KnockHisDrink.SetActive(false);
        Dialogue.AnswerTime = false;
        Dialogue.PatronLove = false;
        Dialogue.ToScene2.SetActive(true);
        
        Dialogue.PatronFinal = true;
        Dialogue.CurrentLine += 2;
    }
    /// <summary>
    /// At 37 this records anger and moves to 40; at 42 it moves to 44. The first target is 40, not
    /// 42, so one call can't run both branches.
    /// </summary>
    public void WalkAway()
    {
        if (Dialogue.CurrentLine == 37)
        {
            Dialogue.WalkAway.SetActive(false);
            Dialogue.PatronAnger = true;
            Dialogue.PatronLove = false;
            Dialogue.AngerOption = true;
            Answer = true;
            Dialogue.CurrentLine += 3;
        }
        if (Dialogue.CurrentLine == 42)
        {
            Dialogue.KnockHisDrink.SetActive(false);
            Dialogue.WalkAway.SetActive(false);
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 2;
        }

    }

    /// <summary>
    /// Sets the anger flags and moves four lines ahead, for example 37 to 41, where
    /// PatronFearAnswer is shown.
    /// </summary>
    public void PatronFear()
    {
        Dialogue.PatronAnger = true;
        Dialogue.AngerOption = true;
        Dialogue.PatronLove = false;
        Answer = true;
        Dialogue.CurrentLine += 4;
    }
    public void FearPool()
    {
        if (Dialogue.CurrentLine == 47)
        {
            Dialogue.FearPool.SetActive(false);
            Dialogue.AngerPool.SetActive(false);
            Answer = true;
            Dialogue.FearPoolState = true;
            Dialogue.CurrentLine += 2;
        }
        if (Dialogue.CurrentLine == 50)
        {
            Dialogue.FearPool.SetActive(false);
            Dialogue.AngerPool.SetActive(false);
            Answer = true;
            Dialogue.FearPoolState = false;
            Dialogue.AngerPoolState = true;
            Dialogue.AngerOption = true;
            Dialogue.CurrentLine++;
        }
    }
    public void AngerPool()
    {
        if (Dialogue.CurrentLine == 47)
        {
            Dialogue.FearPool.SetActive(false);
            Dialogue.AngerPool.SetActive(false);
            Answer = true;
            Dialogue.AngerPoolState = true;
            Dialogue.AngerOption = true;
            Dialogue.CurrentLine++;
        }
        if (Dialogue.CurrentLine == 50)
        {
            Dialogue.FearPool.SetActive(false);
            Dialogue.AngerPool.SetActive(false);
            Answer = true;
            Dialogue.FearPoolState = false;
            Dialogue.AngerOption = true;
            Dialogue.AngerPoolState = true;
            Dialogue.CurrentLine += 2;
        }
    }

    /// <summary>
    /// From 60 this moves to 61. BigGothSorrow makes Update set Data.HasSorrow, and makes a click
    /// at 57 jump 15 to 72 unless bigGothAnger is set.
    /// </summary>
    public void BGFear()
    {
        Answer = true;
        Dialogue.BigGothSorrow = true;
        Dialogue.CurrentLine ++;
    }

    /// <summary>
    /// From 60 this moves to 62, where Update shows Steal and Accident. The flag for this branch is
    /// set by that next choice.
    /// </summary>
    public void BGAnger()
    {
        Dialogue.AnswerTime = false;
        Dialogue.CurrentLine += 2;
    }
    /// <summary>
    /// From 60 this moves to 63, where Update shows Accident and hides Steal.
    /// </summary>
    public void BGLove()
    {
        Dialogue.AnswerTime = false;
        Dialogue.CurrentLine += 3;
    }
    public void Steal()
    {
        Dialogue.bigGothAnger = true;
        Dialogue.Accident.SetActive(false);
        Answer = true;
        Dialogue.CurrentLine += 2;
    }
    /// <summary>
    /// At 62 this sets BigGothFinal and goes to 65. At 63 it sets bigGothLove, which leads Update
    /// to set smallGothJealous, and goes to 67. Since 65 is not 63, one call runs one branch.
    /// </summary>
    public void Accident()
    {
        if (Dialogue.CurrentLine == 62)
        {
            Dialogue.BigGothFinal = true;
            Dialogue.ToScene3.SetActive(true);
            Dialogue.Accident.SetActive(false);
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 3;
        }
        if (Dialogue.CurrentLine == 63)
        {
            Dialogue.ToScene3.SetActive(true);
            Dialogue.Accident.SetActive(false);
            Dialogue.bigGothLove = true;
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 4;
        }

    }

    public void FAnswer1()
    {
        if (Dialogue.CurrentLine == 125)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 4;
        }
        else if (Dialogue.CurrentLine == 129)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 8;
        }
        else if (Dialogue.CurrentLine == 130)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 57;
        }
        else if (Dialogue.CurrentLine == 131)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 99;
        }
        else if (Dialogue.CurrentLine == 132)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 136;
        }
        else if (Dialogue.CurrentLine == 133)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 170;
        }


    }
    public void FAnswer2()
    {
        if (Dialogue.CurrentLine == 125)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 1;
        }
        else if (Dialogue.CurrentLine == 129)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 5;
        }
        else if (Dialogue.CurrentLine == 131)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 96;
        }
        else if (Dialogue.CurrentLine == 132)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 133;
        }
        else if (Dialogue.CurrentLine == 133)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 171;
        }
    }

    public void FAnswer3()
    {
        if (Dialogue.CurrentLine == 125)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 6;
        }
        else if (Dialogue.CurrentLine == 129)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 31;
        }
        else if (Dialogue.CurrentLine == 130)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 67;
        }
        else if (Dialogue.CurrentLine == 132)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 134;
        }
        else if (Dialogue.CurrentLine == 133)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 172;
        }
        else if (Dialogue.CurrentLine == 212)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 1;
        }
    }

    public void FAnswer4()
    {
        if (Dialogue.CurrentLine == 125)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 2;
        }
        else if (Dialogue.CurrentLine == 129)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 6;
        }
        else if (Dialogue.CurrentLine == 130)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 55;
        }
        else if (Dialogue.CurrentLine == 131)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 97;
        }
        else if (Dialogue.CurrentLine == 133)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 173;
        }
    }
    public void FAnswer5()
    {
        if (Dialogue.CurrentLine == 125)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 3;

        }
        else if (Dialogue.CurrentLine == 129)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 7;

        }
        else if (Dialogue.CurrentLine == 130)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 56;

        }
        else if (Dialogue.CurrentLine == 131)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 98;

        }
        else if (Dialogue.CurrentLine == 132)
        {
            Dialogue.AnswerTime = false;
            Dialogue.CurrentLine += 135;

        }
    }
    public void Test()
    {
        Dialogue.Love1 = true;
    }
    /// <summary>
    /// Answer is cleared before Invoke, so later clicks don't each queue another Closing.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0) && Answer)
        {
            Answer = false;
            Invoke("Closing", .5f);
        }
    }
}
