/*
 * Shows random speech bubbles for ten plant characters. On every 100th frame, if no bubble cycle
 * is running, Update picks a number from 0 to 10. SetGassDialogNum turns that number into a
 * GassDialogState, and the GassDialogFuncting coroutine acts on it. A plant state shows only that
 * plant's bubble, with one of two lines, for 3.5 seconds, unless the plant's _Black cover object
 * is active in the hierarchy. The None state hides every bubble and pauses for nine seconds.
 * IsDialog is the shared flag that keeps Update from starting a new cycle while a coroutine is
 * still waiting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Ctrl_GassDiaslogItem : MonoBehaviour
{
    /// <summary>
    /// SetGassDialogNum writes this, and the coroutine reads it in the same RunGassDialogOperation
    /// call. Start and every new pick overwrite any value set in the Inspector.
    /// </summary>
    public GassDialogState _CurrentGassDialogState;

    /// <summary>
    /// 植物综合，对话框
    /// </summary>
    public GameObject Go_LucidumDialog;//灵芝
    /// <summary>
    /// Each *_Black object is only tested with activeInHierarchy. While it is active, its plant's
    /// bubble is never opened, and the pick becomes a no-op.
    /// </summary>
    public GameObject LucidumDialog_Black;

    /// <summary>
    /// Like Go_LucidumDialog, every Go_*Dialog bubble needs a first child with a Text component to
    /// receive the chosen line.
    /// </summary>
    public GameObject Go_GinsengDialog;//人参
    public GameObject GinsengDialog_Black;

    public GameObject Go_LitchiDialog;//荔枝
    public GameObject LitchiDialog_Black;

    public GameObject Go_PumpkinDialog;//南瓜
    public GameObject PumpkinDialog_Black;

    public GameObject Go_DurianDialog;//榴莲
    public GameObject DurianDialog_Black;

    public GameObject Go_PitayaDialog;//火龙果
    public GameObject PitayaDialog_Black;

    public GameObject Go_BromelDialog;//凤梨
    public GameObject BromelDialog_Black;

    public GameObject Go_MangoDialog;//芒果
    public GameObject MangoDialog_Black;

    public GameObject Go_LongcaoDialog;//龙草
    public GameObject LongcaoDialog_Black;

    public GameObject Go_FlowerDialog;//鲜花
    public GameObject FlowerDialog_Black;

    /// <summary>
    /// True only while a coroutine is inside its wait, and Update polls it. Because it is public,
    /// other code that sets it true also pauses new picks until it is cleared.
    /// </summary>
    public bool IsDialog;


    void Start()
    {
        // Start resets the state to None. This value matters little, because every pick from 0 to
        // 10 assigns the state before the coroutine reads it.
        _CurrentGassDialogState = GassDialogState.None;
    }

    void Update()
    {
        // The gap between checks is counted in rendered frames, so its length depends on frame
        // rate: about 1.7 seconds at 60 frames per second, about 3.3 seconds at 30.
        if (Time.frameCount%100 == 0)
        {
            // While a cycle is waiting, checks are skipped. The first check after IsDialog turns
            // false starts the next cycle, so the real gap between bubbles is the wait plus up to
            // 100 frames.
            if (!IsDialog)
            {
                RunGassDialogOperation();
            }

            
        }

    }


    /// <summary>
    /// Picks, maps and starts a cycle in one call. A direct call does not look at IsDialog, so a
    /// second coroutine can overlap a running one, and whichever finishes first clears the flag.
    /// </summary>
    public void RunGassDialogOperation()
    {
        // The int overload excludes its upper bound, so the result is 0 to 10. Each of the eleven
        // states, None included, has a one-in-eleven chance.
        int a = Random.Range(0, 11);

        SetGassDialogNum(a);

        // 3.5 seconds is how long a plant bubble blocks new picks. The None case turns the same
        // value into a nine-second pause.
        StartCoroutine(GassDialogFuncting(3.5f));
    }

    /// <summary>
    /// Maps 0 to None and 1 to 10 to the plants in enum order. Any other number matches no branch
    /// and leaves _CurrentGassDialogState unchanged, so the coroutine repeats the previous state.
    /// </summary>
    public void SetGassDialogNum(int random)
    {
        if (random == 0)
        {
            _CurrentGassDialogState = GassDialogState.None;
        }
        else if (random == 1)
        {
            _CurrentGassDialogState = GassDialogState.Lucidum;
        }
        else if (random == 2)
        {
            _CurrentGassDialogState = GassDialogState.Ginseng;
        }
        else if (random == 3)
        {
            _CurrentGassDialogState = GassDialogState.Litchi;
        }
        else if (random == 4)
        {
            _CurrentGassDialogState = GassDialogState.Pumpkin;
        }
        else if (random == 5)
        {
            _CurrentGassDialogState = GassDialogState.Durian;
        }
        else if (random == 6)
        {
            _CurrentGassDialogState = GassDialogState.Pitaya;
        }
        else if (random == 7)
        {
            _CurrentGassDialogState = GassDialogState.Bromel;
        }
        else if (random == 8)
        {
            _CurrentGassDialogState = GassDialogState.Mango;
        }
        else if (random == 9)
        {
            _CurrentGassDialogState = GassDialogState.Longcao;
        }
        else if (random == 10)
        {
            _CurrentGassDialogState = GassDialogState.Flower;
        }
    }

    IEnumerator GassDialogFuncting(float WaiTime)
    {

        // Every plant case follows one pattern: test the cover, set IsDialog, choose a line, show
        // only that bubble, write the text, wait, then clear IsDialog. The bubble is not hidden
        // when the wait ends. It stays up until a later pick shows another bubble or picks None.
        switch (_CurrentGassDialogState)
        {
            case GassDialogState.None:
                {
                    // None hides all ten bubbles whether or not their covers are shown, and it is
                    // the only path that leaves no bubble visible.
                    Go_LucidumDialog.SetActive(false);
                    Go_GinsengDialog.SetActive(false);
                    Go_LitchiDialog.SetActive(false);

                    Go_PumpkinDialog.SetActive(false);
                    Go_DurianDialog.SetActive(false);
                    Go_PitayaDialog.SetActive(false);

                    Go_BromelDialog.SetActive(false);
                    Go_MangoDialog.SetActive(false);
                    Go_LongcaoDialog.SetActive(false);
                    Go_FlowerDialog.SetActive(false);
                    // The flag is set only after the bubbles are hidden but before the wait, so
                    // Update cannot start a pick during the pause.
                    IsDialog = true;
                    // With WaiTime 3.5, this is 3.5 * 2 + 2 = 9 seconds of quiet, compared with
                    // 3.5 seconds for a plant bubble.
                    yield return new WaitForSeconds(WaiTime*2+2);
                    IsDialog = false;
                }
                break;

            case GassDialogState.Lucidum:
                {
                    // If the cover is shown, the whole case is skipped: IsDialog stays false, the
                    // previous bubble stays visible, and the coroutine ends at once. The next pick
                    // can then come on the next 100th frame.
                    if (!LucidumDialog_Black.activeInHierarchy)
                    {
                        IsDialog = true;

                        string Lucidum = "";

                        // The int Range(1, 3) returns only 1 or 2, so each of the two lines has an
                        // even chance. Every plant case uses the same split.
                        if (Random.Range(1, 3) == 1)
                        {
                            Lucidum = "多浇水，多灌溉！";
                        }
                        else
                        {
                            Lucidum = "吾辈楷模就是你！";
                        }

                        // All ten bubbles are set explicitly, so whichever bubble the previous
                        // pick left visible is turned off and only one shows at a time.
                        Go_LucidumDialog.SetActive(true);
                        Go_GinsengDialog.SetActive(false);
                        Go_LitchiDialog.SetActive(false);

                        Go_PumpkinDialog.SetActive(false);
                        Go_DurianDialog.SetActive(false);
                        Go_PitayaDialog.SetActive(false);

                        Go_BromelDialog.SetActive(false);
                        Go_MangoDialog.SetActive(false);
                        Go_LongcaoDialog.SetActive(false);
                        Go_FlowerDialog.SetActive(false);

                       // Writes into the Text on the bubble's first child. If the bubble has no
                       // child, or that child has no Text, this line throws and the coroutine
                       // stops before the wait, leaving IsDialog true.
                       Go_LucidumDialog.transform.GetChild(0).GetComponent<Text>().text= Lucidum;

                        // During this wait IsDialog blocks new picks. Afterwards the flag is
                        // cleared, but the Lucidum bubble stays on screen.
                        yield return new WaitForSeconds(WaiTime);
                        IsDialog = false;
                    }
                }
                break;

            case GassDialogState.Ginseng:
                {
                    // Tests GinsengDialog_Black in the same way. Because activeInHierarchy also
                    // depends on parents, a cover that is active itself but sits under an inactive
                    // parent does not block this bubble.
                    if (!GinsengDialog_Black.activeInHierarchy)
                    {
                        IsDialog = true;

                        // The line is chosen before any bubble changes, so the text assignment
                        // below always has one of the two strings.
                        string  Ginseng = "";

                        if (Random.Range(1, 3) == 1)
                        {
                            Ginseng = "看什么看？";
                        }
                        else
                        {
                            Ginseng = "打你哦！";
                        }

                        Go_LucidumDialog.SetActive(false);
                        // Only the Ginseng bubble is switched on. If Ginseng was also the previous
                        // pick, the same bubble stays up and only its text may change.
                        Go_GinsengDialog.SetActive(true);
                        Go_LitchiDialog.SetActive(false);

                        Go_PumpkinDialog.SetActive(false);
                        Go_DurianDialog.SetActive(false);
                        Go_PitayaDialog.SetActive(false);

                        Go_BromelDialog.SetActive(false);
                        Go_MangoDialog.SetActive(false);
                        Go_LongcaoDialog.SetActive(false);
                        Go_FlowerDialog.SetActive(false);

                        // Needs the same first-child Text layout as every other bubble.
                        Go_GinsengDialog.transform.GetChild(0).GetComponent<Text>().text = Ginseng;

                        yield return new WaitForSeconds(WaiTime);
                        IsDialog = false;
                    }
                }
                break;

            case GassDialogState.Litchi:
                {
                    // The Litchi cover check gates the case exactly as in the other plants: a
                    // shown cover means no IsDialog change and no wait.
                    if (!LitchiDialog_Black.activeInHierarchy)
                    {
                        IsDialog = true;

                        string  Litchi = "";

                        if (Random.Range(1, 3) == 1)
                        {
                            Litchi = "觉得自己萌萌哒!";
                        }
                        else
                        {
                            Litchi = "我吃多了上火··";
                        }

                        Go_LucidumDialog.SetActive(false);
                        Go_GinsengDialog.SetActive(false);
                        // Turning Litchi on while the other nine are turned off keeps the
                        // one-bubble rule, whatever the last cycle showed.
                        Go_LitchiDialog.SetActive(true);

                        Go_PumpkinDialog.SetActive(false);
                        Go_DurianDialog.SetActive(false);
                        Go_PitayaDialog.SetActive(false);

                        Go_BromelDialog.SetActive(false);
                        Go_MangoDialog.SetActive(false);
                        Go_LongcaoDialog.SetActive(false);
                        Go_FlowerDialog.SetActive(false);

                         Go_LitchiDialog.transform.GetChild(0).GetComponent<Text>().text = Litchi;

                        // This wait ends the same 3.5 seconds after the text is set. The next pick
                        // can follow at the next 100th frame after that.
                        yield return new WaitForSeconds(WaiTime);
                        IsDialog = false;
                    }
                }
                break;

            case GassDialogState.Pumpkin:
                {
                    // Pumpkin's case runs only while PumpkinDialog_Black is hidden in the
                    // hierarchy.
                    if (!PumpkinDialog_Black.activeInHierarchy)
                    {
                        IsDialog = true;

                        string  Pumpkin = "";

                        if (Random.Range(1, 3) == 1)
                        {
                            Pumpkin = "我肉可香了！";
                        }
                        else
                        {
                            Pumpkin = "小老弟，来一口?";
                        }


                        Go_LucidumDialog.SetActive(false);
                        Go_GinsengDialog.SetActive(false);
                        Go_LitchiDialog.SetActive(false);

                        // The Pumpkin bubble is the only one left active after these ten calls.
                        Go_PumpkinDialog.SetActive(true);
                        Go_DurianDialog.SetActive(false);
                        Go_PitayaDialog.SetActive(false);

                        Go_BromelDialog.SetActive(false);
                        Go_MangoDialog.SetActive(false);
                        Go_LongcaoDialog.SetActive(false);
                        Go_FlowerDialog.SetActive(false);

                        // Writes the chosen Pumpkin line into the bubble's first child, replacing
                        // whatever text the bubble showed last time.
                        Go_PumpkinDialog.transform.GetChild(0).GetComponent<Text>().text = Pumpkin;

                        yield return new WaitForSeconds(WaiTime);
                        IsDialog = false;
                    }
                }
                break;

            case GassDialogState.Durian:
                {
                    // Durian's cover is checked once, when the case starts. Showing the cover
                    // during the 3.5-second wait does not hide the bubble.
                    if (!DurianDialog_Black.activeInHierarchy)
                    {
                        IsDialog = true;

                        string  Durian = "";

                        if (Random.Range(1, 3) == 1)
                        {
                            Durian = "你懂的！";
                        }
                        else
                        {
                            Durian = "霸特··";
                        }

                        Go_LucidumDialog.SetActive(false);
                        Go_GinsengDialog.SetActive(false);
                        Go_LitchiDialog.SetActive(false);

                        Go_PumpkinDialog.SetActive(false);
                        // Only Durian is activated. The calls for the other bubbles are the same
                        // as in every plant case.
                        Go_DurianDialog.SetActive(true);
                        Go_PitayaDialog.SetActive(false);

                        Go_BromelDialog.SetActive(false);
                        Go_MangoDialog.SetActive(false);
                        Go_LongcaoDialog.SetActive(false);
                        Go_FlowerDialog.SetActive(false);

                        Go_DurianDialog.transform.GetChild(0).GetComponent<Text>().text = Durian;

                        // IsDialog blocks new picks for the full wait, even if the Durian cover is
                        // shown during it.
                        yield return new WaitForSeconds(WaiTime);
                        IsDialog = false;
                    }
                }
                break;

            case GassDialogState.Pitaya:
                {
                    // Pitaya's turn is skipped entirely while its cover is visible in the
                    // hierarchy.
                    if (!PitayaDialog_Black.activeInHierarchy)
                    {
                        IsDialog = true;

                        string  Pitaya = "";

                        if (Random.Range(1, 3) == 1)
                        {
                            Pitaya = "魔棒魔棒！";
                        }
                        else
                        {
                            Pitaya = "变变变·";
                        }

                        Go_LucidumDialog.SetActive(false);
                        Go_GinsengDialog.SetActive(false);
                        Go_LitchiDialog.SetActive(false);

                        Go_PumpkinDialog.SetActive(false);
                        Go_DurianDialog.SetActive(false);
                        // Pitaya is the only bubble switched on by this case.
                        Go_PitayaDialog.SetActive(true);

                        Go_BromelDialog.SetActive(false);
                        Go_MangoDialog.SetActive(false);
                        Go_LongcaoDialog.SetActive(false);
                        Go_FlowerDialog.SetActive(false);

                        // A missing first child or Text component here throws, as in the other
                        // cases, and leaves IsDialog set.
                        Go_PitayaDialog.transform.GetChild(0).GetComponent<Text>().text = Pitaya;

                        yield return new WaitForSeconds(WaiTime);
                        IsDialog = false;
                    }
                }
                break;

            case GassDialogState.Bromel:
                {
                    // The Bromel cover controls only whether this case runs. It has no effect on
                    // what happens to the other bubbles.
                    if (!BromelDialog_Black.activeInHierarchy)
                    {
                        IsDialog = true;

                        string  Bromel = "";

                        if (Random.Range(1, 3) == 1)
                        {
                            Bromel = "那个谁？！";
                        }
                        else
                        {
                            Bromel = "带你飞·";
                        }

                        Go_LucidumDialog.SetActive(false);
                        Go_GinsengDialog.SetActive(false);
                        Go_LitchiDialog.SetActive(false);

                        Go_PumpkinDialog.SetActive(false);
                        Go_DurianDialog.SetActive(false);
                        Go_PitayaDialog.SetActive(false);

                        // The Bromel bubble becomes the single visible one.
                        Go_BromelDialog.SetActive(true);
                        Go_MangoDialog.SetActive(false);
                        Go_LongcaoDialog.SetActive(false);
                        Go_FlowerDialog.SetActive(false);

                        Go_BromelDialog.transform.GetChild(0).GetComponent<Text>().text = Bromel;

                        // When this wait ends, the Bromel bubble is left visible until a later
                        // pick replaces it.
                        yield return new WaitForSeconds(WaiTime);
                        IsDialog = false;
                    }
                }
                break;

            case GassDialogState.Mango:
                {
                    // The Mango case runs only while MangoDialog_Black is not active in the
                    // hierarchy.
                    if (!MangoDialog_Black.activeInHierarchy)
                    {
                        IsDialog = true;

                        string  Mango = "";

                        if (Random.Range(1, 3) == 1)
                        {
                            Mango = "可怜可怜我！";
                        }
                        else
                        {
                            Mango = "给个一毛两毛吧·";
                        }


                        Go_LucidumDialog.SetActive(false);
                        Go_GinsengDialog.SetActive(false);
                        Go_LitchiDialog.SetActive(false);

                        Go_PumpkinDialog.SetActive(false);
                        Go_DurianDialog.SetActive(false);
                        Go_PitayaDialog.SetActive(false);

                        Go_BromelDialog.SetActive(false);
                        // Mango is switched on and the other nine bubbles are switched off.
                        Go_MangoDialog.SetActive(true);
                        Go_LongcaoDialog.SetActive(false);
                        Go_FlowerDialog.SetActive(false);

                        // Fills the Mango bubble's first-child Text with the chosen line.
                        Go_MangoDialog.transform.GetChild(0).GetComponent<Text>().text = Mango;

                        yield return new WaitForSeconds(WaiTime);
                        IsDialog = false;
                    }
                }
                break;

            case GassDialogState.Longcao:
                {
                    // The Longcao case uses the same gate as the others, testing
                    // LongcaoDialog_Black.
                    if (!LongcaoDialog_Black.activeInHierarchy)
                    {
                        IsDialog = true;

                        string Longcao = "";

                        if (Random.Range(1, 3) == 1)
                        {
                            Longcao = "爱的魔力！";
                        }
                        else
                        {
                            Longcao = "转圈圈！";
                        }


                        Go_LucidumDialog.SetActive(false);
                        Go_GinsengDialog.SetActive(false);
                        Go_LitchiDialog.SetActive(false);

                        Go_PumpkinDialog.SetActive(false);
                        Go_DurianDialog.SetActive(false);
                        Go_PitayaDialog.SetActive(false);

                        Go_BromelDialog.SetActive(false);
                        Go_MangoDialog.SetActive(false);
                        // Only the Longcao bubble stays active after these calls.
                        Go_LongcaoDialog.SetActive(true);
                        Go_FlowerDialog.SetActive(false);

                        Go_LongcaoDialog.transform.GetChild(0).GetComponent<Text>().text = Longcao;

                        // Another 3.5-second hold. IsDialog is cleared only when it ends normally,
                        // because a stopped coroutine never reaches the next line.
                        yield return new WaitForSeconds(WaiTime);
                        IsDialog = false;
                    }
                }
                break;

            case GassDialogState.Flower:
                {

                    // Flower is the last plant. A pick of 10 reaches this case and does nothing
                    // while FlowerDialog_Black is shown.
                    if (!FlowerDialog_Black.activeInHierarchy)
                    {
                        IsDialog = true;

                        string  Flower = "";

                        if (Random.Range(1, 3) == 1)
                        {
                            Flower = "雅美得！";
                        }
                        else
                        {
                            Flower = "太刺激了！";
                        }

                        Go_LucidumDialog.SetActive(false);
                        Go_GinsengDialog.SetActive(false);
                        Go_LitchiDialog.SetActive(false);

                        Go_PumpkinDialog.SetActive(false);
                        Go_DurianDialog.SetActive(false);
                        Go_PitayaDialog.SetActive(false);

                        Go_BromelDialog.SetActive(false);
                        Go_MangoDialog.SetActive(false);
                        Go_LongcaoDialog.SetActive(false);
                        // The Flower bubble is the only one switched on here.
                        Go_FlowerDialog.SetActive(true);

                        Go_FlowerDialog.transform.GetChild(0).GetComponent<Text>().text = Flower;

                        yield return new WaitForSeconds(WaiTime);
                        IsDialog = false;
                    }
                }
                // The switch has no default case, and SetGassDialogNum only produces these eleven
                // states.
                break;

        }
    }



    /// <summary>
    /// 植物综合，对话
    /// </summary>
    public enum GassDialogState
    {
        /// <summary>
        /// None is first, so a pick of 0 means the quiet state. SetGassDialogNum assigns members by
        /// explicit comparison, not by casting the number, so reordering the members would not
        /// change which number gives which plant.
        /// </summary>
        None,
        Lucidum,
        Ginseng,
        Litchi,
        Pumpkin,
        Durian,
        Pitaya,
        Bromel,
        Mango,
        Longcao,
        /// <summary>
        /// To add a plant, you would need a new member, a new branch in SetGassDialogNum, a new
        /// case here, and a larger upper bound in Random.Range.
        /// </summary>
        Flower
    }
}
