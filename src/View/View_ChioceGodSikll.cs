/*
 * Drives a power-selection panel. CheckGodSkillState copies the unlock level from GlobalParaMgr,
 * shows only the power icons that level allows, puts a lock sprite on the remaining slot frames,
 * then moves each equipped power onto one of three slot positions. The equipped powers come from
 * GlobalParaMgr.Arry_GodSikll, read as slot-key and name pairs. GlobalParaMgr.Is_GodSikllEdit
 * decides whether the guide images play or the edit button appears. Update polls a flag set by the
 * guide step, and the edit and confirm handlers toggle the second child of each power icon as an
 * edit marker.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Global;
using Kernal;

using View;
using Control;

namespace View
{
	public class View_ChioceGodSikll :MonoBehaviour 
	{

		//单列
		public static View_ChioceGodSikll _Instance;





		//画布
		public GameObject Go_GodSikll_Canvas;

		//神通控件
		public GameObject Go_GodSikll; 

		//神通空控件
		public GameObject Go_Kong;



		//神通按钮集
		public Button Btn_Close;
		public Button Btn_EditSikll;
		public Button Btn_Confirm;
		//配置神通父物体
		GameObject Go_Cao_Par ;

		//取位神通的父级位置
		Vector3  Ve_Cao_1;
		/// <summary>
		/// Together with Ve_Cao_1, these are the world positions of the three slots, read from
		/// children 0 to 2 of the tagged parent each time a power is placed.
		/// </summary>
		Vector3 Ve_Cao_2;
		Vector3 Ve_Cao_3;

		/// <summary>
		/// Placeholder labels for the three slots: LoadGlobalGodSikll shows one with default text
		/// when its slot has no power, and hides it when a power is placed there.
		/// </summary>
		public Text Tex_Cao_1;
		public Text Tex_Cao_2;
		public Text Tex_Cao_3;

		//神通状态字段
		public  GodSkillOpenState _CurrentGodSkillState;
		public  GodSkillOpenState CurrentGodSkillState{get{return _CurrentGodSkillState;}set{_CurrentGodSkillState=value;}}




		//帮助
		bool isGuideImg03;


		/// <summary>
		/// Matched against the object names of Go_GodSikll's children to decide which icons an
		/// unlock level shows; SkillNameDisplay checks the same names.
		/// </summary>
		string SkillName01="Img_GodSkill_01";
		string SkillName02="Img_GodSkill_02";
		string SkillName03="Img_GodSkill_03";
		string SkillName04="Img_GodSkill_04";
		string SkillName05="Img_GodSkill_05";



		private void Awake()
		{
			// Each Awake overwrites the static reference, so with several instances the last one
			// awakened is the one other code reaches.
			_Instance=this;


		}

		void Update()
		{
			
			// Set only by PlayGuideImg02, so polling starts once a check runs while the edit flag
			// is still false.
			if(isGuideImg03)
			{
				// Even frame numbers only, so every other frame; each "Img_GodSkill_04" entry in
				// the list replays the guide step once.
				if(Time.frameCount%2==0)
				{foreach(string SkillName in GlobalParaMgr.Arry_GodSikll)
					{
						if(SkillName=="Img_GodSkill_04")
						{
							PlayGuideImg03();
						}
					}
				}
			}
		}

		//检测神通权限
		public  void CheckGodSkillState()
		{
			// Handlers are added with += on every call, with no removal first.
			RigisterBtn();

			// Must be set before RunGodSikllOperation, which switches on this field.
			_CurrentGodSkillState=Global.GlobalParaMgr.GodSkillState;

			RunGodSikllOperation();
			// Runs after the unlock filter, so its SetActive(true) on equipped icons is their
			// final state.
			LoadGlobalGodSikll();

			// Runs last and hides the edit button at once. Any DisplayEditBtn started during
			// LoadGlobalGodSikll shows it again 0.2 seconds later, so with the edit flag set the
			// button ends visible.
			PlayGuideImg02();


		}

//		神通引导
		void PlayGuideImg02()
		{


			// Until the panel has been closed once, the flag is false: the first guide image
			// (child 8 of the canvas's first child) shows and Update begins polling for the next
			// step.
			if(!GlobalParaMgr.Is_GodSikllEdit)
			{
				Go_GodSikll_Canvas.transform.GetChild(0).GetComponent<Image>().transform.GetChild(8).GetComponent<Image>().gameObject.SetActive(true);
				isGuideImg03=true;
				HideEditBtn();
			}else
			{
				Go_GodSikll_Canvas.transform.GetChild(0).GetComponent<Image>().transform.GetChild(8).GetComponent<Image>().gameObject.SetActive(false);
				isGuideImg03=false;
				HideEditBtn();
			}
		}


//		神通引导
		void PlayGuideImg03()
		{

			// Swaps guide image 8 for 9 while the edit flag is false; once it is true, both stay
			// hidden even though Update keeps calling this.
			if(!GlobalParaMgr.Is_GodSikllEdit)
			{
				Go_GodSikll_Canvas.transform.GetChild(0).GetComponent<Image>().transform.GetChild(8).GetComponent<Image>().gameObject.SetActive(false);
				Go_GodSikll_Canvas.transform.GetChild(0).GetComponent<Image>().transform.GetChild(9).GetComponent<Image>().gameObject.SetActive(true);
			}else
			{
				Go_GodSikll_Canvas.transform.GetChild(0).GetComponent<Image>().transform.GetChild(8).GetComponent<Image>().gameObject.SetActive(false);
				Go_GodSikll_Canvas.transform.GetChild(0).GetComponent<Image>().transform.GetChild(9).GetComponent<Image>().gameObject.SetActive(false);
			}


		}





		//运行操作
		void RunGodSikllOperation()
		{
			switch(_CurrentGodSkillState)
			{
			// Level 1 picks the visible icon by child index, not by name, and locks every slot
			// frame after the first.
			case GodSkillOpenState.GodSkill_1:

                #region
                int childCount1;
                childCount1 = Go_GodSikll.transform.childCount;
                    for (int i = 0; i < childCount1; i++)
                    {
                        Image go = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
                        if (i== 0)
                        {
                            go.gameObject.SetActive(true);
                        }
                        else
                        {
                            go.gameObject.SetActive(false);
                        }
                    }


                    int childCount2 = Go_Kong.transform.childCount;
                    for (int i = 0; i < childCount2; i++)
                    {
                        Image go = Go_Kong.transform.GetChild(i).GetComponent<Image>();
                        // Example: with four frames, indices 1 to 3 get the lock sprite and index
                        // 0 keeps its own.
                        if( i!= 0)
                        {
                            // The lock goes on through overrideSprite, leaving each frame's base
                            // sprite as assigned.
                            go.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_05_Skill_Lock", true);
                        }
                    }
                    #endregion
                break;
			case GodSkillOpenState.GodSkill_2 :
                #region

                    DisplayUiUnlockSikll(2);

                    #endregion

			 break;
			case GodSkillOpenState.GodSkill_3 :

                #region

                DisplayUiUnlockSikll(3);

                    #endregion

                break;
			case GodSkillOpenState.GodSkill_4:

                #region

                DisplayUiUnlockSikll(4);
                    #endregion
                break;


            case GodSkillOpenState.GodSkill_5:
                #region

                DisplayUiUnlockSikll(5);
                    #endregion
                break;
			case GodSkillOpenState.GodSkill_6:
                #region
                DisplayUiUnlockSikll(6);
                #endregion
                break;
			}
		}

		/// <summary>
		/// Num is the unlock count, 2 to 6, passed by RunGodSikllOperation.
		/// </summary>
		void DisplayUiUnlockSikll(int Num)
		{
			#region

            // Counts 2 to 5 filter the power list by name. For 6 the power icons keep whatever
            // active state they already had and only the lock sprites change.
			if (Num == 2 || Num == 3)
			{
				int childCount1 = Go_GodSikll.transform.childCount;
				for (int i = 0; i < childCount1; i++)
				{
					Image go = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
					// For Num 2 this shows icons 01 and 02, and for Num 3 it also shows 03; every
					// other icon is hidden.
					go.gameObject.SetActive (go.name == SkillName01 || go.name == SkillName02 || (Num == 3 && go.name == SkillName03));
				}
			}

            // The same name filter, widened to icons 01 through 04 here and 01 through 05 for Num
            // 5.
            if (Num == 4)
				{
					int childCount1 = Go_GodSikll.transform.childCount;
					for (int i = 0; i < childCount1; i++)
					{
						Image go = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
						if (go.name == SkillName01) {
							go.gameObject.SetActive (true);
						} else if (go.name == SkillName02) {
							go.gameObject.SetActive (true);
						} else if (go.name == SkillName03) {
							go.gameObject.SetActive (true);
						} else if (go.name == SkillName04) {
							go.gameObject.SetActive (true);			
						} else {
							go.gameObject.SetActive (false);
						}
					}
				}

			if(Num==5)
             {
				int childCount1 = Go_GodSikll.transform.childCount;
				for (int i = 0; i < childCount1; i++)
				{
					Image go = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
					if (go.name == SkillName01) {
						go.gameObject.SetActive (true);
					} else if (go.name == SkillName02) {
						go.gameObject.SetActive (true);
					} else if (go.name == SkillName03) {
						go.gameObject.SetActive (true);
					} else if (go.name == SkillName04) {
						go.gameObject.SetActive (true);			
					}  else if (go.name == SkillName05) {
						go.gameObject.SetActive (true);
					}else {
						go.gameObject.SetActive (false);
					}
				}
			}


            int childCount2 = Go_Kong.transform.childCount;
            for (int i = 0; i < childCount2; i++)
            {
                Image go = Go_Kong.transform.GetChild(i).GetComponent<Image>();
                // Frames from index Num upward get the lock sprite: with Num 3, indices 0 to 2
                // stay open and 3 and up are locked.
                if (i > Num - 1)
                {
                    go.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_05_Skill_Lock", true);
                }
            }

            #endregion
        }

		void RigisterBtn()
		{
			if (Btn_Close != null) 
			{
				EventTriggerListener.Get (Btn_Close.gameObject).onClick += ClickClose;
			}

			if (Btn_Confirm != null) 
			{
				EventTriggerListener.Get (Btn_Confirm.gameObject).onClick += ClickConfirm;
			}
		}

		//关闭
		void ClickClose(GameObject go)
		{
			Go_GodSikll_Canvas.SetActive (false);
			// With the flag set, later checks skip the guide images, and LoadGlobalGodSikll starts
			// the edit button for each placed power.
			GlobalParaMgr.Is_GodSikllEdit = true;

			Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll ();
		}

		//编辑神通
		void ClickEditSikll(GameObject go)
		{
			// Marks every list entry, slot keys included; only entries equal to an icon name find
			// a match in DisplayRevoke.
			foreach (string skillName in GlobalParaMgr.Arry_GodSikll) {
				#region

				DisplayRevoke (skillName);


				#endregion
			}

			// Swapping the buttons leaves confirm as the way out of edit mode.
			Btn_EditSikll.gameObject.SetActive (false);
			Btn_Confirm.gameObject.SetActive (true);
		}
			
		//确定
		void ClickConfirm(GameObject go)
		{
			// Clears the edit marker (child 1) on every power icon, not only the marked ones; each
			// icon needs at least two children.
			int childCount = Go_GodSikll.transform.childCount;
			for (int i = 0; i < childCount; i++)
			{
				#region

				Image go_Sikll = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
				go_Sikll.gameObject.transform.GetChild (1).GetComponent<Image> ().gameObject.SetActive (false);

				#endregion
			}


			Btn_Confirm.gameObject.SetActive (false);
			// The edit button comes back only when a power list exists.
			if (GlobalParaMgr.Arry_GodSikll != null) {
				Btn_EditSikll.gameObject.SetActive (true);
			}
		}






		public  void DisplayEditBtn()
		{
			// Each placed power calls this, so up to three delayed coroutines may run; each one
			// shows the same button.
			StartCoroutine ("DisplayEdit");
		}

		IEnumerator DisplayEdit()
		{
			// WaitForSeconds uses scaled time, so a zero time scale keeps the button hidden.
			yield return new WaitForSeconds(0.2f);
			Btn_EditSikll.gameObject.SetActive (true);


			if (Btn_EditSikll != null) 
			{
				// Removing before adding keeps a single click handler however many coroutines
				// reach this point.
				EventTriggerListener.Get (Btn_EditSikll.gameObject).onClick -= ClickEditSikll;
				EventTriggerListener.Get (Btn_EditSikll.gameObject).onClick += ClickEditSikll;
			}
		}

		public 	void HideEditBtn()
		{
			Btn_EditSikll.gameObject.SetActive (false);
		}

		/// <summary>
		/// Shows child 1 of every icon whose object name equals skillName; a name with no matching
		/// icon changes nothing.
		/// </summary>
		void DisplayRevoke(string skillName)
		{
			int childCount = Go_GodSikll.transform.childCount;
			for (int i = 0; i < childCount; i++)
			{
				#region

				Image go_Sikll = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
				if (go_Sikll.name ==skillName ) {
					go_Sikll.gameObject.transform.GetChild (1).GetComponent<Image> ().gameObject.SetActive (true);
				}

				#endregion
			}
		}


		//神通父物体集
		string Skill_01;
		/// <summary>
		/// Names of the powers placed in slots 1 to 3. They are reset to null on each load so that
		/// an empty slot shows its placeholder.
		/// </summary>
		string Skill_02;
		string Skill_03;

		void LoadGlobalGodSikll()
		{
			
			#region

			int idx=0;

			Skill_01=null;
			Skill_02=null;
			Skill_03=null;

			// The list is read as pairs: a slot key "1", "2" or "3" followed by a power name. idx
			// is raised before the lookup, so it points at the element after the key. Example:
			// ["1","Img_GodSkill_04","3","Img_GodSkill_02"] gives Skill_01 = Img_GodSkill_04 and
			// Skill_03 = Img_GodSkill_02, and leaves Skill_02 null. A key repeated later
			// overwrites the earlier name.
			foreach (string Skill in GlobalParaMgr.Arry_GodSikll) {

				idx++;
				if (Skill == "1") {
					Skill_01 = (string)GlobalParaMgr.Arry_GodSikll[idx];
				}
				if (Skill == "2") {
					Skill_02 =(string) GlobalParaMgr.Arry_GodSikll[idx];
				}

				if (Skill == "3") {
					Skill_03 = (string)GlobalParaMgr.Arry_GodSikll[idx];
				}
			}
					

			if (Skill_01 != null) {

				int childCount = Go_GodSikll.transform.childCount;
				for (int i = 0; i < childCount; i++) {
					Image go_Sikll = Go_GodSikll.transform.GetChild (i).GetComponent<Image> ();
					if (go_Sikll.name ==Skill_01 ) {
						go_Sikll.gameObject.SetActive (true);

						// The tagged object's children 0, 1 and 2 mark the three slots, and the
						// icon moves to the matching child's world position; the tag lookup runs
						// again for every placed power.
						Go_Cao_Par= GameObject.FindGameObjectWithTag (Tag.Tag_GodSikllKong_Chioce);
						Image go =Go_Cao_Par.transform.GetChild (0).GetComponent<Image> ();
						Ve_Cao_1 = go.transform.position;
						go_Sikll.transform.position = Ve_Cao_1;

						Tex_Cao_1.gameObject.SetActive (false);

						// A placed power brings up the edit button only after the panel has been
						// closed once.
						if (GlobalParaMgr.Is_GodSikllEdit) {
							DisplayEditBtn();
						}
					} 
				}

				}
			else {
				// Slot 1 has no power, so its placeholder label is shown with its default text.
				Tex_Cao_1.text="神通1";
				Tex_Cao_1.gameObject.SetActive (true);
			}


			if (Skill_02 != null) {

				int childCount = Go_GodSikll.transform.childCount;
				for (int i = 0; i < childCount; i++) {
					Image go_Sikll = Go_GodSikll.transform.GetChild (i).GetComponent<Image> ();
					if (go_Sikll.name ==Skill_02 ) {
						go_Sikll.gameObject.SetActive (true);

						Go_Cao_Par= GameObject.FindGameObjectWithTag (Tag.Tag_GodSikllKong_Chioce);
						Image go =Go_Cao_Par.transform.GetChild (1).GetComponent<Image> ();
						Ve_Cao_2 = go.transform.position;
						go_Sikll.transform.position = Ve_Cao_2;

						Tex_Cao_2.gameObject.SetActive (false);
						if (GlobalParaMgr.Is_GodSikllEdit) {
							DisplayEditBtn();
						}
					} 
				}

			}
			else {
				Tex_Cao_2.text="神通2";
				Tex_Cao_2.gameObject.SetActive (true);
			}



			if (Skill_03 != null) {

				int childCount = Go_GodSikll.transform.childCount;
				for (int i = 0; i < childCount; i++) {
					Image go_Sikll = Go_GodSikll.transform.GetChild (i).GetComponent<Image> ();
					if (go_Sikll.name ==Skill_03 ) {
						go_Sikll.gameObject.SetActive (true);

						Go_Cao_Par= GameObject.FindGameObjectWithTag (Tag.Tag_GodSikllKong_Chioce);
						Image go =Go_Cao_Par.transform.GetChild (2).GetComponent<Image> ();
						Ve_Cao_3 = go.transform.position;
						go_Sikll.transform.position = Ve_Cao_3;

						Tex_Cao_3.gameObject.SetActive (false);
						if (GlobalParaMgr.Is_GodSikllEdit) {
							DisplayEditBtn();
						}
					} 
				}
			}
			else {
				Tex_Cao_3.text="神通3";
				Tex_Cao_3.gameObject.SetActive (true);
			}



			#endregion
		}


		/// <summary>
		/// Writes the display name for one of the five icon names into Tex; any other name leaves
		/// the text unchanged.
		/// </summary>
		void SkillNameDisplay(Text Tex ,string name)
		{
            #region
            if (name=="Img_GodSkill_01")
			{
				Tex.text="画风突变";
			}
			if(name=="Img_GodSkill_02")
			{
				Tex.text="硬化术";
			}
			if(name=="Img_GodSkill_03")
			{
				Tex.text="毒尊";
			}
			if(name=="Img_GodSkill_04")
			{
				Tex.text="女装大佬术";
			}

			if(name=="Img_GodSkill_05")
			{
				Tex.text="一指搓破天";
			}

            #endregion
        }

	
	}
}
