/*
 * Grows ten farm plants and rewards each ten-year milestone. An Add_ method takes vitality from
 * the player and raises the plant's year, consume and produce in PlayerFamingDataProxy. It then
 * refreshes the plant's year title and, when the upgrade reaches or passes a multiple of ten
 * years, starts a coroutine that shows a reward tip and adds a percentage bonus to produce. All
 * counters live in the proxy singletons; the component itself keeps only its static Instance and
 * the per-plant produce multipliers. The Instans methods rebuild titles from stored years, the
 * SumToString methods shorten large totals with unit suffixes, and Start schedules an autosave
 * every sixty seconds.
 */
using Model;
using System.Collections;
using UnityEngine;

namespace Control
{
    /// <summary>
    /// Holds no plant counters itself: years, consume, produce and titles sit behind
    /// PlayerFamingDataProxy.GetInstance(), vitality and money behind
    /// PlayerExtanlDataProxy.GetInstance(). StartCoroutine, print and InvokeRepeating are
    /// MonoBehaviour members, so rewards and autosave only run while this component sits on an
    /// active GameObject.
    /// </summary>
    public class Ctrl_Farming : BaseControl
    { 
	    /// <summary>
	    /// Assigned in Awake, so it stays null until this component has woken. If several instances
	    /// exist, it points at the last one whose Awake ran.
	    /// </summary>
	    public static Ctrl_Farming Instance;

	    private void Awake()
	    {
		    // Instance is set before the call below, so anything that reaches back into
		    // Ctrl_Farming during that call already finds this component.
		    Instance = this;
		    // Needs Ctrl_KeepModeData.Instance to be assigned before this Awake runs; if it is
		    // still null here, the call fails and the rest of Awake does not run.
		    Ctrl_KeepModeData.Instance.GetMainDataUI();
	    }
	    // Start is called before the first frame update
	    void Start()
	    {
		    // A set Is_AudioBG flag is consumed here: clearing it means only the first Start after
		    // it was set skips the audio teardown, and any later Start takes the else path.
		    if (Global.GlobalParaMgr.Is_AudioBG)
		    {
			    Global.GlobalParaMgr.Is_AudioBG = false;
		    }
		    else
		    {
			    // Without the flag, the level background audio is removed through
			    // AudioFxBG.instance; the null check lets the scene start when no such audio
			    // object exists.
			    if (AudioFxBG.instance != null)
				    AudioFxBG.instance.DestroyLevelAudioBG();
		    }
        
		    // InvokeRepeating finds AutoSave by its string name, so renaming the method without
		    // changing this string stops the saves. The first save comes 60 seconds after Start,
		    // then one every 60 seconds.
		    InvokeRepeating("AutoSave", 60.0f, 60.0f);

	    }

	    /// <summary>
	    /// Called by the InvokeRepeating timer set in Start. It can also be called directly to save
	    /// the whole game state at once through SaveAndLoading's singleton.
	    /// </summary>
	    public void AutoSave()
	    {
		    Global.SaveAndLoading.GetInstance().SaveGameProcess();
	    }

	    /// <summary>
	    /// 修改灵芝数值 消耗体力值,增加净耗,检测成长年份显示弹窗。
	    /// </summary>
	    public bool Add_Lucidum(float Consume, float addNetConsume, int UpgradeNum)
	    {
		    //在升级之前记录年份数据
		    int OldYear = Model.PlayerFamingDataProxy.GetInstance().DisplayLucidumYear();
		    // The old year is already captured above, so from here on the proxy receives the new
		    // values: vitality is spent first, then net consume grows by addNetConsume.
		    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(Consume);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLucidumConsume(addNetConsume);
		    int UpgradeNumInt = UpgradeNum;
		    // The year moves by UpgradeNum steps; LucidumLitleYear and the reward check below both
		    // read this raised year back from the proxy.
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLucidumYear(UpgradeNumInt);
		    // Lucidum produce grows by exactly UpgradeNum, one per step, while the other plants
		    // multiply their steps by a field from the region at the end of the class. For
		    // example, 3 steps add 3 here but 3 × 13 = 39 for Ginseng.
		    float LucidumProduce = (float)UpgradeNum;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLucidumProduce(LucidumProduce);
		    // The same amount goes to the player's vitality gain, so the player total moves in
		    // step with the plant's produce.
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(LucidumProduce);
		    // 检测年份对应的奖励。
		    LucidumLitleYear(UpgradeNum);
		    // Runs after LucidumLitleYear because a reward coroutine reads the title year at once
		    // for its gift name, so it shows the title for the new year. The method returns true
		    // on every path.
		    LucidumRewardIndexFuncting(UpgradeNum, OldYear);
		    return true;
	    }

	    /// <summary>
	    /// Decides whether this upgrade reached or passed a multiple of ten years and, if so,
	    /// starts one reward coroutine that lasts 2.6 seconds. UpgradeNum is the step count just
	    /// applied and OrYear the year read before it. An UpgradeNum of 0 or below never starts a
	    /// reward, and a jump past several multiples still fires only once.
	    /// </summary>
	    public void LucidumRewardIndexFuncting(int UpgradeNum, int OrYear)
	    {
		    if (UpgradeNum == 1)
		    {
			    // With a single step, the new year is read back from the proxy, and the reward
			    // fires when that year ends in 0: 39 to 40 fires, 40 to 41 does not.
			    int NewYear = Model.PlayerFamingDataProxy.GetInstance().DisplayLucidumYear();
			    string YearSting = NewYear.ToString();
			    // The last character of the decimal text is the ones digit; 40 gives "0".
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (NewYear >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    StartCoroutine(LucidumGetTipsRewardUI(2.6f, UpgradeNum));
				    }
			    }
		    }
		    else
		    {
			    // For any other step count, the ones digit of the old year picks the threshold:
			    // digit d needs at least 10 − d steps to reach the next multiple of ten.
			    string YearSting = OrYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    switch (YearIndex)
			    {
				    // Example: old year 31 has ones digit "1" and needs 9 steps. Nine steps give
				    // 40 and fire; 8 steps give 39 and do not.
				    case "1":
					    if (UpgradeNum >= 9)
					    {
						    StartCoroutine(LucidumGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "2":
					    if (UpgradeNum >= 8)
					    {
						    StartCoroutine(LucidumGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "3":
					    if (UpgradeNum >= 7)
					    {
						    StartCoroutine(LucidumGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "4":
					    if (UpgradeNum >= 6)
					    {
						    StartCoroutine(LucidumGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "5":
					    if (UpgradeNum >= 5)
					    {
						    StartCoroutine(LucidumGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "6":
					    if (UpgradeNum >= 4)
					    {
						    StartCoroutine(LucidumGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "7":
					    if (UpgradeNum >= 3)
					    {
						    StartCoroutine(LucidumGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "8":
					    if (UpgradeNum >= 2)
					    {
						    StartCoroutine(LucidumGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "9":
					    // Ones digit 9 is one short of the boundary, so any count that arrives
					    // here fires; a single step never arrives here because the branch above
					    // handles it.
					    if (UpgradeNum >= 1)
					    {
						    StartCoroutine(LucidumGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    // An old year ending in 0 lands here: only ten steps or more reach the next
				    // multiple of ten.
				    default:
					    if (UpgradeNum >= 10)
					    {
						    StartCoroutine(LucidumGetTipsRewardUI(2.6f, UpgradeNum));
					    }
                        break;
			    }
		    }
	    }

	    /// <summary>
	    /// Shows the Lucidum reward tip and applies its bonus at once, then keeps the tip open for
	    /// WaiTime seconds before closing it. Num is the step count of the upgrade that triggered
	    /// it.
	    /// </summary>
	    IEnumerator LucidumGetTipsRewardUI(float WaiTime, int Num)
	    {
		    // This runs synchronously inside StartCoroutine, before the first yield, so it reads
		    // the title LucidumLitleYear has just written.
		    string GiftName = Model.PlayerFamingDataProxy.GetInstance().DisplayLucidumTitleYear() + "灵芝";
		    int VitalityIndex = 2;
		    // The tip shows 2 per step, matching the percentage used for the bonus below: 5 steps
		    // show 10.
		    int A = VitalityIndex * Num;
		    View_TipsReward.Instance.DiasplayTipsReward("UI/Juling/J_03_Icon_01", GiftName, A, false, "0");
		    // The bonus is the current produce times 2% per step. VitalityIndex / 100.0f is float
		    // division and gives 0.02; integer division would give 0. Example: produce 500 and Num
		    // 5 give 500 × 0.10 = 50.
		    float Extra_A = Model.PlayerFamingDataProxy.GetInstance().DisplayLucidumProduce() * (VitalityIndex / 100.0f * Num);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLucidumProduce(Extra_A);
		    // The bonus is credited both to the plant's produce and to the player's vitality gain,
		    // the same pair of targets Add_Lucidum uses for its base produce.
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(Extra_A);
		    // The bonus is already applied before this wait. If the coroutine is stopped, for
		    // example because the GameObject is destroyed, only the CloseTipsReward call below is
		    // skipped.
		    yield return new WaitForSeconds(WaiTime);
		    View_TipsReward.Instance.CloseTipsReward();
	    }


	    /// <summary>
	    /// 灵芝年份判断。
	    /// </summary>
	    public void LucidumLitleYear(int UpgradeNum)
	    {
		    // Recomputes the Lucidum title string from the current year. Upgrade 0 rebuilds it
		    // from the year (used by InstansLucidum); 0 also fails the == 1 test further down, so
		    // the else branch runs afterwards and its title is the one left stored.
		    if (UpgradeNum == 0)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayLucidumYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    // Any year under ten, 0 and negatives included, gets the fixed title "幼草·".
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLucidumTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    // Keeps as many leading characters of NumberToChinese's result as the year has
				    // decimal digits. Example: year 37 has two digits, so the first two characters
				    // are kept. A round number such as 1000 gives fewer ("一千"), all kept.
				    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLucidumTitleYear(YearType);
			    }
		    }

		    // For a single step, the title changes only when the year lands exactly on a multiple
		    // of ten, such as 40; at 41 to 49 the title from the last boundary stays as stored.
		    if (UpgradeNum == 1)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayLucidumYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLucidumTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    // Here the year is itself a multiple of ten, so the full year and the
					    // rounded year used in the else branch give the same text.
					    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
					    Model.PlayerFamingDataProxy.GetInstance().ModifyLucidumTitleYear(YearType);
				    }
			    }
		    }
		    else
		    {
			    // Handles every step count other than 1, so a multi-step jump that skips over a
			    // boundary still gets the decade it landed in.
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayLucidumYear();
			    int YearNumAll = YearNum;
			    string YearSting = YearNumAll.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNumAll < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLucidumTitleYear("幼草·");
			    }
			    if (YearNumAll >= 10)
			    {
				    // Rounds down to the decade: 47 / 10f is 4.7, the cast truncates to 4, and 4 ×
				    // 10 gives 40.
				    int A = (int)(((float)YearNum) / 10);
                    A = A * 10;
				    // YearNumAll is the year already raised by this upgrade, so A has its digit count.
				    string YearType = NumberToChinese(A).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(A).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLucidumTitleYear(YearType);
			    }
		    }
	    }

	    /// <summary>
	    /// Formats a total for display, switching to 万, 亿, 兆 or 兆兆 once the integer part has 5, 9,
	    /// 13 or 17 digits. Smaller values come back with two decimals: 1234.5 gives "1234.50".
	    /// </summary>
	    public string LucidumSumToString(float LucidumSum)
	    {
		    // Both ToString and float.Parse use the current culture, so the parse reads back the
		    // text the same call produced.
		    float K = float.Parse(LucidumSum.ToString());
		    // The custom format "0.00" always writes two decimals and never switches to exponent
		    // notation, so the string length grows with the size of the number and the branches
		    // below can test length alone.
		    string Index = K.ToString("0.00");
		    // For a non-negative value, the length is the integer digit count plus 3 for the point
		    // and two decimals; lengths 8 to 11 mean 5 to 8 integer digits.
		    if (Index.Length > 7 && Index.Length < 12)
		    {
			    // Cuts four characters off the end (the point, both decimals and the lowest
			    // integer digit), leaving all but the four lowest integer digits, then appends 万.
			    // "12345.67" keeps 4 characters and becomes "1234万".
			    Index = Index.Substring(0, Index.Length - 4) + "万";
			    // Inserts a point before the last three digits and the unit: "1234万" becomes "1" +
			    // "." + "234万", that is "1.234万". The digits are cut off, not rounded.
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 12 && Index.Length < 16)
		    {
			    // Lengths 12 to 15 mean 9 to 12 integer digits. Removing 8 characters drops the
			    // decimals and the lowest five integer digits: "123456789.00" becomes "1234亿",
			    // then "1.234亿".
			    Index = Index.Substring(0, Index.Length - 8) + "亿";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 16 && Index.Length < 20)
		    {
			    // Same scheme one unit higher: 13 to 16 integer digits with 12 characters removed,
			    // so "1234567890123.00" ends as "1.234兆".
			    Index = Index.Substring(0, Index.Length - 12) + "兆";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 20)
		    {
			    // The suffix 兆兆 has two characters, so the split below moves to five characters
			    // from the end to keep three digits after the point. Length 20 gives "1234兆兆",
			    // then "1.234兆兆".
			    Index = Index.Substring(0, Index.Length - 16) + "兆兆";
			    return Index.Substring(0, Index.Length - 5) + "." + Index.Substring(Index.Length - 5);
		    }
		    else
		    {
			    // Lengths up to 7 end here unchanged; 9999.99 stays "9999.99".
			    return Index;
		    }
	    }
	    /// <summary>
	    /// Re-applies the stored Lucidum values by passing 0 to each Increase call, then rebuilds
	    /// the title with LucidumLitleYear(0), which works from the year alone.
	    /// </summary>
	    public void InstansLucidum()
	    {
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLucidumConsume(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLucidumYear(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLucidumProduce(0);
		    // Comes after the year call, since the title is derived from the year the proxy
		    // returns.
		    LucidumLitleYear(0);
	    }

	    /// <summary>
	    /// 修改人参数值 消耗体力值,增加净耗,检测成长年份显示弹窗。
	    /// </summary>
	    public bool Add_Ginseng(float Consume, float addNetConsume, int UpgradeNum)
	    {
		    //在升级之前记录年份数据
		    int OldYear = Model.PlayerFamingDataProxy.GetInstance().DisplayGinsengYear();
		    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(Consume);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseGinsengConsume(addNetConsume);
		    int UpgradeNumInt = UpgradeNum;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseGinsengYear(UpgradeNumInt);
		    // Ginseng produce per step is GinsengProduce_Multip, 13, so an upgrade of 4 steps adds
		    // 4 × 13 = 52 to the plant and to the player's vitality gain.
		    float GinsengProduce = (float)UpgradeNum * GinsengProduce_Multip;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseGinsengProduce(GinsengProduce);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(GinsengProduce);
		    // 检测年份对应的奖励。
		    GinsengLitleYear(UpgradeNum);
		    // The reward check runs last and uses the year captured before IncreaseGinsengYear, so
		    // the ones digit reflects where this upgrade started.
		    GinsengRewardIndexFuncting(UpgradeNum, OldYear);
		    return true;
	    }

	    /// <summary>
	    /// Same ten-year boundary rule as LucidumRewardIndexFuncting, starting
	    /// GinsengGetTipsRewardUI instead.
	    /// </summary>
	    public void GinsengRewardIndexFuncting(int UpgradeNum, int OrYear)
	    {
		    if (UpgradeNum == 1)
		    {
			    int NewYear = Model.PlayerFamingDataProxy.GetInstance().DisplayGinsengYear();
			    string YearSting = NewYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (NewYear >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    StartCoroutine(GinsengGetTipsRewardUI(2.6f, UpgradeNum));
				    }
			    }
		    }
		    else
		    {
			    string YearSting = OrYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    // Example: old year 26 with 4 steps reaches 30. Digit "6" needs at least 4, so the
			    // reward fires with Num 4.
			    switch (YearIndex)
			    {
				    case "1":
					    if (UpgradeNum >= 9)
					    {
						    StartCoroutine(GinsengGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "2":
					    if (UpgradeNum >= 8)
					    {
						    StartCoroutine(GinsengGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "3":
					    if (UpgradeNum >= 7)
					    {
						    StartCoroutine(GinsengGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "4":
					    if (UpgradeNum >= 6)
					    {
						    StartCoroutine(GinsengGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "5":
					    if (UpgradeNum >= 5)
					    {
						    StartCoroutine(GinsengGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "6":
					    if (UpgradeNum >= 4)
					    {
						    StartCoroutine(GinsengGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "7":
					    if (UpgradeNum >= 3)
					    {
						    StartCoroutine(GinsengGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "8":
					    if (UpgradeNum >= 2)
					    {
						    StartCoroutine(GinsengGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "9":
					    if (UpgradeNum >= 1)
					    {
						    StartCoroutine(GinsengGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    // An old year ending in 0 needs a full ten steps; 30 to 40 fires, 30 to 39
				    // does not.
				    default:
					    if (UpgradeNum >= 10)
					    {
						    StartCoroutine(GinsengGetTipsRewardUI(2.6f, UpgradeNum));
					    }
                        break;
			    }
		    }
	    }

	    /// <summary>
	    /// Ginseng reward with icon J_03_Icon_02 and the name 人参 after the title year. With Num 4
	    /// the tip shows 8 and produce grows by 8%.
	    /// </summary>
	    IEnumerator GinsengGetTipsRewardUI(float WaiTime, int Num)
	    {
		    string GiftName = Model.PlayerFamingDataProxy.GetInstance().DisplayGinsengTitleYear() + "人参";
		    int VitalityIndex = 2;
		    int A = VitalityIndex * Num;
		    View_TipsReward.Instance.DiasplayTipsReward("UI/Juling/J_03_Icon_02", GiftName, A, false, "0");
		    // Produce is read after Add_Ginseng has added this upgrade's base amount, so the
		    // percentage applies to that total: 1000 + 52 = 1052, and 1052 × 0.08 = 84.16.
		    float Extra_A = Model.PlayerFamingDataProxy.GetInstance().DisplayGinsengProduce() * (VitalityIndex / 100.0f * Num);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseGinsengProduce(Extra_A);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(Extra_A);
		    yield return new WaitForSeconds(WaiTime);
		    View_TipsReward.Instance.CloseTipsReward();
	    }


	    //年份判断
	    public void GinsengLitleYear(int UpgradeNum)
	    {
		    // Title rules match LucidumLitleYear and are written through ModifyGinsengTitleYear,
		    // including the double pass when UpgradeNum is 0.
		    if (UpgradeNum == 0)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayGinsengYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyGinsengTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyGinsengTitleYear(YearType);
			    }
		    }

		    if (UpgradeNum == 1)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayGinsengYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    // Writes the new year to the Unity console on every single-step upgrade.
			    print("Year" + YearNum);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyGinsengTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
					    Model.PlayerFamingDataProxy.GetInstance().ModifyGinsengTitleYear(YearType);
				    }
			    }
		    }
		    else
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayGinsengYear();
			    int YearNumAll = YearNum;
			    string YearSting = YearNumAll.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNumAll < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyGinsengTitleYear("幼草·");
			    }
			    if (YearNumAll >= 10)
			    {
				    // Example: a 5-step jump from 125 to 130 rounds to 130; a 3-step jump from 125
				    // to 128 rounds to 120, the decade already reached.
				    int A = (int)(((float)YearNum) / 10);
				    A = A * 10;
				    string YearType = NumberToChinese(A).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(A).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyGinsengTitleYear(YearType);
			    }
		    }
	    }

	    /// <summary>
	    /// Same unit scaling as LucidumSumToString: 250000 becomes "25000万" and then "25.000万".
	    /// </summary>
	    public string GinsengSumToString(float GinsengSum)
	    {
		    float K = float.Parse(GinsengSum.ToString());
		    string Index = K.ToString("0.00");
		    if (Index.Length > 7 && Index.Length < 12)
		    {
			    Index = Index.Substring(0, Index.Length - 4) + "万";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 12 && Index.Length < 16)
		    {
			    Index = Index.Substring(0, Index.Length - 8) + "亿";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 16 && Index.Length < 20)
		    {
			    Index = Index.Substring(0, Index.Length - 12) + "兆";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 20)
		    {
			    Index = Index.Substring(0, Index.Length - 16) + "兆兆";
			    return Index.Substring(0, Index.Length - 5) + "." + Index.Substring(Index.Length - 5);
		    }
		    else
		    {
			    return Index;
		    }
	    }
	    /// <summary>
	    /// Only Ginseng has a speed setter in this class; the value goes straight to
	    /// IncreaseGinsengSpeed with no title or reward update.
	    /// </summary>
	    public void Add_GinsengSpeed(float GinsengSpeed)
	    {
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseGinsengSpeed(GinsengSpeed);
	    }
	    /// <summary>
	    /// Rebuilds Ginseng the way InstansLucidum rebuilds Lucidum: zero increments first, then
	    /// the title from the stored year.
	    /// </summary>
	    public void InstansGinseng()
	    {
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseGinsengConsume(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseGinsengYear(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseGinsengProduce(0);
		    GinsengLitleYear(0);
	    }

	    /// <summary>
	    /// 修改荔枝数值 消耗体力值,增加净耗,检测成长年份显示弹窗。
	    /// </summary>
	    public bool Add_Litchi(float Consume, float addNetConsume, int UpgradeNum)
	    {
		    //在升级之前记录年份数据
		    int OldYear = Model.PlayerFamingDataProxy.GetInstance().DisplayLitchiYear();
		    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(Consume);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLitchiConsume(addNetConsume);
		    int UpgradeNumInt = UpgradeNum;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLitchiYear(UpgradeNumInt);
		    // Litchi multiplier is 90, so 2 steps add 180.
		    float LitchiProduce = (float)UpgradeNum * LitchiProduce_Multip;
		    // Logs the added produce to the Unity console before it is applied.
		    print("AddProduce" + LitchiProduce);
            Model.PlayerFamingDataProxy.GetInstance().IncreaseLitchiProduce(LitchiProduce);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(LitchiProduce);
		    // 检测年份对应的奖励。
		    LitchiLitleYear(UpgradeNum);
		    // Passes the year captured before IncreaseLitchiYear; the method returns true on every
		    // path.
		    LitchiRewardIndexFuncting(UpgradeNum, OldYear);
		    return true;
	    }

	    /// <summary>
	    /// Boundary rule shared with the other RewardIndexFuncting methods; here it starts
	    /// LitchiGetTipsRewardUI.
	    /// </summary>
	    public void LitchiRewardIndexFuncting(int UpgradeNum, int OrYear)
	    {
		    if (UpgradeNum == 1)
		    {
			    int NewYear = Model.PlayerFamingDataProxy.GetInstance().DisplayLitchiYear();
			    string YearSting = NewYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (NewYear >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    StartCoroutine(LitchiGetTipsRewardUI(2.6f, UpgradeNum));
				    }
			    }
		    }
		    else
		    {
			    string YearSting = OrYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    // Example: old year 8 with 2 steps reaches 10. Digit "8" requires 2, so the first
			    // Litchi reward fires when the plant first reaches ten years.
			    switch (YearIndex)
			    {
				    case "1":
					    if (UpgradeNum >= 9)
					    {
						    StartCoroutine(LitchiGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "2":
					    if (UpgradeNum >= 8)
					    {
						    StartCoroutine(LitchiGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "3":
					    if (UpgradeNum >= 7)
					    {
						    StartCoroutine(LitchiGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "4":
					    if (UpgradeNum >= 6)
					    {
						    StartCoroutine(LitchiGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "5":
					    if (UpgradeNum >= 5)
					    {
						    StartCoroutine(LitchiGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "6":
					    if (UpgradeNum >= 4)
					    {
						    StartCoroutine(LitchiGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "7":
					    if (UpgradeNum >= 3)
					    {
						    StartCoroutine(LitchiGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "8":
					    if (UpgradeNum >= 2)
					    {
						    StartCoroutine(LitchiGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "9":
					    if (UpgradeNum >= 1)
					    {
						    StartCoroutine(LitchiGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    default:
					    if (UpgradeNum >= 10)
					    {
						    StartCoroutine(LitchiGetTipsRewardUI(2.6f, UpgradeNum));
					    }
                        break;
			    }
		    }
	    }

	    /// <summary>
	    /// Litchi reward with icon 03 and the name 荔枝草. The bonus scales with the Litchi produce
	    /// total, so larger totals yield larger bonuses for the same step count.
	    /// </summary>
	    IEnumerator LitchiGetTipsRewardUI(float WaiTime, int Num)
	    {
		    string GiftName = Model.PlayerFamingDataProxy.GetInstance().DisplayLitchiTitleYear() + "荔枝草";
		    int VitalityIndex = 2;
		    int A = VitalityIndex * Num;
		    View_TipsReward.Instance.DiasplayTipsReward("UI/Juling/J_03_Icon_03", GiftName, A, false, "0");
		    float Extra_A = Model.PlayerFamingDataProxy.GetInstance().DisplayLitchiProduce() * (VitalityIndex / 100.0f * Num);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLitchiProduce(Extra_A);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(Extra_A);
		    yield return new WaitForSeconds(WaiTime);
		    View_TipsReward.Instance.CloseTipsReward();
	    }


	    //年份判断
	    public void LitchiLitleYear(int UpgradeNum)
	    {
		    // Litchi titles follow the Lucidum rules and are stored through ModifyLitchiTitleYear.
		    if (UpgradeNum == 0)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayLitchiYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLitchiTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLitchiTitleYear(YearType);
			    }
		    }

		    if (UpgradeNum == 1)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayLitchiYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    print("Year" + YearNum);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLitchiTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
					    Model.PlayerFamingDataProxy.GetInstance().ModifyLitchiTitleYear(YearType);
				    }
			    }
		    }
		    else
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayLitchiYear();
			    int YearNumAll = YearNum;
			    string YearSting = YearNumAll.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNumAll < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLitchiTitleYear("幼草·");
			    }
			    if (YearNumAll >= 10)
			    {
				    // For years 10 to 19 the decade is 10, and its text is cut to two characters,
				    // the digit count of the year.
				    int A = (int)(((float)YearNum) / 10);
				    A = A * 10;
				    string YearType = NumberToChinese(A).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(A).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLitchiTitleYear(YearType);
			    }
		    }
	    }

	    /// <summary>
	    /// Same formatting as the Lucidum version, applied to Litchi totals; 180 stays "180.00".
	    /// </summary>
	    public string LitchiSumToString(float LitchiSum)
	    {
		    float K = float.Parse(LitchiSum.ToString());
		    string Index = K.ToString("0.00");
		    if (Index.Length > 7 && Index.Length < 12)
		    {
			    Index = Index.Substring(0, Index.Length - 4) + "万";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 12 && Index.Length < 16)
		    {
			    Index = Index.Substring(0, Index.Length - 8) + "亿";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 16 && Index.Length < 20)
		    {
			    Index = Index.Substring(0, Index.Length - 12) + "兆";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 20)
		    {
			    Index = Index.Substring(0, Index.Length - 16) + "兆兆";
			    return Index.Substring(0, Index.Length - 5) + "." + Index.Substring(Index.Length - 5);
		    }
		    else
		    {
			    return Index;
		    }
	    }
	    /// <summary>
	    /// Third in InstansAllGassNum, after Lucidum and Ginseng.
	    /// </summary>
	    public void InstansLitchi()
	    {
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLitchiConsume(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLitchiYear(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLitchiProduce(0);
		    LitchiLitleYear(0);
	    }

	    /// <summary>
	    /// 修改南瓜数值 消耗体力值,增加净耗,检测成长年份显示弹窗。
	    /// </summary>
	    public bool Add_Pumpkin(float Consume, float addNetConsume, int UpgradeNum)
	    {
		    //在升级之前记录年份数据
		    int OldYear = Model.PlayerFamingDataProxy.GetInstance().DisplayPumpkinYear();
		    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(Consume);
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePumpkinConsume(addNetConsume);
		    int UpgradeNumInt = UpgradeNum;
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePumpkinYear(UpgradeNumInt);
		    // Pumpkin multiplier is 360, so 10 steps add 3600.
		    float PumpkinProduce = (float)UpgradeNum * PumpkinProduce_Multip;
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePumpkinProduce(PumpkinProduce);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(PumpkinProduce);
		    // 检测年份对应的奖励。
		    PumpkinLitleYear(UpgradeNum);
		    // Uses the year captured before IncreasePumpkinYear, after the title has been
		    // refreshed.
		    PumpkinRewardIndexFuncting(UpgradeNum, OldYear);
		    return true;
	    }

	    /// <summary>
	    /// Example: old year 40 with 10 steps reaches 50; digit "0" goes to default, which needs
	    /// ten or more.
	    /// </summary>
	    public void PumpkinRewardIndexFuncting(int UpgradeNum, int OrYear)
	    {
		    if (UpgradeNum == 1)
		    {
			    int NewYear = Model.PlayerFamingDataProxy.GetInstance().DisplayPumpkinYear();
			    string YearSting = NewYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (NewYear >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    StartCoroutine(PumpkinGetTipsRewardUI(2.6f, UpgradeNum));
				    }
			    }
		    }
		    else
		    {
			    string YearSting = OrYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    switch (YearIndex)
			    {
				    case "1":
					    if (UpgradeNum >= 9)
					    {
						    StartCoroutine(PumpkinGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "2":
					    if (UpgradeNum >= 8)
					    {
						    StartCoroutine(PumpkinGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "3":
					    if (UpgradeNum >= 7)
					    {
						    StartCoroutine(PumpkinGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "4":
					    if (UpgradeNum >= 6)
					    {
						    StartCoroutine(PumpkinGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "5":
					    if (UpgradeNum >= 5)
					    {
						    StartCoroutine(PumpkinGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "6":
					    if (UpgradeNum >= 4)
					    {
						    StartCoroutine(PumpkinGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "7":
					    if (UpgradeNum >= 3)
					    {
						    StartCoroutine(PumpkinGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "8":
					    if (UpgradeNum >= 2)
					    {
						    StartCoroutine(PumpkinGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "9":
					    if (UpgradeNum >= 1)
					    {
						    StartCoroutine(PumpkinGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    default:
					    if (UpgradeNum >= 10)
					    {
						    StartCoroutine(PumpkinGetTipsRewardUI(2.6f, UpgradeNum));
					    }
                        break;
			    }
		    }
	    }

	    /// <summary>
	    /// Pumpkin tip with icon 04 and the name 南瓜果. Ten steps show 20 and add 20% of the Pumpkin
	    /// produce total.
	    /// </summary>
	    IEnumerator PumpkinGetTipsRewardUI(float WaiTime, int Num)
	    {
		    string GiftName = Model.PlayerFamingDataProxy.GetInstance().DisplayPumpkinTitleYear() + "南瓜果";
		    int VitalityIndex = 2;
		    int A = VitalityIndex * Num;
		    View_TipsReward.Instance.DiasplayTipsReward("UI/Juling/J_03_Icon_04", GiftName, A, false, "0");
		    float Extra_A = Model.PlayerFamingDataProxy.GetInstance().DisplayPumpkinProduce() * (VitalityIndex / 100.0f * Num);
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePumpkinProduce(Extra_A);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(Extra_A);
		    yield return new WaitForSeconds(WaiTime);
		    View_TipsReward.Instance.CloseTipsReward();
	    }


	    //年份判断
	    public void PumpkinLitleYear(int UpgradeNum)
	    {
		    // Pumpkin titles use the same three rules as LucidumLitleYear, through
		    // ModifyPumpkinTitleYear.
		    if (UpgradeNum == 0)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayPumpkinYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyPumpkinTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyPumpkinTitleYear(YearType);
			    }
		    }

		    if (UpgradeNum == 1)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayPumpkinYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    print("Year" + YearNum);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyPumpkinTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
					    Model.PlayerFamingDataProxy.GetInstance().ModifyPumpkinTitleYear(YearType);
				    }
			    }
		    }
		    else
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayPumpkinYear();
			    int YearNumAll = YearNum;
			    string YearSting = YearNumAll.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNumAll < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyPumpkinTitleYear("幼草·");
			    }
			    if (YearNumAll >= 10)
			    {
				    // Example: 1005 rounds to 1000, and the kept prefix length is 4, the digit
				    // count of 1005.
				    int A = (int)(((float)YearNum) / 10);
				    A = A * 10;
				    string YearType = NumberToChinese(A).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(A).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyPumpkinTitleYear(YearType);
			    }
		    }
	    }

	    /// <summary>
	    /// With multiplier 360, 28 steps of base produce give 28 × 360 = 10080, which already
	    /// displays as "1.008万".
	    /// </summary>
	    public string PumpkinSumToString(float PumpkinSum)
	    {
		    float K = float.Parse(PumpkinSum.ToString());
		    string Index = K.ToString("0.00");
		    if (Index.Length > 7 && Index.Length < 12)
		    {
			    Index = Index.Substring(0, Index.Length - 4) + "万";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 12 && Index.Length < 16)
		    {
			    Index = Index.Substring(0, Index.Length - 8) + "亿";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 16 && Index.Length < 20)
		    {
			    Index = Index.Substring(0, Index.Length - 12) + "兆";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 20)
		    {
			    Index = Index.Substring(0, Index.Length - 16) + "兆兆";
			    return Index.Substring(0, Index.Length - 5) + "." + Index.Substring(Index.Length - 5);
		    }
		    else
		    {
			    return Index;
		    }
	    }
	    /// <summary>
	    /// Fourth in InstansAllGassNum.
	    /// </summary>
	    public void InstansPumpkin()
	    {
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePumpkinConsume(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePumpkinYear(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePumpkinProduce(0);
		    PumpkinLitleYear(0);
	    }

	    /// <summary>
	    /// 修改榴莲数值 消耗体力值,增加净耗,检测成长年份显示弹窗。
	    /// </summary>
	    public bool Add_Durian(float Consume, float addNetConsume, int UpgradeNum)
	    {
		    // Captured before IncreaseDurianYear, because DurianRewardIndexFuncting needs the
		    // starting year to judge boundary crossings for steps above 1.
		    int OldYear = Model.PlayerFamingDataProxy.GetInstance().DisplayDurianYear();
		    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(Consume);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseDurianConsume(addNetConsume);
		    int UpgradeNumInt = UpgradeNum;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseDurianYear(UpgradeNumInt);
		    // Durian multiplier is 850, so 3 steps add 2550.
		    float DurianProduce = (float)UpgradeNum * DurianProduce_Multip;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseDurianProduce(DurianProduce);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(DurianProduce);
		    // 检测年份对应的奖励。
		    DurianLitleYear(UpgradeNum);
		    // Runs after DurianLitleYear so that the reward's gift name shows the refreshed title.
		    DurianRewardIndexFuncting(UpgradeNum, OldYear);
		    return true;
	    }

	    /// <summary>
	    /// Durian boundary check with the same digit thresholds, starting DurianGetTipsRewardUI.
	    /// </summary>
	    public void DurianRewardIndexFuncting(int UpgradeNum, int OrYear)
	    {
		    if (UpgradeNum == 1)
		    {
			    int NewYear = Model.PlayerFamingDataProxy.GetInstance().DisplayDurianYear();
			    string YearSting = NewYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (NewYear >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    StartCoroutine(DurianGetTipsRewardUI(2.6f, UpgradeNum));
				    }
			    }
		    }
		    else
		    {
			    string YearSting = OrYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    // Example: old year 15 with 5 steps reaches 20 and fires; with 4 steps it stops at
			    // 19 and does not.
			    switch (YearIndex)
			    {
				    case "1":
					    if (UpgradeNum >= 9)
					    {
						    StartCoroutine(DurianGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "2":
					    if (UpgradeNum >= 8)
					    {
						    StartCoroutine(DurianGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "3":
					    if (UpgradeNum >= 7)
					    {
						    StartCoroutine(DurianGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "4":
					    if (UpgradeNum >= 6)
					    {
						    StartCoroutine(DurianGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "5":
					    if (UpgradeNum >= 5)
					    {
						    StartCoroutine(DurianGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "6":
					    if (UpgradeNum >= 4)
					    {
						    StartCoroutine(DurianGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "7":
					    if (UpgradeNum >= 3)
					    {
						    StartCoroutine(DurianGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "8":
					    if (UpgradeNum >= 2)
					    {
						    StartCoroutine(DurianGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "9":
					    if (UpgradeNum >= 1)
					    {
						    StartCoroutine(DurianGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    default:
					    if (UpgradeNum >= 10)
					    {
						    StartCoroutine(DurianGetTipsRewardUI(2.6f, UpgradeNum));
					    }
                        break;
			    }
		    }
	    }

	    /// <summary>
	    /// Durian tip with icon 05 and the name 榴莲精. The bonus goes to Durian produce and to the
	    /// player's vitality gain before the 2.6-second wait.
	    /// </summary>
	    IEnumerator DurianGetTipsRewardUI(float WaiTime, int Num)
	    {
		    string GiftName = Model.PlayerFamingDataProxy.GetInstance().DisplayDurianTitleYear() + "榴莲精";
		    int VitalityIndex = 2;
		    int A = VitalityIndex * Num;
		    View_TipsReward.Instance.DiasplayTipsReward("UI/Juling/J_03_Icon_05", GiftName, A, false, "0");
		    float Extra_A = Model.PlayerFamingDataProxy.GetInstance().DisplayDurianProduce() * (VitalityIndex / 100.0f * Num);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseDurianProduce(Extra_A);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(Extra_A);
		    yield return new WaitForSeconds(WaiTime);
		    View_TipsReward.Instance.CloseTipsReward();
	    }


	    //年份判断
	    public void DurianLitleYear(int UpgradeNum)
	    {
		    // Durian titles use the Lucidum rules, through ModifyDurianTitleYear.
		    if (UpgradeNum == 0)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayDurianYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyDurianTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyDurianTitleYear(YearType);
			    }
		    }

		    if (UpgradeNum == 1)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayDurianYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    print("Year" + YearNum);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyDurianTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
					    Model.PlayerFamingDataProxy.GetInstance().ModifyDurianTitleYear(YearType);
				    }
			    }
		    }
		    else
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayDurianYear();
			    int YearNumAll = YearNum;
			    string YearSting = YearNumAll.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNumAll < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyDurianTitleYear("幼草·");
			    }
			    if (YearNumAll >= 10)
			    {
				    // Rounding keeps the title on the last decade reached; 57 shows the prefix for
				    // 50.
				    int A = (int)(((float)YearNum) / 10);
				    A = A * 10;
				    string YearType = NumberToChinese(A).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(A).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyDurianTitleYear(YearType);
			    }
		    }
	    }

	    /// <summary>
	    /// Durian totals use the same format; 850 stays "850.00".
	    /// </summary>
	    public string DurianSumToString(float DurianSum)
	    {
		    float K = float.Parse(DurianSum.ToString());
		    string Index = K.ToString("0.00");
		    if (Index.Length > 7 && Index.Length < 12)
		    {
			    Index = Index.Substring(0, Index.Length - 4) + "万";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 12 && Index.Length < 16)
		    {
			    Index = Index.Substring(0, Index.Length - 8) + "亿";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 16 && Index.Length < 20)
		    {
			    Index = Index.Substring(0, Index.Length - 12) + "兆";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 20)
		    {
			    Index = Index.Substring(0, Index.Length - 16) + "兆兆";
			    return Index.Substring(0, Index.Length - 5) + "." + Index.Substring(Index.Length - 5);
		    }
		    else
		    {
			    return Index;
		    }
	    }
	    /// <summary>
	    /// Fifth in InstansAllGassNum.
	    /// </summary>
	    public void InstansDurian()
	    {
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseDurianConsume(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseDurianYear(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseDurianProduce(0);
		    DurianLitleYear(0);
	    }

	    /// <summary>
	    /// 修改火龙果数值 消耗体力值,增加净耗,检测成长年份显示弹窗。
	    /// </summary>
	    public bool Add_Pitaya(float Consume, float addNetConsume, int UpgradeNum)
	    {
		    //在升级之前记录年份数据
		    int OldYear = Model.PlayerFamingDataProxy.GetInstance().DisplayPitayaYear();
		    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(Consume);
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePitayaConsume(addNetConsume);
		    int UpgradeNumInt = UpgradeNum;
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePitayaYear(UpgradeNumInt);
		    // Pitaya multiplier is 16000. One step already adds 16000, which PitayaSumToString
		    // shows as "1.600万".
		    float PitayaProduce = (float)UpgradeNum * PitayaProduce_Multip;
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePitayaProduce(PitayaProduce);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(PitayaProduce);
		    // 检测年份对应的奖励。
		    PitayaLitleYear(UpgradeNum);
		    // Reward check after the title refresh, with the pre-upgrade year.
		    PitayaRewardIndexFuncting(UpgradeNum, OldYear);
		    return true;
	    }

	    /// <summary>
	    /// Pitaya boundary check with the same digit thresholds.
	    /// </summary>
	    public void PitayaRewardIndexFuncting(int UpgradeNum, int OrYear)
	    {
		    if (UpgradeNum == 1)
		    {
			    int NewYear = Model.PlayerFamingDataProxy.GetInstance().DisplayPitayaYear();
			    string YearSting = NewYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (NewYear >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    StartCoroutine(PitayaGetTipsRewardUI(2.6f, UpgradeNum));
				    }
			    }
		    }
		    else
		    {
			    string YearSting = OrYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    // Example: old year 93 with 7 steps reaches 100 and fires, since digit 3 requires
			    // 7.
			    switch (YearIndex)
			    {
				    case "1":
					    if (UpgradeNum >= 9)
					    {
						    StartCoroutine(PitayaGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "2":
					    if (UpgradeNum >= 8)
					    {
						    StartCoroutine(PitayaGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "3":
					    if (UpgradeNum >= 7)
					    {
						    StartCoroutine(PitayaGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "4":
					    if (UpgradeNum >= 6)
					    {
						    StartCoroutine(PitayaGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "5":
					    if (UpgradeNum >= 5)
					    {
						    StartCoroutine(PitayaGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "6":
					    if (UpgradeNum >= 4)
					    {
						    StartCoroutine(PitayaGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "7":
					    if (UpgradeNum >= 3)
					    {
						    StartCoroutine(PitayaGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "8":
					    if (UpgradeNum >= 2)
					    {
						    StartCoroutine(PitayaGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "9":
					    if (UpgradeNum >= 1)
					    {
						    StartCoroutine(PitayaGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    default:
					    if (UpgradeNum >= 10)
					    {
						    StartCoroutine(PitayaGetTipsRewardUI(2.6f, UpgradeNum));
					    }
                        break;
			    }
		    }
	    }

	    /// <summary>
	    /// Pitaya tip with icon 06 and the name 火龙花.
	    /// </summary>
	    IEnumerator PitayaGetTipsRewardUI(float WaiTime, int Num)
	    {
		    string GiftName = Model.PlayerFamingDataProxy.GetInstance().DisplayPitayaTitleYear() + "火龙花";
		    int VitalityIndex = 2;
		    int A = VitalityIndex * Num;
		    View_TipsReward.Instance.DiasplayTipsReward("UI/Juling/J_03_Icon_06", GiftName, A, false, "0");
		    // Example: produce 160000 and Num 1 give a bonus of 160000 × 0.02 = 3200.
		    float Extra_A = Model.PlayerFamingDataProxy.GetInstance().DisplayPitayaProduce() * (VitalityIndex / 100.0f * Num);
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePitayaProduce(Extra_A);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(Extra_A);
		    yield return new WaitForSeconds(WaiTime);
		    View_TipsReward.Instance.CloseTipsReward();
	    }


	    //年份判断
	    public void PitayaLitleYear(int UpgradeNum)
	    {
		    // Pitaya titles follow LucidumLitleYear, through ModifyPitayaTitleYear.
		    if (UpgradeNum == 0)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayPitayaYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyPitayaTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyPitayaTitleYear(YearType);
			    }
		    }

		    if (UpgradeNum == 1)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayPitayaYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    print("Year" + YearNum);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyPitayaTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
					    Model.PlayerFamingDataProxy.GetInstance().ModifyPitayaTitleYear(YearType);
				    }
			    }
		    }
		    else
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayPitayaYear();
			    int YearNumAll = YearNum;
			    string YearSting = YearNumAll.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNumAll < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyPitayaTitleYear("幼草·");
			    }
			    if (YearNumAll >= 10)
			    {
				    // Example: after the jump from 93 to 100, the decade is 100 and the kept
				    // prefix has three characters, the digit count of 100.
				    int A = (int)(((float)YearNum) / 10);
				    A = A * 10;
				    string YearType = NumberToChinese(A).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(A).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyPitayaTitleYear(YearType);
			    }
		    }
	    }

	    /// <summary>
	    /// Pitaya totals use the same format; one Pitaya step alone already lands in the 万 range.
	    /// </summary>
	    public string PitayaSumToString(float PitayaSum)
	    {
		    float K = float.Parse(PitayaSum.ToString());
		    string Index = K.ToString("0.00");
		    if (Index.Length > 7 && Index.Length < 12)
		    {
			    Index = Index.Substring(0, Index.Length - 4) + "万";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 12 && Index.Length < 16)
		    {
			    Index = Index.Substring(0, Index.Length - 8) + "亿";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 16 && Index.Length < 20)
		    {
			    Index = Index.Substring(0, Index.Length - 12) + "兆";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 20)
		    {
			    Index = Index.Substring(0, Index.Length - 16) + "兆兆";
			    return Index.Substring(0, Index.Length - 5) + "." + Index.Substring(Index.Length - 5);
		    }
		    else
		    {
			    return Index;
		    }
	    }
	    /// <summary>
	    /// Sixth in InstansAllGassNum.
	    /// </summary>
	    public void InstansPitaya()
	    {
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePitayaConsume(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePitayaYear(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreasePitayaProduce(0);
		    PitayaLitleYear(0);
	    }

	    /// <summary>
	    /// 修改菠萝数值 消耗体力值,增加净耗,检测成长年份显示弹窗。
	    /// </summary>
	    public bool Add_Bromel(float Consume, float addNetConsume, int UpgradeNum)
	    {
		    // The old year comes first, as in the other Add methods, so the reward check sees
		    // where this upgrade started.
		    int OldYear = Model.PlayerFamingDataProxy.GetInstance().DisplayBromelYear();
		    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(Consume);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseBromelConsume(addNetConsume);
		    int UpgradeNumInt = UpgradeNum;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseBromelYear(UpgradeNumInt);
		    // Bromel multiplier is 36000, so 2 steps add 72000, shown by BromelSumToString as
		    // "7.200万".
		    float BromelProduce = (float)UpgradeNum * BromelProduce_Multip;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseBromelProduce(BromelProduce);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(BromelProduce);
		    // 检测年份对应的奖励。
		    BromelLitleYear(UpgradeNum);
		    // Reward check last; the title written just before is what the gift name shows.
		    BromelRewardIndexFuncting(UpgradeNum, OldYear);
		    return true;
	    }

	    /// <summary>
	    /// Bromel boundary check with the same thresholds.
	    /// </summary>
	    public void BromelRewardIndexFuncting(int UpgradeNum, int OrYear)
	    {
		    if (UpgradeNum == 1)
		    {
			    int NewYear = Model.PlayerFamingDataProxy.GetInstance().DisplayBromelYear();
			    string YearSting = NewYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (NewYear >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    StartCoroutine(BromelGetTipsRewardUI(2.6f, UpgradeNum));
				    }
			    }
		    }
		    else
		    {
			    string YearSting = OrYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    // Example: old year 10 with 10 steps goes to default and fires at 20; a single
			    // step from 10 is handled by the branch above and gives no reward.
			    switch (YearIndex)
			    {
				    case "1":
					    if (UpgradeNum >= 9)
					    {
						    StartCoroutine(BromelGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "2":
					    if (UpgradeNum >= 8)
					    {
						    StartCoroutine(BromelGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "3":
					    if (UpgradeNum >= 7)
					    {
						    StartCoroutine(BromelGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "4":
					    if (UpgradeNum >= 6)
					    {
						    StartCoroutine(BromelGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "5":
					    if (UpgradeNum >= 5)
					    {
						    StartCoroutine(BromelGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "6":
					    if (UpgradeNum >= 4)
					    {
						    StartCoroutine(BromelGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "7":
					    if (UpgradeNum >= 3)
					    {
						    StartCoroutine(BromelGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "8":
					    if (UpgradeNum >= 2)
					    {
						    StartCoroutine(BromelGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "9":
					    if (UpgradeNum >= 1)
					    {
						    StartCoroutine(BromelGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    default:
					    if (UpgradeNum >= 10)
					    {
						    StartCoroutine(BromelGetTipsRewardUI(2.6f, UpgradeNum));
					    }
                        break;
			    }
		    }
	    }

	    /// <summary>
	    /// Bromel tip with icon 07 and the name 仙菠萝.
	    /// </summary>
	    IEnumerator BromelGetTipsRewardUI(float WaiTime, int Num)
	    {
		    string GiftName = Model.PlayerFamingDataProxy.GetInstance().DisplayBromelTitleYear() + "仙菠萝";
		    int VitalityIndex = 2;
		    int A = VitalityIndex * Num;
		    View_TipsReward.Instance.DiasplayTipsReward("UI/Juling/J_03_Icon_07", GiftName, A, false, "0");
		    float Extra_A = Model.PlayerFamingDataProxy.GetInstance().DisplayBromelProduce() * (VitalityIndex / 100.0f * Num);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseBromelProduce(Extra_A);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(Extra_A);
		    yield return new WaitForSeconds(WaiTime);
		    View_TipsReward.Instance.CloseTipsReward();
	    }


	    //年份判断
	    public void BromelLitleYear(int UpgradeNum)
	    {
		    // Bromel titles follow LucidumLitleYear, through ModifyBromelTitleYear.
		    if (UpgradeNum == 0)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayBromelYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyBromelTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyBromelTitleYear(YearType);
			    }
		    }

		    if (UpgradeNum == 1)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayBromelYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    print("Year" + YearNum);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyBromelTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
					    Model.PlayerFamingDataProxy.GetInstance().ModifyBromelTitleYear(YearType);
				    }
			    }
		    }
		    else
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayBromelYear();
			    int YearNumAll = YearNum;
			    string YearSting = YearNumAll.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNumAll < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyBromelTitleYear("幼草·");
			    }
			    if (YearNumAll >= 10)
			    {
				    int A = (int)(((float)YearNum) / 10);
				    A = A * 10;
				    string YearType = NumberToChinese(A).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(A).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyBromelTitleYear(YearType);
			    }
		    }
	    }

	    /// <summary>
	    /// Example: 10000 steps of base Bromel produce, 360000000, have nine integer digits and
	    /// display as "3.600亿".
	    /// </summary>
	    public string BromelSumToString(float BromelSum)
	    {
		    float K = float.Parse(BromelSum.ToString());
		    string Index = K.ToString("0.00");
		    if (Index.Length > 7 && Index.Length < 12)
		    {
			    Index = Index.Substring(0, Index.Length - 4) + "万";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 12 && Index.Length < 16)
		    {
			    Index = Index.Substring(0, Index.Length - 8) + "亿";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 16 && Index.Length < 20)
		    {
			    Index = Index.Substring(0, Index.Length - 12) + "兆";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 20)
		    {
			    Index = Index.Substring(0, Index.Length - 16) + "兆兆";
			    return Index.Substring(0, Index.Length - 5) + "." + Index.Substring(Index.Length - 5);
		    }
		    else
		    {
			    return Index;
		    }
	    }
	    /// <summary>
	    /// Seventh in InstansAllGassNum.
	    /// </summary>
	    public void InstansBromel()
	    {
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseBromelConsume(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseBromelYear(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseBromelProduce(0);
		    BromelLitleYear(0);
	    }

	    /// <summary>
	    /// 修改芒果数值 消耗体力值,增加净耗,检测成长年份显示弹窗。
	    /// </summary>
	    public bool Add_Mango(float Consume, float addNetConsume, int UpgradeNum)
	    {
		    //在升级之前记录年份数据
		    int OldYear = Model.PlayerFamingDataProxy.GetInstance().DisplayMangoYear();
		    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(Consume);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseMangoConsume(addNetConsume);
		    int UpgradeNumInt = UpgradeNum;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseMangoYear(UpgradeNumInt);
		    // Mango multiplier is 240000, so 5 steps add 1200000, displayed as "120.000万".
		    float MangoProduce = (float)UpgradeNum * MangoProduce_Multip;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseMangoProduce(MangoProduce);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(MangoProduce);
		    // 检测年份对应的奖励。
		    MangoLitleYear(UpgradeNum);
		    // Uses the year captured before IncreaseMangoYear.
		    MangoRewardIndexFuncting(UpgradeNum, OldYear);
		    return true;
	    }

	    /// <summary>
	    /// Mango boundary check with the same thresholds.
	    /// </summary>
	    public void MangoRewardIndexFuncting(int UpgradeNum, int OrYear)
	    {
		    if (UpgradeNum == 1)
		    {
			    int NewYear = Model.PlayerFamingDataProxy.GetInstance().DisplayMangoYear();
			    string YearSting = NewYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (NewYear >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    StartCoroutine(MangoGetTipsRewardUI(2.6f, UpgradeNum));
				    }
			    }
		    }
		    else
		    {
			    string YearSting = OrYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    // Example: old year 54 with 6 steps reaches 60 and fires, since digit "4" requires
			    // 6.
			    switch (YearIndex)
			    {
				    case "1":
					    if (UpgradeNum >= 9)
					    {
						    StartCoroutine(MangoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "2":
					    if (UpgradeNum >= 8)
					    {
						    StartCoroutine(MangoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "3":
					    if (UpgradeNum >= 7)
					    {
						    StartCoroutine(MangoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "4":
					    if (UpgradeNum >= 6)
					    {
						    StartCoroutine(MangoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "5":
					    if (UpgradeNum >= 5)
					    {
						    StartCoroutine(MangoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "6":
					    if (UpgradeNum >= 4)
					    {
						    StartCoroutine(MangoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "7":
					    if (UpgradeNum >= 3)
					    {
						    StartCoroutine(MangoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "8":
					    if (UpgradeNum >= 2)
					    {
						    StartCoroutine(MangoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "9":
					    if (UpgradeNum >= 1)
					    {
						    StartCoroutine(MangoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    default:
					    if (UpgradeNum >= 10)
					    {
						    StartCoroutine(MangoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
                        break;
			    }
		    }
	    }

	    /// <summary>
	    /// Mango tip with icon 08 and the name 芒果君.
	    /// </summary>
	    IEnumerator MangoGetTipsRewardUI(float WaiTime, int Num)
	    {
		    string GiftName = Model.PlayerFamingDataProxy.GetInstance().DisplayMangoTitleYear() + "芒果君";
		    int VitalityIndex = 2;
		    int A = VitalityIndex * Num;
		    View_TipsReward.Instance.DiasplayTipsReward("UI/Juling/J_03_Icon_08", GiftName, A, false, "0");
		    float Extra_A = Model.PlayerFamingDataProxy.GetInstance().DisplayMangoProduce() * (VitalityIndex / 100.0f * Num);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseMangoProduce(Extra_A);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(Extra_A);
		    yield return new WaitForSeconds(WaiTime);
		    View_TipsReward.Instance.CloseTipsReward();
	    }


	    //年份判断
	    public void MangoLitleYear(int UpgradeNum)
	    {
		    // Mango titles follow LucidumLitleYear, through ModifyMangoTitleYear.
		    if (UpgradeNum == 0)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayMangoYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyMangoTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyMangoTitleYear(YearType);
			    }
		    }

		    if (UpgradeNum == 1)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayMangoYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    print("Year" + YearNum);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyMangoTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
					    Model.PlayerFamingDataProxy.GetInstance().ModifyMangoTitleYear(YearType);
				    }
			    }
		    }
		    else
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayMangoYear();
			    int YearNumAll = YearNum;
			    string YearSting = YearNumAll.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNumAll < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyMangoTitleYear("幼草·");
			    }
			    if (YearNumAll >= 10)
			    {
				    int A = (int)(((float)YearNum) / 10);
				    A = A * 10;
				    string YearType = NumberToChinese(A).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(A).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyMangoTitleYear(YearType);
			    }
		    }
	    }

	    /// <summary>
	    /// A single step of 240000 has six integer digits, so Mango totals stay in the 万 branch
	    /// until they reach nine digits.
	    /// </summary>
	    public string MangoSumToString(float MangoSum)
	    {
		    float K = float.Parse(MangoSum.ToString());
		    string Index = K.ToString("0.00");
		    if (Index.Length > 7 && Index.Length < 12)
		    {
			    Index = Index.Substring(0, Index.Length - 4) + "万";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 12 && Index.Length < 16)
		    {
			    Index = Index.Substring(0, Index.Length - 8) + "亿";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 16 && Index.Length < 20)
		    {
			    Index = Index.Substring(0, Index.Length - 12) + "兆";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 20)
		    {
			    Index = Index.Substring(0, Index.Length - 16) + "兆兆";
			    return Index.Substring(0, Index.Length - 5) + "." + Index.Substring(Index.Length - 5);
		    }
		    else
		    {
			    return Index;
		    }
	    }
	    /// <summary>
	    /// Eighth in InstansAllGassNum.
	    /// </summary>
	    public void InstansMango()
	    {
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseMangoConsume(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseMangoYear(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseMangoProduce(0);
		    MangoLitleYear(0);
	    }

	    /// <summary>
	    /// 修改龙草数值 消耗体力值,增加净耗,检测成长年份显示弹窗。
	    /// </summary>
	    public bool Add_Longcao(float Consume, float addNetConsume, int UpgradeNum)
	    {
		    // Captured before any proxy write, for the reward check at the end.
		    int OldYear = Model.PlayerFamingDataProxy.GetInstance().DisplayLongcaoYear();
		    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(Consume);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLongcaoConsume(addNetConsume);
		    int UpgradeNumInt = UpgradeNum;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLongcaoYear(UpgradeNumInt);
		    // Longcao multiplier is 640000, so 2 steps add 1280000.
		    float LongcaoProduce = (float)UpgradeNum * LongcaoProduce_Multip;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLongcaoProduce(LongcaoProduce);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(LongcaoProduce);
		    // 检测年份对应的奖励。
		    LongcaoLitleYear(UpgradeNum);
		    // Reward check after the title refresh.
		    LongcaoRewardIndexFuncting(UpgradeNum, OldYear);
		    return true;
	    }

	    /// <summary>
	    /// Longcao boundary check with the same thresholds.
	    /// </summary>
	    public void LongcaoRewardIndexFuncting(int UpgradeNum, int OrYear)
	    {
		    if (UpgradeNum == 1)
		    {
			    int NewYear = Model.PlayerFamingDataProxy.GetInstance().DisplayLongcaoYear();
			    string YearSting = NewYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (NewYear >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    StartCoroutine(LongcaoGetTipsRewardUI(2.6f, UpgradeNum));
				    }
			    }
		    }
		    else
		    {
			    string YearSting = OrYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    // Example: old year 77 with 3 steps reaches 80 and fires.
			    switch (YearIndex)
			    {
				    case "1":
					    if (UpgradeNum >= 9)
					    {
						    StartCoroutine(LongcaoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "2":
					    if (UpgradeNum >= 8)
					    {
						    StartCoroutine(LongcaoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "3":
					    if (UpgradeNum >= 7)
					    {
						    StartCoroutine(LongcaoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "4":
					    if (UpgradeNum >= 6)
					    {
						    StartCoroutine(LongcaoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "5":
					    if (UpgradeNum >= 5)
					    {
						    StartCoroutine(LongcaoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "6":
					    if (UpgradeNum >= 4)
					    {
						    StartCoroutine(LongcaoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "7":
					    if (UpgradeNum >= 3)
					    {
						    StartCoroutine(LongcaoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "8":
					    if (UpgradeNum >= 2)
					    {
						    StartCoroutine(LongcaoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "9":
					    if (UpgradeNum >= 1)
					    {
						    StartCoroutine(LongcaoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    default:
					    if (UpgradeNum >= 10)
					    {
						    StartCoroutine(LongcaoGetTipsRewardUI(2.6f, UpgradeNum));
					    }
                        break;
			    }
		    }
	    }

	    /// <summary>
	    /// Longcao tip with icon 09 and the name 冰龙草.
	    /// </summary>
	    IEnumerator LongcaoGetTipsRewardUI(float WaiTime, int Num)
	    {
		    string GiftName = Model.PlayerFamingDataProxy.GetInstance().DisplayLongcaoTitleYear() + "冰龙草";
		    int VitalityIndex = 2;
		    int A = VitalityIndex * Num;
		    View_TipsReward.Instance.DiasplayTipsReward("UI/Juling/J_03_Icon_09", GiftName, A, false, "0");
		    float Extra_A = Model.PlayerFamingDataProxy.GetInstance().DisplayLongcaoProduce() * (VitalityIndex / 100.0f * Num);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLongcaoProduce(Extra_A);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(Extra_A);
		    yield return new WaitForSeconds(WaiTime);
		    View_TipsReward.Instance.CloseTipsReward();
	    }


	    //年份判断
	    public void LongcaoLitleYear(int UpgradeNum)
	    {
		    // Longcao titles follow LucidumLitleYear, through ModifyLongcaoTitleYear.
		    if (UpgradeNum == 0)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayLongcaoYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLongcaoTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLongcaoTitleYear(YearType);
			    }
		    }

		    if (UpgradeNum == 1)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayLongcaoYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    print("Year" + YearNum);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLongcaoTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
					    Model.PlayerFamingDataProxy.GetInstance().ModifyLongcaoTitleYear(YearType);
				    }
			    }
		    }
		    else
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayLongcaoYear();
			    int YearNumAll = YearNum;
			    string YearSting = YearNumAll.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNumAll < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLongcaoTitleYear("幼草·");
			    }
			    if (YearNumAll >= 10)
			    {
				    int A = (int)(((float)YearNum) / 10);
				    A = A * 10;
				    string YearType = NumberToChinese(A).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(A).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyLongcaoTitleYear(YearType);
			    }
		    }
	    }

	    /// <summary>
	    /// Example: 1280000 becomes "128000万" and then "128.000万".
	    /// </summary>
	    public string LongcaoSumToString(float LongcaoSum)
	    {
		    float K = float.Parse(LongcaoSum.ToString());
		    string Index = K.ToString("0.00");
		    if (Index.Length > 7 && Index.Length < 12)
		    {
			    Index = Index.Substring(0, Index.Length - 4) + "万";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 12 && Index.Length < 16)
		    {
			    Index = Index.Substring(0, Index.Length - 8) + "亿";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 16 && Index.Length < 20)
		    {
			    Index = Index.Substring(0, Index.Length - 12) + "兆";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 20)
		    {
			    Index = Index.Substring(0, Index.Length - 16) + "兆兆";
			    return Index.Substring(0, Index.Length - 5) + "." + Index.Substring(Index.Length - 5);
		    }
		    else
		    {
			    return Index;
		    }
	    }
	    /// <summary>
	    /// Ninth in InstansAllGassNum.
	    /// </summary>
	    public void InstansLongcao()
	    {
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLongcaoConsume(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLongcaoYear(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseLongcaoProduce(0);
		    LongcaoLitleYear(0);
	    }

	    /// <summary>
	    /// 修改花数值 消耗体力值,增加净耗,检测成长年份显示弹窗。
	    /// </summary>
	    public bool Add_Flower(float Consume, float addNetConsume, int UpgradeNum)
	    {
		    // Captured before IncreaseFlowerYear; the reward check needs the starting year.
		    int OldYear = Model.PlayerFamingDataProxy.GetInstance().DisplayFlowerYear();
		    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(Consume);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseFlowerConsume(addNetConsume);
		    int UpgradeNumInt = UpgradeNum;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseFlowerYear(UpgradeNumInt);
		    // Flower has the largest multiplier, 12800000. One step already has eight integer
		    // digits and shows as "1280.000万".
		    float FlowerProduce = (float)UpgradeNum * FlowerProduce_Multip;
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseFlowerProduce(FlowerProduce);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(FlowerProduce);
		    // 检测年份对应的奖励。
		    FlowerLitleYear(UpgradeNum);
		    // Reward check last, after FlowerLitleYear.
		    FlowerRewardIndexFuncting(UpgradeNum, OldYear);
		    return true;
	    }

	    /// <summary>
	    /// Flower boundary check with the same thresholds.
	    /// </summary>
	    public void FlowerRewardIndexFuncting(int UpgradeNum, int OrYear)
	    {
		    if (UpgradeNum == 1)
		    {
			    int NewYear = Model.PlayerFamingDataProxy.GetInstance().DisplayFlowerYear();
			    string YearSting = NewYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (NewYear >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    StartCoroutine(FlowerGetTipsRewardUI(2.6f, UpgradeNum));
				    }
			    }
		    }
		    else
		    {
			    string YearSting = OrYear.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    // Example: old year 98 with 2 steps reaches 100 and fires; one step would take the
			    // single-step branch, give 99 and no reward.
			    switch (YearIndex)
			    {
				    case "1":
					    if (UpgradeNum >= 9)
					    {
						    StartCoroutine(FlowerGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "2":
					    if (UpgradeNum >= 8)
					    {
						    StartCoroutine(FlowerGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "3":
					    if (UpgradeNum >= 7)
					    {
						    StartCoroutine(FlowerGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "4":
					    if (UpgradeNum >= 6)
					    {
						    StartCoroutine(FlowerGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "5":
					    if (UpgradeNum >= 5)
					    {
						    StartCoroutine(FlowerGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "6":
					    if (UpgradeNum >= 4)
					    {
						    StartCoroutine(FlowerGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "7":
					    if (UpgradeNum >= 3)
					    {
						    StartCoroutine(FlowerGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "8":
					    if (UpgradeNum >= 2)
					    {
						    StartCoroutine(FlowerGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    case "9":
					    if (UpgradeNum >= 1)
					    {
						    StartCoroutine(FlowerGetTipsRewardUI(2.6f, UpgradeNum));
					    }
					    break;
				    default:
					    if (UpgradeNum >= 10)
					    {
						    StartCoroutine(FlowerGetTipsRewardUI(2.6f, UpgradeNum));
					    }
                        break;
			    }
		    }
	    }

	    /// <summary>
	    /// Flower tip with icon 10 and the name 这是花.
	    /// </summary>
	    IEnumerator FlowerGetTipsRewardUI(float WaiTime, int Num)
	    {
		    string GiftName = Model.PlayerFamingDataProxy.GetInstance().DisplayFlowerTitleYear() + "这是花";
		    int VitalityIndex = 2;
		    int A = VitalityIndex * Num;
		    View_TipsReward.Instance.DiasplayTipsReward("UI/Juling/J_03_Icon_10", GiftName, A, false, "0");
		    float Extra_A = Model.PlayerFamingDataProxy.GetInstance().DisplayFlowerProduce() * (VitalityIndex / 100.0f * Num);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseFlowerProduce(Extra_A);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(Extra_A);
		    yield return new WaitForSeconds(WaiTime);
		    View_TipsReward.Instance.CloseTipsReward();
	    }


	    //年份判断
	    public void FlowerLitleYear(int UpgradeNum)
	    {
		    // Flower titles follow LucidumLitleYear, through ModifyFlowerTitleYear.
		    if (UpgradeNum == 0)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayFlowerYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyFlowerTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyFlowerTitleYear(YearType);
			    }
		    }

		    if (UpgradeNum == 1)
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayFlowerYear();
			    string YearSting = YearNum.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    print("Year" + YearNum);
			    if (YearNum < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyFlowerTitleYear("幼草·");
			    }
			    if (YearNum >= 10)
			    {
				    if (YearIndex == "0")
				    {
					    string YearType = NumberToChinese(YearNum).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(YearNum).Length)) + "年·";
					    Model.PlayerFamingDataProxy.GetInstance().ModifyFlowerTitleYear(YearType);
				    }
			    }
		    }
		    else
		    {
			    int YearNum = Model.PlayerFamingDataProxy.GetInstance().DisplayFlowerYear();
			    int YearNumAll = YearNum;
			    string YearSting = YearNumAll.ToString();
			    string YearIndex = YearSting.Substring(YearSting.Length - 1, 1);
			    if (YearNumAll < 10)
			    {
				    Model.PlayerFamingDataProxy.GetInstance().ModifyFlowerTitleYear("幼草·");
			    }
			    if (YearNumAll >= 10)
			    {
				    int A = (int)(((float)YearNum) / 10);
				    A = A * 10;
				    string YearType = NumberToChinese(A).Substring(0, System.Math.Min(YearSting.Length, NumberToChinese(A).Length)) + "年·";
				    Model.PlayerFamingDataProxy.GetInstance().ModifyFlowerTitleYear(YearType);
			    }
		    }
	    }

	    /// <summary>
	    /// Ten Flower steps, 128000000, have nine integer digits and switch to the 亿 form:
	    /// "1.280亿".
	    /// </summary>
	    public string FlowerSumToString(float FlowerSum)
	    {
		    float K = float.Parse(FlowerSum.ToString());
		    string Index = K.ToString("0.00");
		    if (Index.Length > 7 && Index.Length < 12)
		    {
			    Index = Index.Substring(0, Index.Length - 4) + "万";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 12 && Index.Length < 16)
		    {
			    Index = Index.Substring(0, Index.Length - 8) + "亿";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 16 && Index.Length < 20)
		    {
			    Index = Index.Substring(0, Index.Length - 12) + "兆";
			    return Index.Substring(0, Index.Length - 4) + "." + Index.Substring(Index.Length - 4);
		    }
		    else if (Index.Length >= 20)
		    {
			    Index = Index.Substring(0, Index.Length - 16) + "兆兆";
			    return Index.Substring(0, Index.Length - 5) + "." + Index.Substring(Index.Length - 5);
		    }
		    else
		    {
			    return Index;
		    }
	    }
	    /// <summary>
	    /// Last in InstansAllGassNum.
	    /// </summary>
	    public void InstansFlower()
	    {
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseFlowerConsume(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseFlowerYear(0);
		    Model.PlayerFamingDataProxy.GetInstance().IncreaseFlowerProduce(0);
		    FlowerLitleYear(0);
	    }

	    ///  体力值修改,   增加,减少,   计算总体力值各项
	    public bool Add_Vitality(float Value)
	    {
		    // Adds Value to the player's vitality directly, separate from the spend done by
		    // DecreaseVitalityNum in the Add_ methods; returns true on every path.
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityNum(Value);
		    return true;
	    }

	    // 页面显示体力
	    public bool Display_Vitality()
	    {
		    // Callers receive true, not the vitality amount read here.
		    Model.PlayerExtanlDataProxy.GetInstance().GetVitalityNum();
		    return true;
	    }

	    ///  金币数量修改,  金币数量初始化,  奖励加金币,   减少金币,    显示金币   
	    public bool Add_Money(int Value)
	    {
		    // Money takes an int, unlike vitality, so fractional amounts cannot be passed here.
		    Model.PlayerExtanlDataProxy.GetInstance().AddMoneyNum(Value);
		    return true;
	    }

	    // 页面显示金币
	    public bool Display_Money()
	    {
		    // As with Display_Vitality, the caller gets true rather than the money amount.
		    Model.PlayerExtanlDataProxy.GetInstance().GetMoneyNum();
		    return true;
	    }

	    // 获取到底有多少年份。
	    public int GetAllGassYear()
	    {
		    // Sums the years of all ten plants; a plant not yet grown adds 0.
		    int YearLucidum = Model.PlayerFamingDataProxy.GetInstance().DisplayLucidumYear();
		    int YearGinseng = Model.PlayerFamingDataProxy.GetInstance().DisplayGinsengYear();
		    int YearLitchi = Model.PlayerFamingDataProxy.GetInstance().DisplayLitchiYear();
		    int YearPumpkin = Model.PlayerFamingDataProxy.GetInstance().DisplayPumpkinYear();
		    int YearDurian = Model.PlayerFamingDataProxy.GetInstance().DisplayDurianYear();
		    int YearPitaya = Model.PlayerFamingDataProxy.GetInstance().DisplayPitayaYear();
		    int YearBromel = Model.PlayerFamingDataProxy.GetInstance().DisplayBromelYear();
		    int YearMango = Model.PlayerFamingDataProxy.GetInstance().DisplayMangoYear();
		    int YearLongcao = Model.PlayerFamingDataProxy.GetInstance().DisplayLongcaoYear();
		    int YearFlower = Model.PlayerFamingDataProxy.GetInstance().DisplayFlowerYear();

		    // Example: Lucidum at 12, Ginseng at 5 and the rest at 0 give 17.
		    return YearLucidum + YearGinseng + YearLitchi + YearPumpkin + YearDurian + YearPitaya + YearBromel + YearMango + YearLongcao + YearFlower;
	    }

	    //获取全部解锁了成长灵气的草数量。
	    public int AllGassUnlockNum()
	    {
		    int YearLucidum = Model.PlayerFamingDataProxy.GetInstance().DisplayLucidumYear();
		    int YearGinseng = Model.PlayerFamingDataProxy.GetInstance().DisplayGinsengYear();
		    int YearLitchi = Model.PlayerFamingDataProxy.GetInstance().DisplayLitchiYear();
		    int YearPumpkin = Model.PlayerFamingDataProxy.GetInstance().DisplayPumpkinYear();
		    int YearDurian = Model.PlayerFamingDataProxy.GetInstance().DisplayDurianYear();
		    int YearPitaya = Model.PlayerFamingDataProxy.GetInstance().DisplayPitayaYear();
		    int YearBromel = Model.PlayerFamingDataProxy.GetInstance().DisplayBromelYear();
		    int YearMango = Model.PlayerFamingDataProxy.GetInstance().DisplayMangoYear();
		    int YearLongcao = Model.PlayerFamingDataProxy.GetInstance().DisplayLongcaoYear();
		    int YearFlower = Model.PlayerFamingDataProxy.GetInstance().DisplayFlowerYear();
		    // Lists the ten years in the same plant order as GetAllGassYear; only the count of
		    // zeros matters for the result.
		    int[] YearArray = { YearLucidum, YearGinseng, YearLitchi, YearPumpkin, YearDurian, YearPitaya, YearBromel, YearMango, YearLongcao, YearFlower };

		    int Index = 0;
		    foreach (int item in YearArray)
		    {
			    // Only an exact 0 counts as locked; any other value, negative included, counts as
			    // unlocked.
			    if (item == 0)
			    {
				    Index++;
			    }
		    }
		    // Returns the number of plants with a non-zero year: with three plants grown, seven
		    // zeros give 10 − 7 = 3.
		    return 10 - Index;
	    }

	    ///  PlayerExtanl贵重金属类的初始化
	    public void InstansPlayerExtanl()
	    {
		    // Re-applies money, vitality, vitality gain and maximum attack by adding 0 to each,
		    // the same zero-increment pattern the plant Instans methods use.
		    Model.PlayerExtanlDataProxy.GetInstance().AddMoneyNum(0);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityNum(0);
		    Model.PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(0);
		    // Maximum attack comes from PlayerKernalDataProxy, not PlayerExtanlDataProxy like the
		    // three calls above.
		    Model.PlayerKernalDataProxy.GetInstance().IncreaseMaxATK(0);
	    }

	    // 所有草初始化
	    public void InstansAllGassNum()
	    {
		    // Calls the ten plant initializers in the plant order used throughout the class; each
		    // rebuilds that plant's title from its stored year.
		    InstansLucidum();
		    InstansGinseng();
		    InstansLitchi();
		    InstansPumpkin();
		    InstansDurian();
		    InstansPitaya();
		    InstansBromel();
		    InstansMango();
		    InstansLongcao();
		    InstansFlower();
	    }

	    public string DiaplayFloatToString(float Num)
	    {
		    // Passes Num straight to CastString and returns its result.
		    return CastString(Num);
	    }

        #region 灵芝产出数据

	    /// <summary>
	    /// Produce added per growth step for each plant except Lucidum, whose Add_Lucidum uses the
	    /// step count itself. The values rise from 13 for Ginseng to 12800000 for Flower and set
	    /// how soon each SumToString switches units.
	    /// </summary>
	    float GinsengProduce_Multip = 13;
	    float LitchiProduce_Multip = 90;
	    float PumpkinProduce_Multip = 360;
	    float DurianProduce_Multip = 850;
	    /// <summary>
	    /// From Pitaya on, a single step of base produce already has five integer digits and so
	    /// displays in 万.
	    /// </summary>
	    float PitayaProduce_Multip = 16000;
	    float BromelProduce_Multip = 36000;
	    float MangoProduce_Multip = 240000;
	    float LongcaoProduce_Multip = 640000;
	    float FlowerProduce_Multip = 12800000;
        #endregion
    }
}
