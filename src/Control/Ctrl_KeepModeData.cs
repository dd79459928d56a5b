/*
 * Keeps the player's vitality, money, strength, power and ten farming crops on screen, and runs
 * the keep mode's countdown timers. On the first Awake it seeds three data proxies with the
 * default values held in its fields. Start then subscribes handler methods to the static change
 * events of PlayerExtanlData, PlayerKernalData and PlayerFarmingData, and each handler writes a
 * value into a cached Text only when the event's key matches its own. GetMainDataUI runs the daily
 * reset check, finds the scene's tagged UI objects and caches their Text and Slider components.
 * Update counts down the global CD, the farming CD and the automatic strength refill once per
 * second, using flags and times kept in GlobalParaMgr.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using Global;
using Model;
using DG.Tweening;

namespace Control
{
	/// <summary>
	/// Single persistent controller. Awake stores it in Instance and Start marks it
	/// DontDestroyOnLoad. After a scene unloads, its cached UI references compare equal to null, so
	/// the handlers skip them until GetMainDataUI binds new ones.
	/// </summary>
	public class Ctrl_KeepModeData : BaseControl
	{
		/// <summary>
		/// Assigned in Awake, so the last instance to wake overwrites any earlier one.
		/// </summary>
		public static Ctrl_KeepModeData Instance;

		/// <summary>
		/// These header texts are bound only by GetMainDataUI through tag lookups. Txt_VitalityNum
		/// gets its text only from Display_VitalityNum events, while the others also receive a
		/// first value during binding.
		/// </summary>
		Text Txt_VitalityNum;
		Text Txt_VitalityProduce;
		Text Txt_MoneyNum;
		Text Txt_LeveState;
		Text Txt_Power;
		Text Txt_Strength;
		Text Txt_StrengthLevel;

		/// <summary>
		/// Strength bar, bound in GetMainDataUI and filled by StrengthSliderControl.
		/// </summary>
		Slider Sli_Strength;

		/// <summary>
		/// Although public, these crop texts are overwritten by GetMainDataUI from fixed child
		/// indices of each tagged crop item. The same four-field pattern of consume, produce, year
		/// and title repeats for every crop below.
		/// </summary>
		public Text Tex_LucidumConsume;
		public Text Tex_LucidumProduce;
		public Text Tex_LucidumYear;
		public Text Tex_LucidumTitleYear;	

		public Text Tex_GinsengConsume;
		public Text Tex_GinsengProduce;
		public Text Tex_GinsengYear;
		public Text Tex_GinsengTitleYear;	

		public Text Tex_LitchiConsume;
		public Text Tex_LitchiProduce;
		public Text Tex_LitchiYear;
		public Text Tex_LitchiTitleYear;	

		public Text Tex_PumpkinConsume;
		public Text Tex_PumpkinProduce;
		public Text Tex_PumpkinYear;
		public Text Tex_PumpkinTitleYear;	

		public Text Tex_DurianConsume;
		public Text Tex_DurianProduce;
		public Text Tex_DurianYear;
		public Text Tex_DurianTitleYear;	

		public Text Tex_PitayaConsume;
		public Text Tex_PitayaProduce;
		public Text Tex_PitayaYear;
		public Text Tex_PitayaTitleYear;	

		public Text Tex_BromelConsume;
		public Text Tex_BromelProduce;
		public Text Tex_BromelYear;
		public Text Tex_BromelTitleYear;	

		public Text Tex_MangoConsume;
		public Text Tex_MangoProduce;
		public Text Tex_MangoYear;
		public Text Tex_MangoTitleYear;

		public Text Tex_LongcaoConsume;
		public Text Tex_LongcaoProduce;
		public Text Tex_LongcaoYear;
		public Text Tex_LongcaoTitleYear;	

		public Text Tex_FlowerConsume;
		public Text Tex_FlowerProduce;
		public Text Tex_FlowerYear;
		public Text Tex_FlowerTitleYear;	

		int PowerMult = 72;
		/// <summary>
		/// Defaults for PlayerExtanlDataProxy. Awake passes them only while
		/// GlobalParaMgr.Is_DataInstan is true, so later changes to these fields are never handed
		/// to the proxy.
		/// </summary>
		float FloVitalityNum = 80;
		float FloVitalityAddNum = 1;

		int IntMoneyNum = 1000;
		int IntLevel;

		int IntStrength = 50;

		/// <summary>
		/// The produce, year and index fields of every crop after Lucidum have no initializer, so
		/// they reach PlayerFamingDataProxy as zero.
		/// </summary>
		float IntGinsengProduce;
		int IntGinsengYear;
		int IntGinsengIndex;

		float IntLitchiProduce;
		int IntLitchiYear;
		int IntLitchiIndex;

		float IntPumpkinProduce;
		int IntPumpkinYear;
		int IntPumpkinIndex;

		float IntDurianProduce;
		int IntDurianYear;
		int IntDurianIndex;

		float IntPitayaProduce;
		int IntPitayaYear;
		int IntPitayaIndex;

		float IntBromelProduce;
		int IntBromelYear;
		int IntBromelIndex;

		float IntMangoProduce;
		int IntMangoYear;
		int IntMangoIndex;

		float IntLongcaoProduce;
		int IntLongcaoYear;
		int IntLongcaoIndex;

		float IntFlowerProduce;
		int IntFlowerYear;
		int IntFlowerIndex;

		/// <summary>
		/// Defaults for PlayerKernalDataProxy: health, max health and attack, followed by the ten
		/// skill levels below and then the ten skill multipliers.
		/// </summary>
		float FloHealth = 1;
		float FloMaxHealth = 300;
		float FloAttack = 6;

		int IntDevourNum = 1;

		int IntSkillLevel_P1_Quan = 1;
		int IntSkillLevel_P2_Jiao = 1;
		int IntSkillLevel_P3_Tou = 1;
		int IntSkillLevel_P4_XianYu = 1;
		int IntSkillLevel_P5_Majie = 1;
		int IntSkillLevel_X1_Yujian = 1;
		int IntSkillLevel_X2 = 1;
		int IntSkillLevel_X3 = 1;
		int IntSkillLevel_X4 = 1;
		int IntSkillLevel_X5 = 1;

		float FloMulSkill_P1 = 1.7f;
		float FloMulSkill_P2 = 1.5f;
		float FloMulSkill_P3 = 1.2f;
		float FloMulSkill_P4 = 2.5f;
		float FloMulSkill_P5 = 2.1f;
		float FloMulSkill_X1 = 3.1f;
		float FloMulSkill_X2 = 10;
		float FloMulSkill_X3 = 10;
		float FloMulSkill_X4 = 10;
		float FloMulSkill_X5 = 10;

		/// <summary>
		/// Per-crop speed values handed to PlayerFamingDataProxy. They fall from Lucidum to Flower,
		/// while the consume costs further down grow about ten to twelve times from one crop to the
		/// next.
		/// </summary>
		float _FloLucidumSpeed = 0.012f;
		float _FloGinsengSpeed = 0.009f;
		float _FloLitchiSpeed = 0.008f;
		float _FloPumpkinSpeed = 0.007f;
		float _FloDurianSpeed = 0.006f;
		float _FloPitayaSpeed = 0.005f;
		float _FloBromelSpeed = 0.0045f;
		float _FloMangoSpeed = 0.0035f;
		float _FloLongcaoSpeed = 0.0025f;
		float _FloFlowerSpeed = 0.0015f;

		/// <summary>
		/// Only Lucidum starts with non-zero produce, year and index. Every crop starts with the
		/// same title string.
		/// </summary>
		float FloLucidumConsume = 5.7f;
		float FloLucidumProduce = 1;
		int IntLucidumYear = 1;
		string StLucidumTitleYear = "幼草";
		int IntLucidumIndex = 1;

		float FloGinsengConsume = 60f;
		string StGinsengTitleYear = "幼草";

		float FloLitchiConsume = 700f;
		string StLitchiTitleYear = "幼草";

		float FloPumpkinConsume = 8600;
		string StPumpkinTitleYear = "幼草";

		float FloDurianConsume = 100000;
		string StDurianTitleYear = "幼草";

		float FloPitayaConsume = 1250000;
		string StPitayaTitleYear = "幼草";

		float FloBromelConsume = 1.5e+007f;
		string StBromelTitleYear = "幼草";

		float FloMangoConsume = 1.8e+008f;
		string StMangoTitleYear = "幼草";

		float FloLongcaoConsume = 2.15e+009f;
		string StLongcaoTitleYear = "幼草";

		float FloFlowerConsume = 2.6e+010f;
		string StFlowerTitleYear = "幼草";

		/// <summary>
		/// Per-second accumulator for the global CD. Update resets it to 0 each time it reaches one
		/// second.
		/// </summary>
		float timer;

		/// <summary>
		/// Stays null until GetMainDataUI finds a tagged CD text. While it is null, Update computes
		/// the countdown but writes no label.
		/// </summary>
		Text Tex_CDBtn;
		/// <summary>
		/// Accumulator for the farming CD, handled the same way as timer.
		/// </summary>
		float Farmingtimer;
		/// <summary>
		/// Bound by GetTimeRewardTexUI. It is also re-bound when the farming countdown ends.
		/// </summary>
		Text Tex_FarmingCDBtn;
		/// <summary>
		/// Accumulator for the automatic strength refill. It advances only while is_addStrength is
		/// true.
		/// </summary>
		float strengthTimer;

		/// <summary>
		/// Seconds left before the next automatic strength refill. It starts at 400, and
		/// AutoAddStrength resets it to 10 for every later round.
		/// </summary>
		float flo_StrengthTime = 400;

		/// <summary>
		/// Parts of today's local date, refreshed on each RemakeStrengAndViodeReward call.
		/// </summary>
		int year;
		int month;
		int day;

		/// <summary>
		/// Set only by RemakeStrengAndViodeReward once today's strength claims reach 3, and cleared
		/// when the refill countdown completes.
		/// </summary>
		bool is_addStrength = false; //是否开始自动领取线程
		/// <summary>
		/// Runs before Start, so the proxies exist when Start reads them back through GetInstance.
		/// </summary>
		void Awake()
		{
			Instance = this;
			// GlobalParaMgr.Is_DataInstan is static and is cleared after construction. Because of
			// that, a second copy of this component, for example one from a reloaded scene, does
			// not seed the proxies again with defaults.
			if (GlobalParaMgr.Is_DataInstan)
			{
				// Arguments are positional ints and floats. Reordering them still compiles but
				// swaps values, so the order must follow the constructor: health, max health,
				// attack, P1–P5 and X1–X5 levels, then P1–P5 and X1–X5 multipliers.
				new PlayerKernalDataProxy(FloHealth, FloMaxHealth, FloAttack, 
					IntSkillLevel_P1_Quan, IntSkillLevel_P2_Jiao, IntSkillLevel_P3_Tou, 
					IntSkillLevel_P4_XianYu, IntSkillLevel_P5_Majie, IntSkillLevel_X1_Yujian, IntSkillLevel_X2,
					IntSkillLevel_X3, IntSkillLevel_X4, IntSkillLevel_X5, FloMulSkill_P1, FloMulSkill_P2, 
					FloMulSkill_P3, FloMulSkill_P4, FloMulSkill_P5, FloMulSkill_X1, FloMulSkill_X2, FloMulSkill_X3, 
					FloMulSkill_X4, FloMulSkill_X5);
				// Level, vitality, vitality gain, money and strength, in that order.
				new PlayerExtanlDataProxy(IntLevel, FloVitalityNum, FloVitalityAddNum, IntMoneyNum, IntStrength);	
				// Takes the devour count, then seven values per crop from Lucidum to Flower:
				// consume, produce, year, title, speed and index. The order must match
				// PlayerFamingDataProxy's parameters.
				new PlayerFamingDataProxy(
					IntDevourNum, FloLucidumConsume, FloLucidumProduce, IntLucidumYear, StLucidumTitleYear,
					_FloLucidumSpeed, IntLucidumIndex, FloGinsengConsume, IntGinsengProduce, IntGinsengYear,
					StGinsengTitleYear, _FloGinsengSpeed, IntGinsengIndex, FloLitchiConsume, IntLitchiProduce,
					IntLitchiYear, StLitchiTitleYear, _FloLitchiSpeed, IntLitchiIndex, FloPumpkinConsume,
					IntPumpkinProduce, IntPumpkinYear, StPumpkinTitleYear, _FloPumpkinSpeed, IntPumpkinIndex,
					FloDurianConsume, IntDurianProduce, IntDurianYear, StDurianTitleYear, _FloDurianSpeed,
					IntDurianIndex, FloPitayaConsume, IntPitayaProduce, IntPitayaYear, StPitayaTitleYear, _FloPitayaSpeed,
					IntPitayaIndex, FloBromelConsume, IntBromelProduce, IntBromelYear, StBromelTitleYear, _FloBromelSpeed,
					IntBromelIndex, FloMangoConsume, IntMangoProduce, IntMangoYear, StMangoTitleYear, _FloMangoSpeed,
					IntMangoIndex, FloLongcaoConsume, IntLongcaoProduce, IntLongcaoYear, StLongcaoTitleYear,
					_FloLongcaoSpeed, IntLongcaoIndex, FloFlowerConsume, IntFlowerProduce, IntFlowerYear,
					StFlowerTitleYear, _FloFlowerSpeed, IntFlowerIndex
				);

				GlobalParaMgr.Is_DataInstan = false;	
			}		
		}

		/// <summary>
		/// Drives three independent one-second countdowns. Each block runs only on even frames, and
		/// Time.deltaTime from odd frames is added to the accumulators at the top.
		/// </summary>
		void Update()
		{
			// The even-frame blocks below add Time.deltaTime again, so each accumulator gets the
			// deltas of both frames in a pair. At a steady 60 fps one pair adds about 0.033 s, so
			// a countdown ticks about every 60 frames, which is once per second.
			if (Time.frameCount % 2 != 0)
			{
				if (GlobalParaMgr.Is_TimeCD)
				{
					timer += Time.deltaTime;
				}
				if (GlobalParaMgr.Is_FarmingTimeCD)
				{
					Farmingtimer += Time.deltaTime;
				}
				if (is_addStrength)
				{
					strengthTimer += Time.deltaTime;
				}
			}
			if (Time.frameCount % 2 == 0)
			{//计算时间
				if (GlobalParaMgr.Is_TimeCD)
				{
					// Flo_CountTime is the number of seconds left. hour is whole hours and fen
					// starts as total minutes. For 3725 s, hour is 1, fen is 62 and becomes 2, the
					// seconds are 5, and the label reads 1:02:05.
					int hour = (int)(GlobalParaMgr.Flo_CountTime/(60*60));//求出时
					int fen = (int)(GlobalParaMgr.Flo_CountTime/(60)); //求出分
					// Whole hours are removed. A value of exactly 60 is left as is and handled
					// by the fen == 60 branch, which prints ":00:".
					if(fen >60 ){
						fen %= 60;
					}
					float MicroSec = GlobalParaMgr.Flo_CountTime % 60; //求出秒
					timer += Time.deltaTime;

					// The label uses hour, fen and seconds computed before the decrement below, so
					// each tick shows the time as it stood at the start of that second.
					if (timer >=1 )
					{//每秒刷新
						timer =0;
						// The decrement stops once the count is at -1 or below.
						if (GlobalParaMgr.Flo_CountTime > -1)
						{
							GlobalParaMgr.Flo_CountTime--;
						}
						// Minutes below ten get a leading zero, as in 1:02:05.
						if (fen < 10)
						{
							if (Tex_CDBtn != null)
							{
								Tex_CDBtn.text = hour + ":0" + fen + ":" + string.Format("{0:00}", MicroSec);
							}
						} else if(fen == 60 || fen == 120){
							if (Tex_CDBtn != null)
							{
								Tex_CDBtn.text = hour + ":00:" + string.Format("{0:00}", MicroSec);
							}
						}else{
							if (Tex_CDBtn != null)
							{
								Tex_CDBtn.text = hour + ":" + fen + ":" + string.Format("{0:00}", MicroSec);
							}
						}
						// The comparison is exact, so the CD ends only when the decrement lands on
						// zero. At that point it raises Is_CloseCD and stops its own countdown.
						if (GlobalParaMgr.Flo_CountTime == 0)
						{
							GlobalParaMgr.Is_CloseCD = true;
							GlobalParaMgr.Is_TimeCD = false;
						}
					}
				}else{
					// Whenever the global CD is not running, Is_CloseCD is raised again on every
					// even frame.
					GlobalParaMgr.Is_CloseCD = true;
				}
			}

			if (Time.frameCount % 2 == 0)
			{//计算时间
				if (GlobalParaMgr.Is_FarmingTimeCD)
				{
					// Same hour, minute and second split and the same label format as the global
					// CD, driven by Flo_FarmingCountTime and Farmingtimer.
					int hour = (int)(GlobalParaMgr.Flo_FarmingCountTime/(60*60));//求出时
					int fen = (int)(GlobalParaMgr.Flo_FarmingCountTime/(60)); //求出分
					if(fen >60 ){
						fen %= 60;
					}
					float MicroSec = GlobalParaMgr.Flo_FarmingCountTime % 60; //求出秒
					Farmingtimer += Time.deltaTime;

					if (Farmingtimer >=1 )
					{//每秒刷新
						Farmingtimer =0;
						if (GlobalParaMgr.Flo_FarmingCountTime > -1)
						{
							GlobalParaMgr.Flo_FarmingCountTime--;
						}
						if (fen < 10)
						{
							if (Tex_FarmingCDBtn != null)
							{
								Tex_FarmingCDBtn.text = hour + ":0" + fen + ":" + string.Format("{0:00}", MicroSec);
							}
						} else if(fen == 60 || fen == 120){
							if (Tex_FarmingCDBtn != null)
							{
								Tex_FarmingCDBtn.text = hour + ":00:" + string.Format("{0:00}", MicroSec);
							}
						}else{
							if (Tex_FarmingCDBtn != null)
							{
								Tex_FarmingCDBtn.text = hour + ":" + fen + ":" + string.Format("{0:00}", MicroSec);
							}
						}
						// Unlike the global CD, this check uses <= 0. When it finishes it re-binds
						// the farming text, writes 0:00:00 and clears Is_FarmingTimeCD, so no
						// further ticks happen until that flag is set again.
						if (GlobalParaMgr.Flo_FarmingCountTime <= 0)
						{
							print("退出CD状态");
							// Looks up the farming CD text in the current scene before the final
							// label is written.
							GetTimeRewardTexUI();
							if (Tex_FarmingCDBtn != null)
							{
								Tex_FarmingCDBtn.text = "0:00:00";
							}
							GlobalParaMgr.Is_FarmingTimeCD = false;
						}
					}
				}else{
					GlobalParaMgr.Is_FarmingTimeCD = false;
				}
			}

			if (Time.frameCount % 2 == 0)
			{
				// Starting from 400, flo_StrengthTime reaches 0 after 400 ticks, and the refill
				// happens on the tick after that, about 401 seconds after the countdown was
				// enabled. Later rounds start from 10 and take about 11 seconds.
				if (is_addStrength)
				{//计算时间
					// Uses its own accumulator, separate from the farming countdown.
					strengthTimer += Time.deltaTime;
					if (strengthTimer >=1 )
					{//每秒刷新
						strengthTimer =0;
						if (flo_StrengthTime > 0)
						{
							flo_StrengthTime--;
							print("flo_StrengthTime"+flo_StrengthTime);
						}else{
							print("添加10点体力");
							// The flag is cleared before the refill, so no new countdown starts
							// until RemakeStrengAndViodeReward sets it again.
							is_addStrength = false;
							AutoAddStrength();
						}
					}
				}
			}
		}
		/// <summary>
		/// Resets the countdown to 10 seconds for the next round. It adds 10 strength only when the
		/// current value is 40 or less: 35 becomes 45, while 41 gets nothing and shows no tip.
		/// After adding, it redraws the bar and starts the tip coroutine by its name string.
		/// </summary>
		void AutoAddStrength(){
			flo_StrengthTime = 10;
			if(PlayerExtanlDataProxy.GetInstance().GetStrengthNum() <= 40){
				PlayerExtanlDataProxy.GetInstance().AddStrengthNum(10);
				StrengthSliderControl();
				StartCoroutine("GetAutoRemakeTipsAndAudio");
			}
		}

		/// <summary>
		/// Runs after Awake, so the proxies are in place when their Display methods are called.
		/// DontDestroyOnLoad keeps this object, and with it every subscription below, alive across
		/// scene loads.
		/// </summary>
		void Start()
		{
			PlayerKernalDataProxy.GetInstance().DisplayAllOriginalValues();
			PlayerExtanlDataProxy.GetInstance().DisplayAllOriginalValues();
			PlayerFamingDataProxy.GetInstance().DisplayAllValues();
			DontDestroyOnLoad(this);

			// PlayerExtanlData's event uses del_PlayerKernalModel, the same delegate type as
			// PlayerKernalData. Every handler on an event receives every change and ignores keys
			// other than its own.
			PlayerExtanlData.evePlayerExtanlData += new del_PlayerKernalModel(Display_VitalityNum);
			PlayerExtanlData.evePlayerExtanlData += new del_PlayerKernalModel(Display_VitalityProduce);
			PlayerExtanlData.evePlayerExtanlData += new del_PlayerKernalModel(Display_MoneyNum);
			PlayerExtanlData.evePlayerExtanlData += new del_PlayerKernalModel(Display_StrengthNum);

			PlayerKernalData.evePlayerKernalData += new del_PlayerKernalModel(Display_Power);

			// Each crop gets four handlers, one per displayed value. A change on the farming event
			// is offered to all forty of them.
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_LucidumProduce);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_LucidumConsume);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_LucidumYear);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_LucidumTitleYear);

			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_GinsengProduce);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_GinsengConsume);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_GinsengYear);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_GinsengTitleYear);

			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_LitchiProduce);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_LitchiConsume);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_LitchiYear);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_LitchiTitleYear);

			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_PumpkinProduce);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_PumpkinConsume);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_PumpkinYear);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_PumpkinTitleYear);

			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_DurianProduce);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_DurianConsume);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_DurianYear);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_DurianTitleYear);

			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_PitayaProduce);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_PitayaConsume);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_PitayaYear);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_PitayaTitleYear);

			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_BromelProduce);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_BromelConsume);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_BromelYear);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_BromelTitleYear);

			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_MangoProduce);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_MangoConsume);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_MangoYear);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_MangoTitleYear);

			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_LongcaoProduce);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_LongcaoConsume);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_LongcaoYear);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_LongcaoTitleYear);

			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_FlowerProduce);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_FlowerConsume);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_FlowerYear);
			PlayerFarmingData.evePlayerFarmingData += new del_PlayerFarmingModel(Display_FlowerTitleYear);
		}

		/// <summary>
		/// Removes the same handlers. A new delegate built from the same instance method compares
		/// equal to the subscribed one, so -= removes it. Without this, the static events would
		/// keep the destroyed component reachable and keep calling into it.
		/// </summary>
		void OnDestroy()
		{
			PlayerExtanlData.evePlayerExtanlData -= new del_PlayerKernalModel(Display_VitalityNum);
			PlayerExtanlData.evePlayerExtanlData -= new del_PlayerKernalModel(Display_VitalityProduce);
			PlayerExtanlData.evePlayerExtanlData -= new del_PlayerKernalModel(Display_MoneyNum);
			PlayerExtanlData.evePlayerExtanlData -= new del_PlayerKernalModel(Display_StrengthNum);

			PlayerKernalData.evePlayerKernalData -= new del_PlayerKernalModel(Display_Power);

			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_LucidumProduce);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_LucidumConsume);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_LucidumYear);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_LucidumTitleYear);

			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_GinsengProduce);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_GinsengConsume);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_GinsengYear);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_GinsengTitleYear);

			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_LitchiProduce);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_LitchiConsume);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_LitchiYear);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_LitchiTitleYear);

			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_PumpkinProduce);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_PumpkinConsume);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_PumpkinYear);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_PumpkinTitleYear);

			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_DurianProduce);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_DurianConsume);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_DurianYear);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_DurianTitleYear);

			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_PitayaProduce);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_PitayaConsume);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_PitayaYear);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_PitayaTitleYear);

			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_BromelProduce);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_BromelConsume);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_BromelYear);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_BromelTitleYear);

			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_MangoProduce);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_MangoConsume);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_MangoYear);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_MangoTitleYear);

			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_LongcaoProduce);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_LongcaoConsume);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_LongcaoYear);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_LongcaoTitleYear);

			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_FlowerProduce);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_FlowerConsume);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_FlowerYear);
			PlayerFarmingData.evePlayerFarmingData -= new del_PlayerFarmingModel(Display_FlowerTitleYear);
		}

		/// <summary>
		/// Binds the UI of the current scene. Each lookup is optional: when a tag is missing, the
		/// earlier reference is left as it was.
		/// </summary>
		public void GetMainDataUI()
		{
			// The daily reset runs first, so the texts filled below already show the strength
			// after any new-day reset.
			RemakeStrengAndViodeReward();

			GameObject obj_CD = GameObject.FindGameObjectWithTag(Tag.Tag_Tex_CD);
			if(obj_CD != null){
				Tex_CDBtn = obj_CD.GetComponent<Text>();
			}

			// RenewLevel runs before the level text is read further down.
			PlayerExtanlDataProxy.GetInstance().RenewLevel();

			GameObject obj_VitalityNum = GameObject.FindGameObjectWithTag(Tag.Tag_VitalityNum);
			GameObject obj_VitalityProduce = GameObject.FindGameObjectWithTag(Tag.Tag_VitalityADDNum);
			GameObject obj_MoneyNum = GameObject.FindGameObjectWithTag(Tag.Tag_MoneyNum);
			GameObject obj_LevelMode = GameObject.FindGameObjectWithTag(Tag.Tag_Level);
			GameObject obj_Power = GameObject.FindGameObjectWithTag(Tag.Tag_Power);
			GameObject obj_Strength = GameObject.FindGameObjectWithTag(Tag.Tag_Strength);
			GameObject obj_StrengthSli = GameObject.FindGameObjectWithTag(Tag.Tag_SL_Strength);

			// The slider is bound first and filled at once from the current strength.
			if (obj_StrengthSli != null)
			{
				print("拿到体力进度条");
				Sli_Strength = obj_StrengthSli.GetComponent<Slider>();
				StrengthSliderControl();
			}

			if (obj_VitalityNum != null)
			{
				Txt_VitalityNum = obj_VitalityNum.gameObject.GetComponent<Text>();
			}

			if (obj_VitalityProduce != null)
			{
				Txt_VitalityProduce = obj_VitalityProduce.gameObject.GetComponent<Text>();
				// The header texts get their first value here. After that, only the matching
				// change events update them.
				Txt_VitalityProduce.text = ((PlayerExtanlDataProxy.GetInstance().GetVitalityAddNum())).ToString();
			}

			if (obj_MoneyNum != null)
			{
				Txt_MoneyNum = obj_MoneyNum.gameObject.GetComponent<Text>();
				Txt_MoneyNum.text = ((PlayerExtanlDataProxy.GetInstance().GetMoneyNum())).ToString();
			}

			if (obj_LevelMode != null)
			{
				Txt_LeveState = obj_LevelMode.gameObject.GetComponent<Text>();
				Txt_LeveState.text = ((PlayerExtanlDataProxy.GetInstance().GetLevelText())).ToString();
			}

			if (obj_Strength != null)
			{
				Txt_Strength = obj_Strength.gameObject.GetComponent<Text>();
				Txt_Strength.text = ((PlayerExtanlDataProxy.GetInstance().GetStrengthNum())).ToString();
			}

			if (obj_Power != null)
			{
				Txt_Power = obj_Power.gameObject.GetComponent<Text>();
				Txt_Power.text = ((PlayerKernalDataProxy.GetInstance().GetCurrentPower())).ToString();
			}

			//lucidum
			GameObject obj_LucidumItem = GameObject.FindGameObjectWithTag(Tag.Tag_LucidumItem);
			if (obj_LucidumItem != null)
			{
				// The crop item layout is fixed by child index: 2 is the title, 4 the year, 6 the
				// produce, and 11 the buy button, whose child 1 holds the cost. GetChild throws
				// when an item has fewer children, so a change to the prefab's child order needs
				// these indices updated.
				Tex_LucidumTitleYear = obj_LucidumItem.transform.GetChild(2).GetComponent<Text>();
				Tex_LucidumYear = obj_LucidumItem.transform.GetChild(4).GetComponent<Text>();
				Tex_LucidumProduce = obj_LucidumItem.transform.GetChild(6).GetComponent<Text>();
				Button obj_LucidumBuyBtn = obj_LucidumItem.transform.GetChild(11).GetComponent<Button>();
				Tex_LucidumConsume = obj_LucidumBuyBtn.transform.GetChild(1).GetComponent<Text>();
			}

			// Same index layout as the Lucidum item.
			GameObject obj_GinsengItem = GameObject.FindGameObjectWithTag(Tag.Tag_GinsengItem);
			if (obj_GinsengItem != null)
			{
				Tex_GinsengTitleYear = obj_GinsengItem.transform.GetChild(2).GetComponent<Text>();
				Tex_GinsengYear = obj_GinsengItem.transform.GetChild(4).GetComponent<Text>();
				Tex_GinsengProduce = obj_GinsengItem.transform.GetChild(6).GetComponent<Text>();
				Button obj_GinsengBuyBtn = obj_GinsengItem.transform.GetChild(11).GetComponent<Button>();
				Tex_GinsengConsume = obj_GinsengBuyBtn.gameObject.transform.GetChild(1).GetComponent<Text>();
			}

			GameObject obj_LitchiItem = GameObject.FindGameObjectWithTag(Tag.Tag_LitchiItem);
			if (obj_LitchiItem != null)
			{
				Tex_LitchiTitleYear = obj_LitchiItem.transform.GetChild(2).GetComponent<Text>();
				Tex_LitchiYear = obj_LitchiItem.transform.GetChild(4).GetComponent<Text>();
				Tex_LitchiProduce = obj_LitchiItem.transform.GetChild(6).GetComponent<Text>();
				Button obj_LitchiBuyBtn = obj_LitchiItem.transform.GetChild(11).GetComponent<Button>();
				Tex_LitchiConsume = obj_LitchiBuyBtn.gameObject.transform.GetChild(1).GetComponent<Text>();
			}

			GameObject obj_PumpkinItem = GameObject.FindGameObjectWithTag(Tag.Tag_PumpkinItem);
			if (obj_PumpkinItem != null)
			{
				Tex_PumpkinTitleYear = obj_PumpkinItem.transform.GetChild(2).GetComponent<Text>();
				Tex_PumpkinYear = obj_PumpkinItem.transform.GetChild(4).GetComponent<Text>();
				Tex_PumpkinProduce = obj_PumpkinItem.transform.GetChild(6).GetComponent<Text>();
				Button obj_PumpkinBuyBtn = obj_PumpkinItem.transform.GetChild(11).GetComponent<Button>();
				Tex_PumpkinConsume = obj_PumpkinBuyBtn.gameObject.transform.GetChild(1).GetComponent<Text>();
			}

			GameObject obj_DurianItem = GameObject.FindGameObjectWithTag(Tag.Tag_DurianItem);
			if (obj_DurianItem != null)
			{
				Tex_DurianTitleYear = obj_DurianItem.transform.GetChild(2).GetComponent<Text>();
				Tex_DurianYear = obj_DurianItem.transform.GetChild(4).GetComponent<Text>();
				Tex_DurianProduce = obj_DurianItem.transform.GetChild(6).GetComponent<Text>();
				Button obj_DurianBuyBtn = obj_DurianItem.transform.GetChild(11).GetComponent<Button>();
				Tex_DurianConsume = obj_DurianBuyBtn.gameObject.transform.GetChild(1).GetComponent<Text>();
			}

			GameObject obj_PitayaItem = GameObject.FindGameObjectWithTag(Tag.Tag_PitayaItem);
			if (obj_PitayaItem != null)
			{
				Tex_PitayaTitleYear = obj_PitayaItem.transform.GetChild(2).GetComponent<Text>();
				Tex_PitayaYear = obj_PitayaItem.transform.GetChild(4).GetComponent<Text>();
				Tex_PitayaProduce = obj_PitayaItem.transform.GetChild(6).GetComponent<Text>();
				Button obj_PitayaBuyBtn = obj_PitayaItem.transform.GetChild(11).GetComponent<Button>();
				Tex_PitayaConsume = obj_PitayaBuyBtn.gameObject.transform.GetChild(1).GetComponent<Text>();
			}

			GameObject obj_BromelItem = GameObject.FindGameObjectWithTag(Tag.Tag_BromelItem);
			if (obj_BromelItem != null)
			{
				Tex_BromelTitleYear = obj_BromelItem.transform.GetChild(2).GetComponent<Text>();
				Tex_BromelYear = obj_BromelItem.transform.GetChild(4).GetComponent<Text>();
				Tex_BromelProduce = obj_BromelItem.transform.GetChild(6).GetComponent<Text>();
				Button obj_BromelBuyBtn = obj_BromelItem.transform.GetChild(11).GetComponent<Button>();
				Tex_BromelConsume = obj_BromelBuyBtn.gameObject.transform.GetChild(1).GetComponent<Text>();
			}

			GameObject obj_MangoItem = GameObject.FindGameObjectWithTag(Tag.Tag_MangoItem);
			if (obj_MangoItem != null)
			{
				Tex_MangoTitleYear = obj_MangoItem.transform.GetChild(2).GetComponent<Text>();
				Tex_MangoYear = obj_MangoItem.transform.GetChild(4).GetComponent<Text>();
				Tex_MangoProduce = obj_MangoItem.transform.GetChild(6).GetComponent<Text>();
				Button obj_MangoBuyBtn = obj_MangoItem.transform.GetChild(11).GetComponent<Button>();
				Tex_MangoConsume = obj_MangoBuyBtn.gameObject.transform.GetChild(1).GetComponent<Text>();
			}

			GameObject obj_LongcaoItem = GameObject.FindGameObjectWithTag(Tag.Tag_LongcaoItem);
			if (obj_LongcaoItem != null)
			{
				Tex_LongcaoTitleYear = obj_LongcaoItem.transform.GetChild(2).GetComponent<Text>();
				Tex_LongcaoYear = obj_LongcaoItem.transform.GetChild(4).GetComponent<Text>();
				Tex_LongcaoProduce = obj_LongcaoItem.transform.GetChild(6).GetComponent<Text>();
				Button obj_LongcaoBuyBtn = obj_LongcaoItem.transform.GetChild(11).GetComponent<Button>();
				Tex_LongcaoConsume = obj_LongcaoBuyBtn.gameObject.transform.GetChild(1).GetComponent<Text>();
			}

			// Last crop item, with the same child indices. Its texts become the targets of the
			// Flower handlers.
			GameObject obj_FlowerItem = GameObject.FindGameObjectWithTag(Tag.Tag_FlowerItem);
			if (obj_FlowerItem != null)
			{
				Tex_FlowerTitleYear = obj_FlowerItem.transform.GetChild(2).GetComponent<Text>();
				Tex_FlowerYear = obj_FlowerItem.transform.GetChild(4).GetComponent<Text>();
				Tex_FlowerProduce = obj_FlowerItem.transform.GetChild(6).GetComponent<Text>();
				Button obj_FlowerBuyBtn = obj_FlowerItem.transform.GetChild(11).GetComponent<Button>();
				Tex_FlowerConsume = obj_FlowerBuyBtn.gameObject.transform.GetChild(1).GetComponent<Text>();
			}
		}
		/// <summary>
		/// Binds only the farming CD text. Update calls it when the farming countdown ends, and
		/// other code can call it because it is public.
		/// </summary>
		public void GetTimeRewardTexUI()
		{
			//计算CD
			GameObject obj_CD = GameObject.FindGameObjectWithTag(Tag.Tag_Tex_CDFarming);
			if(obj_CD != null){
				Tex_FarmingCDBtn = obj_CD.GetComponent<Text>();
			}
		}


		/// <summary>
		/// Handlers for PlayerExtanlData. Each writes only when its text is bound and kv.Key equals
		/// its key string exactly, since string.Equals is ordinal and case-sensitive. kv.Values is
		/// shown through ToString with no extra formatting.
		/// </summary>
		void Display_VitalityNum(KayValuesUpdate kv)
		{
			if (Txt_VitalityNum != null && kv.Key.Equals("VitalityNum"))
			{
				Txt_VitalityNum.text = kv.Values.ToString();			
			}
		}
		void Display_VitalityProduce(KayValuesUpdate kv)
		{
			if (Txt_VitalityProduce != null && kv.Key.Equals("VitalityADDNum"))
			{
				Txt_VitalityProduce.text = kv.Values.ToString();			
			}
		}
		void Display_MoneyNum(KayValuesUpdate kv)
		{
			if (Txt_MoneyNum != null && kv.Key.Equals("MoneyNum"))
			{
				Txt_MoneyNum.text = kv.Values.ToString();			
			}
		}
		/// <summary>
		/// Only handler on PlayerKernalData. It reacts to the "Power" key.
		/// </summary>
		void Display_Power(KayValuesUpdate kv)
		{
			if (Txt_Power != null && kv.Key.Equals("Power"))
			{
				Txt_Power.text = kv.Values.ToString();			
			}
		}
		void Display_StrengthNum(KayValuesUpdate kv)
		{
			if (Txt_Strength != null && kv.Key.Equals("Strength"))
			{
				Txt_Strength.text = kv.Values.ToString();			
			}
		}

		/// <summary>
		/// The farming handlers all follow one pattern: the key is the crop name plus Consume,
		/// Produce, Year or TitleYear. A key that differs from what the data raises leaves that
		/// text unchanged, with no error.
		/// </summary>
		void Display_LucidumConsume(KayValuesUpdate kv)
		{
			if (Tex_LucidumConsume != null && kv.Key.Equals("LucidumConsume"))
			{
				Tex_LucidumConsume.text = kv.Values.ToString();			
			}
		}
		void Display_LucidumProduce(KayValuesUpdate kv)
		{
			if (Tex_LucidumProduce != null && kv.Key.Equals("LucidumProduce"))
			{
				Tex_LucidumProduce.text = kv.Values.ToString();			
			}
		}
		void Display_LucidumYear(KayValuesUpdate kv)
		{
			if (Tex_LucidumYear != null && kv.Key.Equals("LucidumYear"))
			{
				Tex_LucidumYear.text = kv.Values.ToString();			
			}
		}
		void Display_LucidumTitleYear(KayValuesUpdate kv)
		{
			if (Tex_LucidumTitleYear != null && kv.Key.Equals("LucidumTitleYear"))
			{
				Tex_LucidumTitleYear.text = kv.Values.ToString();			
			}
		}

		/// <summary>
		/// Ginseng handlers, same pattern as Lucidum.
		/// </summary>
		void Display_GinsengConsume(KayValuesUpdate kv)
		{
			if (Tex_GinsengConsume != null && kv.Key.Equals("GinsengConsume"))
			{
				Tex_GinsengConsume.text = kv.Values.ToString();			
			}
		}
		void Display_GinsengProduce(KayValuesUpdate kv)
		{
			if (Tex_GinsengProduce != null && kv.Key.Equals("GinsengProduce"))
			{
				Tex_GinsengProduce.text = kv.Values.ToString();			
			}
		}
		void Display_GinsengYear(KayValuesUpdate kv)
		{
			if (Tex_GinsengYear != null && kv.Key.Equals("GinsengYear"))
			{
				Tex_GinsengYear.text = kv.Values.ToString();			
			}
		}
		void Display_GinsengTitleYear(KayValuesUpdate kv)
		{
			if (Tex_GinsengTitleYear != null && kv.Key.Equals("GinsengTitleYear"))
			{
				Tex_GinsengTitleYear.text = kv.Values.ToString();			
			}
		}

		void Display_LitchiConsume(KayValuesUpdate kv)
		{
			if (Tex_LitchiConsume != null && kv.Key.Equals("LitchiConsume"))
			{
				Tex_LitchiConsume.text = kv.Values.ToString();			
			}
		}
		void Display_LitchiProduce(KayValuesUpdate kv)
		{
			if (Tex_LitchiProduce != null && kv.Key.Equals("LitchiProduce"))
			{
				Tex_LitchiProduce.text = kv.Values.ToString();			
			}
		}
		void Display_LitchiYear(KayValuesUpdate kv)
		{
			if (Tex_LitchiYear != null && kv.Key.Equals("LitchiYear"))
			{
				Tex_LitchiYear.text = kv.Values.ToString();			
			}
		}
		void Display_LitchiTitleYear(KayValuesUpdate kv)
		{
			if (Tex_LitchiTitleYear != null && kv.Key.Equals("LitchiTitleYear"))
			{
				Tex_LitchiTitleYear.text = kv.Values.ToString();			
			}
		}

		void Display_PumpkinConsume(KayValuesUpdate kv)
		{
			if (Tex_PumpkinConsume != null && kv.Key.Equals("PumpkinConsume"))
			{
				Tex_PumpkinConsume.text = kv.Values.ToString();			
			}
		}
		void Display_PumpkinProduce(KayValuesUpdate kv)
		{
			if (Tex_PumpkinProduce != null && kv.Key.Equals("PumpkinProduce"))
			{
				Tex_PumpkinProduce.text = kv.Values.ToString();			
			}
		}
		void Display_PumpkinYear(KayValuesUpdate kv)
		{
			if (Tex_PumpkinYear != null && kv.Key.Equals("PumpkinYear"))
			{
				Tex_PumpkinYear.text = kv.Values.ToString();			
			}
		}
		void Display_PumpkinTitleYear(KayValuesUpdate kv)
		{
			if (Tex_PumpkinTitleYear != null && kv.Key.Equals("PumpkinTitleYear"))
			{
				Tex_PumpkinTitleYear.text = kv.Values.ToString();			
			}
		}

		/// <summary>
		/// Durian handlers, same pattern as Lucidum.
		/// </summary>
		void Display_DurianConsume(KayValuesUpdate kv)
		{
			if (Tex_DurianConsume != null && kv.Key.Equals("DurianConsume"))
			{
				Tex_DurianConsume.text = kv.Values.ToString();			
			}
		}
		void Display_DurianProduce(KayValuesUpdate kv)
		{
			if (Tex_DurianProduce != null && kv.Key.Equals("DurianProduce"))
			{
				Tex_DurianProduce.text = kv.Values.ToString();			
			}
		}
		void Display_DurianYear(KayValuesUpdate kv)
		{
			if (Tex_DurianYear != null && kv.Key.Equals("DurianYear"))
			{
				Tex_DurianYear.text = kv.Values.ToString();			
			}
		}
		void Display_DurianTitleYear(KayValuesUpdate kv)
		{
			if (Tex_DurianTitleYear != null && kv.Key.Equals("DurianTitleYear"))
			{
				Tex_DurianTitleYear.text = kv.Values.ToString();			
			}
		}

		void Display_PitayaConsume(KayValuesUpdate kv)
		{
			if (Tex_PitayaConsume != null && kv.Key.Equals("PitayaConsume"))
			{
				Tex_PitayaConsume.text = kv.Values.ToString();			
			}
		}

		void Display_PitayaProduce(KayValuesUpdate kv)
		{
			if (Tex_PitayaProduce != null && kv.Key.Equals("PitayaProduce"))
			{
				Tex_PitayaProduce.text = kv.Values.ToString();			
			}
		}
		void Display_PitayaYear(KayValuesUpdate kv)
		{
			if (Tex_PitayaYear != null && kv.Key.Equals("PitayaYear"))
			{
				Tex_PitayaYear.text = kv.Values.ToString();			
			}
		}
		void Display_PitayaTitleYear(KayValuesUpdate kv)
		{
			if (Tex_PitayaTitleYear != null && kv.Key.Equals("PitayaTitleYear"))
			{
				Tex_PitayaTitleYear.text = kv.Values.ToString();			
			}
		}

		void Display_BromelConsume(KayValuesUpdate kv)
		{
			if (Tex_BromelConsume != null && kv.Key.Equals("BromelConsume"))
			{
				Tex_BromelConsume.text = kv.Values.ToString();			
			}
		}

		void Display_BromelProduce(KayValuesUpdate kv)
		{
			if (Tex_BromelProduce != null && kv.Key.Equals("BromelProduce"))
			{
				Tex_BromelProduce.text = kv.Values.ToString();			
			}
		}
		void Display_BromelYear(KayValuesUpdate kv)
		{
			if (Tex_BromelYear != null && kv.Key.Equals("BromelYear"))
			{
				Tex_BromelYear.text = kv.Values.ToString();			
			}
		}
		void Display_BromelTitleYear(KayValuesUpdate kv)
		{
			if (Tex_BromelTitleYear != null && kv.Key.Equals("BromelTitleYear"))
			{
				Tex_BromelTitleYear.text = kv.Values.ToString();			
			}
		}

		/// <summary>
		/// Mango handlers, same pattern as Lucidum.
		/// </summary>
		void Display_MangoConsume(KayValuesUpdate kv)
		{
			if (Tex_MangoConsume != null && kv.Key.Equals("MangoConsume"))
			{
				Tex_MangoConsume.text = kv.Values.ToString();			
			}
		}
		void Display_MangoProduce(KayValuesUpdate kv)
		{
			if (Tex_MangoProduce != null && kv.Key.Equals("MangoProduce"))
			{
				Tex_MangoProduce.text = kv.Values.ToString();			
			}
		}
		void Display_MangoYear(KayValuesUpdate kv)
		{
			if (Tex_MangoYear != null && kv.Key.Equals("MangoYear"))
			{
				Tex_MangoYear.text = kv.Values.ToString();			
			}
		}
		void Display_MangoTitleYear(KayValuesUpdate kv)
		{
			if (Tex_MangoTitleYear != null && kv.Key.Equals("MangoTitleYear"))
			{
				Tex_MangoTitleYear.text = kv.Values.ToString();			
			}
		}

		void Display_LongcaoConsume(KayValuesUpdate kv)
		{
			if (Tex_LongcaoConsume != null && kv.Key.Equals("LongcaoConsume"))
			{
				Tex_LongcaoConsume.text = kv.Values.ToString();			
			}
		}
		void Display_LongcaoProduce(KayValuesUpdate kv)
		{
			if (Tex_LongcaoProduce != null && kv.Key.Equals("LongcaoProduce"))
			{
				Tex_LongcaoProduce.text = kv.Values.ToString();			
			}
		}
		void Display_LongcaoYear(KayValuesUpdate kv)
		{
			if (Tex_LongcaoYear != null && kv.Key.Equals("LongcaoYear"))
			{
				Tex_LongcaoYear.text = kv.Values.ToString();			
			}
		}
		void Display_LongcaoTitleYear(KayValuesUpdate kv)
		{
			if (Tex_LongcaoTitleYear != null && kv.Key.Equals("LongcaoTitleYear"))
			{
				Tex_LongcaoTitleYear.text = kv.Values.ToString();			
			}
		}

		void Display_FlowerConsume(KayValuesUpdate kv)
		{
			if (Tex_FlowerConsume != null && kv.Key.Equals("FlowerConsume"))
			{
				Tex_FlowerConsume.text = kv.Values.ToString();			
			}
		}
		void Display_FlowerProduce(KayValuesUpdate kv)
		{
			if (Tex_FlowerProduce != null && kv.Key.Equals("FlowerProduce"))
			{
				Tex_FlowerProduce.text = kv.Values.ToString();			
			}
		}
		void Display_FlowerYear(KayValuesUpdate kv)
		{
			if (Tex_FlowerYear != null && kv.Key.Equals("FlowerYear"))
			{
				Tex_FlowerYear.text = kv.Values.ToString();			
			}
		}
		/// <summary>
		/// Last farming handler. Its key must match the one raised for the Flower title.
		/// </summary>
		void Display_FlowerTitleYear(KayValuesUpdate kv)
		{
			if (Tex_FlowerTitleYear != null && kv.Key.Equals("FlowerTitleYear"))
			{
				Tex_FlowerTitleYear.text = kv.Values.ToString();			
			}
		}

		/// <summary>
		/// Maps strength to the bar as strength/50 + 0.1: 0 gives 0.1, 25 gives 0.6 and 50 gives
		/// 1.1. Slider clamps any value above its maximum.
		/// </summary>
		public void StrengthSliderControl()
		{
			float fl_Strength = PlayerExtanlDataProxy.GetInstance().GetStrengthNum();
			if (Sli_Strength != null)
			{
				Sli_Strength.value = fl_Strength/50 + 0.1f;
			}
		}
		/// <summary>
		/// Looks up the tagged strength-level text on each call. It colours the text dark red below
		/// 10 strength and dark grey otherwise; both branches show the same number.
		/// </summary>
		public void StrengTexToLevel()
		{
			GameObject obj_StrengthLevelTex = GameObject.FindGameObjectWithTag(Tag.Tag_StrengthLevelTex);

			if (obj_StrengthLevelTex != null)
			{
				Txt_StrengthLevel = obj_StrengthLevelTex.gameObject.GetComponent<Text>();
				if (PlayerExtanlDataProxy.GetInstance().GetStrengthNum() < 10)
				{
					Txt_StrengthLevel.color = new Color32(171, 0, 0, 255);
					Txt_StrengthLevel.text = ((PlayerExtanlDataProxy.GetInstance().GetStrengthNum())).ToString();
				}else{
					Txt_StrengthLevel.color = new Color32(50, 50, 50, 255);
					Txt_StrengthLevel.text = ((PlayerExtanlDataProxy.GetInstance().GetStrengthNum())).ToString();
				}
			}
		}

		/// <summary>
		/// Daily reset check for strength claims, the video reward count, the unlock-max flag and
		/// the devour CD. Each stored last-time string is compared with today's key, and a null
		/// stored value means no reset is due.
		/// </summary>
		public void RemakeStrengAndViodeReward(){
			year = DateTime.Now.Year;
			month = DateTime.Now.Month;
			day = DateTime.Now.Day;

			// The day key is year, month and day joined without padding, so month 3 and day 5
			// append "35". It is compared for inequality, so any difference counts as a new day,
			// not only a later one.
			string currrent_time = year.ToString()+month.ToString()+day.ToString();
			string StrengthReceive_Time = GlobalParaMgr.St_StrengthLastTime;
			string Viode_Time = GlobalParaMgr.St_ViodeLastTime;
			string UnlockMax_Time = GlobalParaMgr.St_UnlockMaxLastTime;
			string Devour_Time = GlobalParaMgr.St_DevourCDLastTime;
			print("lastViodeTime"+Viode_Time);
			print("currentTime"+currrent_time);
			if (StrengthReceive_Time != null)
			{
				if (currrent_time != StrengthReceive_Time)
				{//重制时间  体力
					// On a new day, strength goes to its maximum, the claim count drops to 0 and
					// the tip is shown. The stored time is then cleared, so this reset stays
					// skipped until another time is stored.
					PlayerExtanlDataProxy.GetInstance().SetStrengthNumMax();
					GlobalParaMgr.In_StrengthReceiveNum = 0;
					StartCoroutine("GetRemakeTipsAndAudio");
					GlobalParaMgr.St_StrengthLastTime = null;
				}else{
					// On the same day, 3 or more claims switch on the automatic refill countdown
					// in Update.
					if (GlobalParaMgr.In_StrengthReceiveNum >= 3)
					{
						is_addStrength = true;
					}
				}
			}
			// The video reward count is reset only when a time was stored and it differs from
			// today.
			if (Viode_Time != null && currrent_time != Viode_Time)
			{//重制时间  
				print("十分钟奖励复位");
				GlobalParaMgr.In_FarmingViodeReward = 0;
				GlobalParaMgr.St_ViodeLastTime = null;
			}

			// Unlock-max and devour CD follow the same rule: clear the flag and then the stored
			// time.
			if (UnlockMax_Time != null && currrent_time != UnlockMax_Time)
			{//重制时间  
				GlobalParaMgr.Is_UnlockMax = false;
				GlobalParaMgr.St_UnlockMaxLastTime = null;
			}
			if (Devour_Time != null && currrent_time != Devour_Time)
			{//重制时间  
				GlobalParaMgr.Is_DevourCD = false;
				GlobalParaMgr.St_DevourCDLastTime = null;
			}
		}
		/// <summary>
		/// Started by name through StartCoroutine(string), so a rename must also update the string
		/// in RemakeStrengAndViodeReward. The sequence is: wait 0.4 s, show the tip image, wait 0.4
		/// s, set the message, wait 3 s, play the sound and hide the image. Without a tagged tips
		/// object it ends at once.
		/// </summary>
		IEnumerator GetRemakeTipsAndAudio(){
			GameObject RemakeTips = GameObject.FindGameObjectWithTag(Tag.Tag_RemakeTips);	
			if (RemakeTips != null)
			{
				yield return new WaitForSeconds(0.4f);
				Image Im_RemakeTips = RemakeTips.transform.GetChild(0).GetComponent<Image>();
				Im_RemakeTips.gameObject.SetActive(true);
				yield return new WaitForSeconds(0.4f);		
				// The lookup comes after SetActive(true) because FindGameObjectWithTag returns
				// only active objects. If none is found, GetComponent on null throws and the
				// coroutine stops at this point.
				GameObject obj_RemakeTipsTex = GameObject.FindGameObjectWithTag(Tag.Tag_RemakeTipsTex);
				obj_RemakeTipsTex.GetComponent<Text>().text = "体力领取次数已重制！！";
				yield return new WaitForSeconds(3);
				AudioFxManager.instance.Ui_HuoDeSound.Play();
				Im_RemakeTips.gameObject.SetActive(false);
			}
		}
		/// <summary>
		/// Same sequence as GetRemakeTipsAndAudio with the auto-refill message. It is started by
		/// name from AutoAddStrength, which runs only after strength was actually added.
		/// </summary>
		IEnumerator GetAutoRemakeTipsAndAudio(){
			GameObject RemakeTips = GameObject.FindGameObjectWithTag(Tag.Tag_RemakeTips);	
			if (RemakeTips != null)
			{
				yield return new WaitForSeconds(0.4f);
				Image Im_RemakeTips = RemakeTips.transform.GetChild(0).GetComponent<Image>();
				Im_RemakeTips.gameObject.SetActive(true);
				yield return new WaitForSeconds(0.4f);		
				GameObject obj_RemakeTipsTex = GameObject.FindGameObjectWithTag(Tag.Tag_RemakeTipsTex);
				obj_RemakeTipsTex.GetComponent<Text>().text = "添加自动领取10点体力！！";
				yield return new WaitForSeconds(3);
				AudioFxManager.instance.Ui_HuoDeSound.Play();
				Im_RemakeTips.gameObject.SetActive(false);
			}
		}
	}
}
