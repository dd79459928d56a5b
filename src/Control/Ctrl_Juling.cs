/*
 * Builds and runs the list of vitality boost tasks. On start it deletes finished tasks from the
 * flat ArrayTask table. It then loads up to ten rows, each filled from the next five-entry record read
 * through the CurrentJulingArrayInde cursor and tagged with the task id in its name. Every 50
 * frames Update samples the player's vitality, and every 30 frames it locks or unlocks each row's
 * button by comparing that sample with the task's cost, found by searching the table for the id. A
 * tap on an unlocked button spends the cost, records the id in GlobalParaMgr.Arry_FinishIndex,
 * applies the boost through GetPromoteFuntin, destroys the row and appends the next record if one
 * remains. ArrayTask, the cursor and ArryCurrentItem are shared by all of these steps, so rows may
 * only be built after the finished tasks are removed.
 */
using UnityEngine;
using System.Collections;
using Global;

using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Kernal;
using Model;

namespace Control
{
	/// <summary>
	/// A component on the list screen whose Unity callbacks Awake, Start and Update drive all the
	/// list work; each row's button calls back into ClickJuling.
	/// </summary>
	public class Ctrl_Juling : BaseControl
	{
		public JulingTaskState _CurrentSkillName;

		/// <summary>
		/// The one effect object that DisplayEffcet moves onto a tapped button and shows for half a
		/// second; it is shared, so a second tap within that time moves it to the new button.
		/// </summary>
		public GameObject Efc_ConsumeV;

        ///<summary>
        ///list组件面板
        ///</summary>
        GameObject _GoList;
        // List组件下的所有Item
        ArrayList ArryCurrentItem = new ArrayList();
        //所有需要消耗的量
        ArrayList ArryNeedConsume = new ArrayList();

        /// <summary>
        /// Guide overlay that Awake shows only when GlobalParaMgr.Is_JulingGuide is set.
        /// </summary>
        public GameObject GoGuide;

        void Awake()
		{
			Ctrl_KeepModeData.Instance.GetMainDataUI();
            // The flag is cleared right after the guide is shown, so the guide appears only on the
            // first opening while the flag is true.
            if (GlobalParaMgr.Is_JulingGuide == true)
            {
                GoGuide.SetActive(true);
                GlobalParaMgr.Is_JulingGuide = false;
            }
		}
		/// <summary>
		/// RefreshArrayTask must run before GetListAllChild. Rows are read from ArrayTask by a
		/// cursor that starts at 0, so finished records have to leave the table first or they would
		/// be listed again.
		/// </summary>
		void Start()
		{
            RefreshArrayTask();
			GetListAllChild();
		}
        /// <summary>
        /// Deletes the five-entry record of each finished task id from ArrayTask. The id is the
        /// fifth entry, so its record starts four places before it: id 3 sits at index 14, so
        /// indices 10 to 14 are removed. The search compares boxed floats, so an id must not equal
        /// any cost value in the table.
        /// </summary>
        void RefreshArrayTask()
        {
           foreach(object value in GlobalParaMgr.Arry_FinishIndex)
            {
                ///主线任务的ArrayTask的大小为总数*5   完成任务后需要移除
                ///完成任务的index值 -4  就是任务第一个索引
                float finishNum = float.Parse(value.ToString());
                int index = ArrayTask.IndexOf(finishNum) - 4;
                ArrayTask.RemoveRange(index, 5);
            }
        }
        float ArryNeedNum;
        float ArryIndex;
        float CurrenVitalltyNum;
        /// <summary>
        /// Locks or unlocks only the first row, and does nothing once every row is gone.
        /// The id comes from the last three characters of the row name, and its cost is the entry
        /// just before the id in ArrayTask, wherever finished records have shifted it.
        /// </summary>
        void GetArryItem()
        {
            if (ArryCurrentItem.Count == 0) return;
            // Child 4 of a row is its button, and the button's child 0 is the lock image that is
            // shown while the task is unaffordable.
            Image ListItem = (Image)ArryCurrentItem[0];
            Button btn = ListItem.transform.GetChild(4).GetComponent<Button>();
            Image holdImg = btn.transform.GetChild(0).GetComponent<Image>();
                string ArryId = ListItem.name;
                string ArryIndexID = ArryId.Substring(ArryId.Length - 3);  
                int ArryEndIndex = ArrayTask.IndexOf(float.Parse(ArryIndexID)) - 1;
               float ArryVaule =(float)ArrayTask[ArryEndIndex];          
                // Vitality equal to the cost counts as affordable.
                if (CurrenVitalltyNum >= ArryVaule)
                {
                   holdImg.gameObject.SetActive(false);
                  btn.interactable =true;
               }
               else
               {
                 holdImg.gameObject.SetActive(true);
                 btn.interactable = false;
               }
             
        }
        /// <summary>
        /// Read cursor into ArrayTask. AddListItem advances it by five per row, so between calls it
        /// points at the first entry of the next record that has no row yet.
        /// </summary>
        public int CurrentJulingArrayInde;
        /// <summary>
        /// UpgradeVitalityProduce runs every frame, while the vitality sample and the row checks
        /// are throttled by frame count.
        /// </summary>
        void Update()
        {
            UpgradeVitalityProduce();
            // Until the first sampled frame CurrenVitalltyNum stays 0, so every row with a
            // positive cost shows as locked; after that the lock state can lag the real vitality
            // by up to 50 frames.
            if (Time.frameCount % 50 == 0)
            {
                CurrenVitalltyNum = PlayerExtanlDataProxy.GetInstance().GetVitalityNum();//玩家当前持有活力
            }
            // GetArryItem and CheckBtnIsDisable fire on the same frames, GetArryItem first, so the
            // first row ends in the state CheckBtnIsDisable gives it.
            if (Time.frameCount % 30 == 0)
            {
                GetArryItem();
            }
            if (Time.frameCount % 30 == 0)
            {
                CheckBtnIsDisable();
            }

        }
        /// <summary>
        /// Sets every row's button from the cached vitality. Each row's id is parsed from the last
        /// three characters of its name and searched for in ArrayTask, and the cost is the entry
        /// just before it. A cost above the vitality disables the button and an equal or lower cost
        /// enables it: a cost of 1000 with 1000 vitality stays enabled.
        /// </summary>
        void CheckBtnIsDisable()
        {
            // ToArray with typeof(Image) needs every entry to be an Image, which holds because
            // AddListItem adds only row Image components.
            Image[] child = (Image[])ArryCurrentItem.ToArray(typeof(Image));
            foreach (Image value in child)
            {
                string tag = value.name;//获取对应Item的名称
                float tagString = float.Parse(tag.Substring(tag.Length - 3));
                int NeedIndex = ArrayTask.IndexOf(tagString) - 1;

                if ((float)ArrayTask[NeedIndex] > CurrenVitalltyNum)
                {
                    Button btn = value.gameObject.transform.GetChild(4).GetComponent<Button>();
                    DisableBtn(btn);
                }
                else
                {
                    Button btn = value.gameObject.transform.GetChild(4).GetComponent<Button>();
                    EnableBtn(btn);

                }
            }
        }
        /// <summary>
        /// Plays the spend sound and shows the shared effect at the tapped button for 0.5 seconds.
        /// The position is read before the first yield, and the coroutine runs on this controller,
        /// so destroying the row right after the tap does not stop it.
        /// </summary>
        IEnumerator DisplayEffcet(GameObject go)
        {
            AudioFxManager.instance.XiaohaoSound.Play();
            Vector3 ItemPositon = go.GetComponent<Transform>().position;
            Efc_ConsumeV.GetComponent<Transform>().position = ItemPositon;
            Efc_ConsumeV.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            Efc_ConsumeV.SetActive(false);
        }
        /// <summary>
        /// Builds the first ten rows, or as many as the table still holds after RefreshArrayTask,
        /// because AddListItem reads entries at the cursor without comparing it to the table
        /// length.
        /// </summary>
        void GetListAllChild()
        {
            for (int i = 0; i < 10 && CurrentJulingArrayInde < ArrayTask.Count; i++)
            {
                AddListItem();
            }
        }
        /// <summary>
        /// Loads one row prefab under the list, takes it as the list's last child and fills it from
        /// the record at the cursor: icon path, name text, percent text, cost and id, in that
        /// order.
        /// </summary>
        void AddListItem()
        {
            // The list is looked up by tag on every call, so the tagged object must exist whenever
            // a row is added, including the refill after a tap.
            _GoList = GameObject.FindGameObjectWithTag(Tag.Tag_JulingList);
            LoadKeepModeData("Prafab/UI/Img_Tiao_BG", true, _GoList.transform);
            // Taking the last child relies on the loaded prefab being placed at the end of the
            // list's children.
            int lastIndex = _GoList.transform.childCount - 1;

            Image ListItem = _GoList.transform.GetChild(lastIndex).GetComponent<Image>();
            ArryCurrentItem.Add(ListItem);

            Button Btn = ListItem.transform.GetChild(4).GetComponent<Button>();

            string BotPic = (string)ArrayTask[CurrentJulingArrayInde];
            CurrentJulingArrayInde++;

            string NameText = (string)ArrayTask[CurrentJulingArrayInde];
            CurrentJulingArrayInde++;

            string PirceText = (string)ArrayTask[CurrentJulingArrayInde];
            CurrentJulingArrayInde++;

            float NeedConsume = (float)ArrayTask[CurrentJulingArrayInde];
            CurrentJulingArrayInde++;

            float tag = (float)ArrayTask[CurrentJulingArrayInde];
            CurrentJulingArrayInde++;
            // ArryNeedConsume gets the id and then the cost, so it holds pairs in row creation
            // order.
            ArryNeedConsume.Add(tag);
            ArryNeedConsume.Add(NeedConsume);
            // The id becomes a name suffix that later lookups read back from the last three
            // characters: id 3 gives "_003" and id 12 gives "_0012", which read back as 3 and 12.
            ListItem.name += "_00" + tag.ToString();
            
            if (Btn!=null)
            {
                // The listener sits on the button object, so ClickJuling receives the button
                // rather than the row.
                EventTriggerListener.Get(Btn.gameObject).onClick += ClickJuling;
            }
            ListItem.transform.GetChild(0).GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(BotPic, true);
            Text BotName = ListItem.transform.GetChild(1).GetComponent<Text>();
            Text BotPrice = ListItem.transform.GetChild(2).GetComponent<Text>();

            float num = float.Parse(PirceText);
            // The percent text is parsed and appended after the name, so "灵芝 收益 X" and "3" show as
            // "灵芝 收益 X3%".
            BotName.text = NameText + num + "%";
            BotPrice.text = CastString(NeedConsume);



        }
		///1.显示效果2.玩家属性增加 3.玩家属性减少
		///              
		///<summary>
		///点击滋养
		///</summary>
		///
		void ClickJuling(GameObject go)
		{
           
                // A tap counts only while the button is interactable, the state that
                // CheckBtnIsDisable and GetArryItem maintain; it is set from the vitality held
                // now, so taps between two checks cannot spend more than there is.
                CurrenVitalltyNum = PlayerExtanlDataProxy.GetInstance().GetVitalityNum();
                CheckBtnIsDisable();
                Button Btn = go.GetComponent<Button>();
                if (Btn.interactable == true)
                {
                    // The effect starts while the row still exists, so it can take the button's
                    // position.
                    StartCoroutine(DisplayEffcet(go));

                    GameObject itemGo = go.gameObject.transform.parent.gameObject;//获取列表的组合
                    string ItemGoName = itemGo.name;
                    string itemindex = ItemGoName.Substring(ItemGoName.Length - 3);

                    // Recording the id makes RefreshArrayTask drop this task the next time the
                    // screen starts. The record itself stays in ArrayTask for now, so the lookups
                    // below still find it.
                    GlobalParaMgr.Arry_FinishIndex.Add(float.Parse(itemindex));

                    float itemindexNum = float.Parse(itemindex);
                    // The record's entries sit at fixed offsets from the id: cost at -1, percent
                    // text at -2 and name text at -3.
                    int ArryIndex = ArrayTask.IndexOf(itemindexNum);
                    int ArryNeedIndex = ArryIndex - 1;
                    float NeedText = (float)ArrayTask[ArryNeedIndex];
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedText);

                    ///任务类型名称
                    int tagtextint = ArryIndex - 3;
                    // The first three characters of the name select the boost: "灵芝 收益 X" gives "灵芝
                    // " with its trailing space, "全体仙草 收益 X" gives "全体仙" and "南瓜 果收益 X" gives "南瓜
                    // ". These must match the cases in GetPromoteFuntin exactly.
                    string tagtext = ArrayTask[tagtextint].ToString().Substring(0, 3);

                    int increTextNum = ArryIndex - 2;
                    float increText = float.Parse((string)ArrayTask[increTextNum]);

                    MonoBehaviour.print("TagName" + tagtext);
                    MonoBehaviour.print("FloNum" + increText);

                    GetPromoteFuntin(tagtext, increText);

                    GameObject.Destroy(itemGo);

                    // Unity delays Destroy until the end of the frame, so the row's Image is still
                    // found here and can be removed from ArryCurrentItem.
                    Image ArryRemove = itemGo.gameObject.GetComponent<Image>();
                    ArryCurrentItem.Remove(ArryRemove);

                    int Lenght = ArrayTask.Count;

                    // A new row is added only while the cursor has records left; once it reaches
                    // the end, the list shrinks by one row per tap.
                    if (CurrentJulingArrayInde < Lenght)
                    {
                        AddListItem();
                    }
                    //更新当前Item数组
                    ArrayList ArrayRemvoe = new ArrayList();
                    // Rows are copied into a new list, leaving out entries whose text form is
                    // "null", and the field then points at that new list.
                    foreach (object value in ArryCurrentItem)
                    {
                        if (value.ToString() != "null")
                        {
                            ArrayRemvoe.Add(value);
                        }
                    }
                    ArryCurrentItem.Clear();
                    ArryCurrentItem = ArrayRemvoe;
                }           
		}
        ///<summary>
        ///滋养10种果子或者全体获取相应产量$
        ///</summary>
        ///判断点击率 是增加 还是  减少
        void GetPromoteFuntin(string TagName, float Num)
        {

            // The percent alone picks the effect: below 10 it raises production and 10 or more
            // lowers consumption. The table uses 3 and 5 for raises and 10 for cuts. A tag that
            // matches no case changes nothing.
            if (Num < 10)//增加产量
            {
                if (TagName == "灵芝 ")
                {

                    // The gain is Num percent of current production: with production 200 and Num
                    // 3, 6 is added to production, the same 6 goes to AddVitalityAddNum, and a tip
                    // is shown for 2.6 seconds.
                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayLucidumProduce() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().IncreaseLucidumProduce(BotNum);
                    PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(BotNum);
                    StartCoroutine(GetTipsRewardUI("UI/Juling/J_03_Icon_01", "灵芝 收益", Num,2.6f));
                }
                else if (TagName == "人参 ")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayGinsengProduce() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().IncreaseGinsengProduce(BotNum);
                    PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(BotNum);
                    StartCoroutine(GetTipsRewardUI("UI/Juling/J_03_Icon_02", "人参 收益", Num, 2.6f));
                }
                else if (TagName == "荔枝 ")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayLitchiProduce() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().IncreaseLitchiProduce(BotNum);
                    PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(BotNum);
                    StartCoroutine(GetTipsRewardUI("UI/Juling/J_03_Icon_03", "荔枝 收益", Num, 2.6f));
                }
                else if (TagName == "南瓜 ")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayPumpkinProduce() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().IncreasePumpkinProduce(BotNum);
                    PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(BotNum);
                    StartCoroutine(GetTipsRewardUI("UI/Juling/J_03_Icon_04", "南瓜 收益", Num, 2.6f));
                }
                else if (TagName == "榴莲精")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayDurianProduce() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().IncreaseDurianProduce(BotNum);
                    PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(BotNum);
                    StartCoroutine(GetTipsRewardUI("UI/Juling/J_03_Icon_05", "榴莲精 收益", Num, 2.6f));
                }
                else if (TagName == "火龙果")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayPitayaProduce() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().IncreasePitayaProduce(BotNum);
                    PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(BotNum);
                    StartCoroutine(GetTipsRewardUI("UI/Juling/J_03_Icon_06", "火龙果 收益", Num, 2.6f));
                }
                else if (TagName == "仙菠萝")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayBromelProduce() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().IncreaseBromelProduce(BotNum);
                    PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(BotNum);
                    StartCoroutine(GetTipsRewardUI("UI/Juling/J_03_Icon_07", "仙菠萝 收益", Num, 2.6f));
                }
                else if (TagName == "芒果君")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayMangoProduce() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().IncreaseMangoProduce(BotNum);
                    PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(BotNum);
                    StartCoroutine(GetTipsRewardUI("UI/Juling/J_03_Icon_08", "芒果君 收益", Num, 2.6f));
                }
                else if (TagName == "冰龙草")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayLongcaoProduce() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().IncreaseLongcaoProduce(BotNum);
                    PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(BotNum);
                    StartCoroutine(GetTipsRewardUI("UI/Juling/J_03_Icon_09", "冰龙草 收益", Num, 2.6f));
                }
                else if (TagName == "这是花")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayFlowerProduce() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().IncreaseFlowerProduce(BotNum);
                    PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(BotNum);
                    StartCoroutine(GetTipsRewardUI("UI/Juling/J_03_Icon_10", "这是花 收益", Num, 2.6f));
                }
                else if (TagName == "全体仙")
                {
                    //十种果子
                    float BotNum1 = PlayerFamingDataProxy.GetInstance().DisplayLucidumProduce();
                    float BotNum2 = PlayerFamingDataProxy.GetInstance().DisplayGinsengProduce();
                    float BotNum3 = PlayerFamingDataProxy.GetInstance().DisplayLitchiProduce();
                    float BotNum4 = PlayerFamingDataProxy.GetInstance().DisplayPumpkinProduce();
                    float BotNum5 = PlayerFamingDataProxy.GetInstance().DisplayDurianProduce();
                    float BotNum6 = PlayerFamingDataProxy.GetInstance().DisplayPitayaProduce();
                    float BotNum7 = PlayerFamingDataProxy.GetInstance().DisplayBromelProduce();
                    float BotNum8 = PlayerFamingDataProxy.GetInstance().DisplayMangoProduce();
                    float BotNum9 = PlayerFamingDataProxy.GetInstance().DisplayLongcaoProduce();
                    float BotNum10 = PlayerFamingDataProxy.GetInstance().DisplayFlowerProduce();
                    //百分比增长该百分比
                    BotNum1 = BotNum1 * (Num / 100);
                    BotNum2 = BotNum2 * (Num / 100);
                    BotNum3 = BotNum3 * (Num / 100);
                    BotNum4 = BotNum4 * (Num / 100);
                    BotNum5 = BotNum5 * (Num / 100);
                    BotNum6 = BotNum6 * (Num / 100);
                    BotNum7 = BotNum7 * (Num / 100);
                    BotNum8 = BotNum8 * (Num / 100);
                    BotNum9 = BotNum9 * (Num / 100);
                    BotNum10 = BotNum10 * (Num / 100);

                    PlayerFamingDataProxy.GetInstance().IncreaseLucidumProduce(BotNum1);
                    PlayerFamingDataProxy.GetInstance().IncreaseGinsengProduce(BotNum2);
                    PlayerFamingDataProxy.GetInstance().IncreaseLitchiProduce(BotNum3);
                    PlayerFamingDataProxy.GetInstance().IncreasePumpkinProduce(BotNum4);
                    PlayerFamingDataProxy.GetInstance().IncreaseDurianProduce(BotNum5);
                    PlayerFamingDataProxy.GetInstance().IncreasePitayaProduce(BotNum6);
                    PlayerFamingDataProxy.GetInstance().IncreaseBromelProduce(BotNum7);
                    PlayerFamingDataProxy.GetInstance().IncreaseMangoProduce(BotNum8);
                    PlayerFamingDataProxy.GetInstance().IncreaseLongcaoProduce(BotNum9);
                    PlayerFamingDataProxy.GetInstance().IncreaseFlowerProduce(BotNum10);
                    // The ten gains are summed so that AddVitalityAddNum is called once with the
                    // total.
                    float NumberAdd = BotNum1 + BotNum2 + BotNum3 + BotNum4 + BotNum5 + BotNum6 + BotNum7 + BotNum8 + BotNum9 + BotNum10;

                    PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(NumberAdd);

                    StartCoroutine(GetTipsRewardUI("UI/Juling/J_03_Icon_11", "全体 收益", Num,2.6f));
                }
            }
            else if (Num >= 10)//减少DisplayLucidumConsume
            {
                // Consumption cuts only lower consumption: unlike the production branch, they add
                // nothing through AddVitalityAddNum and show no tip.
                if (TagName == "灵芝 ")
                {

                    // Removes Num percent of current consumption: with consumption 50 and Num 10,
                    // consumption drops by 5.
                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayLucidumConsume() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().DecreaseLucidumConsume(BotNum);
                }
                else if (TagName == "人参 ")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayGinsengConsume() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().DecreaseGinsengConsume(BotNum);
                }
                else if (TagName == "荔枝 ")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayLitchiConsume() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().DecreaseLitchiConsume(BotNum);
                }
                else if (TagName == "南瓜 ")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayPumpkinConsume() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().DecreasePumpkinConsume(BotNum);
                }
                else if (TagName == "榴莲精")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayDurianConsume() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().DecreaseDurianConsume(BotNum);
                }
                else if (TagName == "火龙果")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayPitayaConsume() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().DecreasePitayaConsume(BotNum);
                }
                else if (TagName == "仙菠萝")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayBromelConsume() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().DecreaseBromelConsume(BotNum);
                }
                else if (TagName == "芒果君")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayMangoConsume() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().DecreaseMangoConsume(BotNum);
                }
                else if (TagName == "冰龙草")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayLongcaoConsume() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().DecreaseLongcaoConsume(BotNum);
                }
                else if (TagName == "这是花")
                {

                    float BotNum = PlayerFamingDataProxy.GetInstance().DisplayFlowerConsume() * (Num / 100);
                    PlayerFamingDataProxy.GetInstance().DecreaseFlowerConsume(BotNum);
                }
                else if (TagName == "全体仙")
                {
                    //十种果子
                    float BotNum1 = PlayerFamingDataProxy.GetInstance().DisplayLucidumConsume();
                    float BotNum2 = PlayerFamingDataProxy.GetInstance().DisplayGinsengConsume();
                    float BotNum3 = PlayerFamingDataProxy.GetInstance().DisplayLitchiConsume();
                    float BotNum4 = PlayerFamingDataProxy.GetInstance().DisplayPumpkinConsume();
                    float BotNum5 = PlayerFamingDataProxy.GetInstance().DisplayDurianConsume();
                    float BotNum6 = PlayerFamingDataProxy.GetInstance().DisplayPitayaConsume();
                    float BotNum7 = PlayerFamingDataProxy.GetInstance().DisplayBromelConsume();
                    float BotNum8 = PlayerFamingDataProxy.GetInstance().DisplayMangoConsume();
                    float BotNum9 = PlayerFamingDataProxy.GetInstance().DisplayLongcaoConsume();
                    float BotNum10 = PlayerFamingDataProxy.GetInstance().DisplayFlowerConsume();
                    //百分比增长该百分比
                    BotNum1 = BotNum1 * (Num / 100);
                    BotNum2 = BotNum2 * (Num / 100);
                    BotNum3 = BotNum3 * (Num / 100);
                    BotNum4 = BotNum4 * (Num / 100);
                    BotNum5 = BotNum5 * (Num / 100);
                    BotNum6 = BotNum6 * (Num / 100);
                    BotNum7 = BotNum7 * (Num / 100);
                    BotNum8 = BotNum8 * (Num / 100);
                    BotNum9 = BotNum9 * (Num / 100);
                    BotNum10 = BotNum10 * (Num / 100);

                    //十种果子消耗减少
                    PlayerFamingDataProxy.GetInstance().DecreaseLucidumConsume(BotNum1);
                    PlayerFamingDataProxy.GetInstance().DecreaseGinsengConsume(BotNum2);
                    PlayerFamingDataProxy.GetInstance().DecreaseLitchiConsume(BotNum3);
                    PlayerFamingDataProxy.GetInstance().DecreasePumpkinConsume(BotNum4);
                    PlayerFamingDataProxy.GetInstance().DecreaseDurianConsume(BotNum5);
                    PlayerFamingDataProxy.GetInstance().DecreasePitayaConsume(BotNum6);
                    PlayerFamingDataProxy.GetInstance().DecreaseBromelConsume(BotNum7);
                    PlayerFamingDataProxy.GetInstance().DecreaseMangoConsume(BotNum8);
                    PlayerFamingDataProxy.GetInstance().DecreaseLongcaoConsume(BotNum9);
                    PlayerFamingDataProxy.GetInstance().DecreaseFlowerConsume(BotNum10);
                }
            }
        }
        ///<summary>
        ///显示获得的收益量
        ///</summary>
        IEnumerator GetTipsRewardUI(string Icon, string Gass, float Num,float WaiTime)
        {
            // The percent is cast to int for display, so 3.0 shows as 3. The tip closes after
            // WaiTime seconds, which is 2.6 in every call here.
            View_TipsReward.Instance.DiasplayTipsReward(Icon, Gass, (int)Num, false, "0");
            yield return new WaitForSeconds(WaiTime);
            View_TipsReward.Instance.CloseTipsReward();

        }
        #region 1.0.8Add
        /// <summary>
        /// Unlocks a button: hides its child-0 lock image, makes it clickable and sets its child-1
        /// label.
        /// </summary>
        public void EnableBtn(Button Btn)
        {
            Image btnImg = Btn.transform.GetChild(0).GetComponent<Image>();
            Text BtnText = Btn.transform.GetChild(1).GetComponent<Text>();

            btnImg.gameObject.SetActive(false);
            Btn.interactable = true;
            BtnText.text = "滋养";
        }
        /// <summary>
        /// Locking shows the lock image. The label text is the same in both states, so only the
        /// image and interactability tell the two states apart.
        /// </summary>
        public void DisableBtn(Button Btn)
        {
            Image btnImg = Btn.transform.GetChild(0).GetComponent<Image>();
            Text BtnText = Btn.transform.GetChild(1).GetComponent<Text>();

            btnImg.gameObject.SetActive(true);
            Btn.interactable = false;
            BtnText.text = "滋养";

        }
        #endregion

        #region  每日任务

        /// <summary>
        /// Flat task table with five entries per task: icon path, name text, percent text, cost and
        /// id. Ids run from 1 to 33 in order and must differ from every cost, because lookups
        /// search the whole list for a boxed id and step back by fixed offsets. Entry types must
        /// match the casts used when reading: strings for the first three entries and floats for
        /// the last two. A name must start with three characters that match a tag in
        /// GetPromoteFuntin.
        /// </summary>
        ArrayList ArrayTask = new ArrayList()
        {
            #region 每日任务 （食用5次低级滋养品）
            "UI/Juling/J_03_Icon_01","灵芝 收益 X","3",(float)500,(float)1,
            "UI/Juling/J_03_Icon_02","人参 收益 X","3",(float)1000,(float)2,
            "UI/Juling/J_03_Icon_03","荔枝 消耗 -","10",(float)2000,(float)3,
            "UI/Juling/J_03_Icon_04","南瓜 果收益 X","3",(float)3000,(float)4,
            "UI/Juling/J_03_Icon_05","榴莲精 收益 X","3",(float)4000,(float)5,
            "UI/Juling/J_03_Icon_06","火龙果 收益 X","3",(float)500000,(float)6,
            "UI/Juling/J_03_Icon_07","仙菠萝 收益 X","3",(float)9000,(float)7,
            "UI/Juling/J_03_Icon_08","芒果君 收益 X","3",(float)50000,(float)8,
            "UI/Juling/J_03_Icon_09","冰龙草 收益 X","3",(float)50000,(float)9,
            "UI/Juling/J_03_Icon_10","这是花 收益 X","3",(float)50000,(float)10,
            "UI/Juling/J_03_Icon_11","全体仙草 收益 X","3",(float)50000,(float)11,
            #endregion 每日任务 （食用5次低级滋养品）
            #region 每日任务 （食用5次中级滋养品）
            "UI/Juling/J_03_Icon_01","灵芝 收益 X","5",(float)5000000,(float)12,
            "UI/Juling/J_03_Icon_02","人参 收益 X","5",(float)5000000,(float)13,
            "UI/Juling/J_03_Icon_03","荔枝 收益 X","5",(float)5000000,(float)14,
            "UI/Juling/J_03_Icon_04","南瓜 果收益 X","5",(float)5000000,(float)15,
            "UI/Juling/J_03_Icon_05","榴莲精 收益 X","5",(float)5000000,(float)16,
            "UI/Juling/J_03_Icon_06","火龙果 收益 X","5",(float)5000000,(float)17,
            "UI/Juling/J_03_Icon_07","仙菠萝 收益 X","5",(float)5000000,(float)18,
            "UI/Juling/J_03_Icon_08","芒果君 收益 X","5",(float)5000000,(float)19,
            "UI/Juling/J_03_Icon_09","冰龙草 收益 X","5",(float)5000000,(float)20,
            "UI/Juling/J_03_Icon_10","这是花 收益 X","5",(float)5000000,(float)21,
            "UI/Juling/J_03_Icon_11","全体仙草 收益 X","5",(float)5000000,(float)22,
            #endregion 每日任务 （食用5次中级滋养品）
            #region 每日任务 （食用5次至高级滋养品）
            "UI/Juling/J_03_Icon_01","灵芝 收益 X","5",(float)50000000000,(float)23,
            "UI/Juling/J_03_Icon_02","人参 消耗 -","10",(float)5000000000,(float)24,
            "UI/Juling/J_03_Icon_03","荔枝 收益 X","5",(float)5000000,(float)25,
            "UI/Juling/J_03_Icon_04","南瓜 果收益 X","5",(float)5000000,(float)26,
            "UI/Juling/J_03_Icon_05","榴莲精 收益 X","5",(float)5000000,(float)27,
            "UI/Juling/J_03_Icon_06","火龙果 消耗 -","10",(float)5000000,(float)28,
            "UI/Juling/J_03_Icon_07","仙菠萝 收益 X","5",(float)5000000,(float)29,
            "UI/Juling/J_03_Icon_08","芒果君 收益 X","5",(float)5000000,(float)30,
            "UI/Juling/J_03_Icon_09","冰龙草 收益 X","5",(float)5000000,(float)31,
            "UI/Juling/J_03_Icon_10","这是花 收益 X","5",(float)5000000,(float)32,
            "UI/Juling/J_03_Icon_11","全体仙草 收益 X","5",(float)5000000,(float)33,
            #endregion  每日任务 （食用5次至高级滋养品）
        };
        #endregion 每日任务

    }
}
