/*
 * Shows a shared notice panel for percentage rewards and unlocks, and on entering the farming
 * scene plays a one-time celebration when GlobalParaMgr.Is_TipsDevour is set. The celebration
 * shows a notice and effect, then lights each crop's effect group and pulses its graphic. Every
 * crop whose black overlay is not active in the hierarchy takes part. DiasplayTipsReward and
 * DiasplayTipsUnlock fill the same icon and text fields, so each call overwrites what the other
 * left. CloseTipsReward only hides the panel.
 */
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Kernal;
using UnityEngine.UI;
using Model;
using Control; 
using Global;
using DG.Tweening;
/// <summary>
/// 获得奖励提示界面
/// 比如第一次获得薰衣草到时候
/// 综合产量之类的
/// </summary>
public class View_TipsReward : MonoBehaviour {

    /// <summary>
    /// 单例
    /// </summary> 
    public static View_TipsReward Instance;

    #region 获得作业量奖励

    /// <summary>
    /// 产量提示界面
    /// </summary>
    public GameObject Go_TipsReward;

    /// <summary>
    /// 奖励图片
    /// </summary>
    public Image Img_RewarIcon;

    /// <summary>
    /// 奖励数量
    /// </summary>
    public Text Tex_RewardNum;

    /// <summary>
    /// 奖励文字
    /// </summary>
    public Text Tex_Gassyear;
    /// <summary>
    /// UI快捷按钮解锁时的文字提示
    /// </summary>
    public Text Text_Tisheng;

    #endregion

    #region 最后一朵作业量被吞噬到时候提示界面

        /// <summary>
        /// 吞噬提示界面
        /// </summary>
        public GameObject Go_TipsDevour;

        /// <summary>
        /// 作业量全部解锁的特效
        /// </summary>
        public GameObject Go_TipsEffct;
        /// <summary>
        /// 薰衣草界面特效组
        /// </summary>
        public GameObject Go_LucidumEffct;
        /// <summary>
        /// The effect methods skip a crop while its black overlay is active in the hierarchy, so
        /// these overlays decide which crops join the celebration.
        /// </summary>
        public GameObject Go_Lucidum_Black;
        /// <summary>
        /// 薰衣草界面图型动画
        /// </summary>
        public GameObject Go_Anim_Lucidum;
        /// <summary>
        /// 小人参界面特效
        /// </summary>
        public GameObject Go_GinsengEffct;
        public GameObject Go_Ginseng_Black;
        /// <summary>
        /// 小人参界面图型动画
        /// </summary>
        public GameObject Go_Anim_Ginseng;
        /// <summary>
        /// 妃子笑界面特效
        /// </summary>
        public GameObject Go_LitchiEffct;
        public GameObject Go_Litchi_Black;
        /// <summary>
        /// 妃子笑场景界面图形
        /// </summary>
        public GameObject Go_Anim_Litchi;
        /// <summary>
        /// 南瓜界面特效
        /// </summary>
        public GameObject Go_PumpkinEffct;
        public GameObject Go_Pumpkin_Black;
        /// <summary>
        /// 南瓜界面图形
        /// </summary>
        public GameObject Go_Anim_Pumpkin;
        /// <summary>
        /// 榴莲界面特效
        /// </summary>
        public GameObject Go_DurianEffct;
        public GameObject Go_Durian_Black;
        /// <summary>
        /// 榴莲界面图形
        /// </summary>
        public GameObject Go_Anim_Durian;
        /// <summary>
        /// 火龙果界面特效
        /// </summary>
        public GameObject Go_PitayaEffct;
        public GameObject Go_Pitaya_Black;
        /// <summary>
        /// 火龙果界面图形
        /// </summary>
        public GameObject Go_Anim_Pitaya;
        /// <summary>
        /// 菠萝界面特效
        /// </summary>
        public GameObject Go_BromelEffct;
    public GameObject Go_Bromel_Black;
    /// <summary>
    /// 菠萝界面特效
    /// </summary>
    public GameObject Go_Anim_Bromel;

    /// <summary>
    /// 芒果界面
    /// </summary>
    public GameObject Go_MangoEffct;
    public GameObject Go_Mango_Black;
    /// <summary>
    /// 芒果界面
    /// </summary>
    public GameObject Go_Anim_Mango;

    /// <summary>
    /// 龙草界面
    /// </summary>
    public GameObject Go_LongcaoEffct;
    public GameObject Go_Longcao_Black;
    /// <summary>
    /// 龙草界面
    /// </summary>
    public GameObject Go_Anim_Longcao;

    /// <summary>
    /// 大丽花界面
    /// </summary>
    public GameObject Go_FlowerEffct;
    public GameObject Go_Flower_Black;
    /// <summary>
    /// 大丽花界面
    /// </summary>
    public GameObject Go_Anim_Flower;


    #endregion


    void Awake(){
		Instance = this ;
	}

    void Start()
    {

        // The scene is matched by its name string, and the flag is cleared right after starting
        // the coroutine, so the celebration runs once each time the flag is set.
        if (SceneManager.GetActiveScene().name == "1_FarmingScene" && GlobalParaMgr .Is_TipsDevour )
        {
            // The coroutine is started by its string name, so a rename must match this literal or
            // it will not start.
            StartCoroutine("DisaplayTipsDevour");
            GlobalParaMgr.Is_TipsDevour = false;
        }
    }

    /// <summary>
    /// Timeline: sound at 0s, notice and effect on at 0.1s, effect off at 1.1s, notice off at 2.1s,
    /// crop effects on at 2.1s and off at 3.6s.
    /// </summary>
    IEnumerator DisaplayTipsDevour () {
        AudioFxManager.instance.Ui_ShengjiSound.Play();

        yield return new WaitForSeconds(0.1f); ;
        Go_TipsDevour.SetActive(true);
        Go_TipsEffct .SetActive(true);
        yield return new WaitForSeconds(1f);
        Go_TipsEffct .SetActive(false);
        yield return new WaitForSeconds(1f);
        Go_TipsDevour.SetActive(false);

        PlayAllGassItemEffcet();

        yield return new WaitForSeconds(1.5f);
        CloseAllGassItemEffcet();
	}

    /// <summary>
    /// 播放所有作业量的特效
    /// </summary>
    private void PlayAllGassItemEffcet()
    {
        AudioFxManager.instance.ShengjiSound.Play();

        // activeInHierarchy is false when the overlay or any of its parents is inactive, so an
        // inactive parent also lets the crop's effect play.
        if (Go_Lucidum_Black .activeInHierarchy != true)
        {
            Go_LucidumEffct.SetActive(true);

            // The scale pulse runs as its own coroutine, so all crops pulse in parallel rather
            // than one after another.
            StartCoroutine (AnimGameObjGass(Go_Anim_Lucidum));

        }        

        if (Go_Ginseng_Black.activeInHierarchy != true)
        {
            Go_GinsengEffct.SetActive(true);

            StartCoroutine(AnimGameObjGass(Go_Anim_Ginseng));
        }

        if (Go_Litchi_Black.activeInHierarchy != true)
        {
            Go_LitchiEffct.SetActive(true);

            StartCoroutine(AnimGameObjGass(Go_Anim_Litchi));
        }

        if (Go_Pumpkin_Black.activeInHierarchy != true)
        {
            Go_PumpkinEffct.SetActive(true);

            StartCoroutine(AnimGameObjGass(Go_Anim_Pumpkin));
        }

        if (Go_Durian_Black.activeInHierarchy != true)
        {
            Go_DurianEffct.SetActive(true);

            StartCoroutine(AnimGameObjGass(Go_Anim_Durian));
        }

        if (Go_Pitaya_Black.activeInHierarchy != true)
        {
            Go_PitayaEffct.SetActive(true);

            StartCoroutine(AnimGameObjGass(Go_Anim_Pitaya));
        }

        if (Go_Bromel_Black.activeInHierarchy != true)
        {
            Go_BromelEffct.SetActive(true);

            StartCoroutine(AnimGameObjGass(Go_Anim_Bromel));
        }

        if (Go_Mango_Black.activeInHierarchy != true)
        {
            Go_MangoEffct.SetActive(true);

            StartCoroutine(AnimGameObjGass(Go_Anim_Mango));
        }

        if (Go_Longcao_Black.activeInHierarchy != true)
        {
            Go_LongcaoEffct.SetActive(true);

            StartCoroutine(AnimGameObjGass(Go_Anim_Longcao));
        }

        if (Go_Flower_Black.activeInHierarchy != true)
        {
            Go_FlowerEffct.SetActive(true);

            StartCoroutine(AnimGameObjGass(Go_Anim_Flower));
        }


        
    }

    /// <summary>
    /// 关闭所有作业量特效
    /// </summary>
    private void CloseAllGassItemEffcet()
    {
        
        // Effects are turned off only for crops whose overlay is still inactive, repeating the
        // checks used when they were turned on.
        if (Go_Lucidum_Black.activeInHierarchy != true)
        {
            Go_LucidumEffct.SetActive(false);
        }

        if (Go_Ginseng_Black.activeInHierarchy != true)
        {
            Go_GinsengEffct.SetActive(false);
        }

        if (Go_Litchi_Black.activeInHierarchy != true)
        {
            Go_LitchiEffct.SetActive(false);
        }

        if (Go_Pumpkin_Black.activeInHierarchy != true)
        {
            Go_PumpkinEffct.SetActive(false);
        }

        if (Go_Durian_Black.activeInHierarchy != true)
        {
            Go_DurianEffct.SetActive(false);
        }

        if (Go_Pitaya_Black.activeInHierarchy != true)
        {
            Go_PitayaEffct.SetActive(false);
        }

        if (Go_Bromel_Black.activeInHierarchy != true)
        {
            Go_BromelEffct.SetActive(false);

        }

        if (Go_Mango_Black.activeInHierarchy != true)
        {
            Go_MangoEffct.SetActive(false);
        }

        if (Go_Longcao_Black.activeInHierarchy != true)
        {
            Go_LongcaoEffct.SetActive(false);
        }

        if (Go_Flower_Black.activeInHierarchy != true)
        {
            Go_FlowerEffct.SetActive(false);
        }




    }

    /// <summary>
    /// 播放粒子放大动画
    /// </summary>
    /// <param name="Gass"></param>
    /// <returns></returns>
    private IEnumerator AnimGameObjGass(GameObject Gass) {
        // Timed from the start of the crop effects: wait 1.2s, shrink to 0.7 over 0.3s, then grow
        // back to 1 over 1.5s, ending about 3.0s in, after the effects have closed at 1.5s.
        yield return new WaitForSeconds(1.2f);

        Gass.transform.DOScale(new Vector3(0.7f,0.7f, 0.7f), 0.3f);

        yield return new WaitForSeconds(0.3f);

        // Both tweens set absolute scales, so the graphic ends at scale 1 whatever scale it
        // started from.
        Gass.transform.DOScale(new Vector3(1f, 1f, 1f), 1.5f);

    }



    /// <summary>
    /// 提示兑换元气的奖励
    /// </summary>
    /// <param name="RewarIcon"></param>
    /// <param name="RewardNum"></param>
    /// <param name="Gassyear"></param>
    public void DiasplayTipsReward(string RewarIcon, string Gassyear, int RewardNum,bool isNumToStr,string NumStr){

        // With isNumToStr false the integer is shown, so 15 becomes "+15%"; with it true NumStr is
        // used, so "1.5" becomes "+1.5%" and RewardNum is ignored. Text_Tisheng is not set here,
        // so it keeps whatever it last held.
        AudioFxManager.instance.JiesuoSound.Play();

        Go_TipsReward.SetActive (true);

        // The sprite is loaded by path through ResourcesMgr; overrideSprite changes what is drawn
        // without replacing Image.sprite.
        Img_RewarIcon.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(RewarIcon, true);

        Tex_Gassyear.text = Gassyear;
        if ( isNumToStr == false){
            Tex_RewardNum.text = "+" + RewardNum.ToString() + "%";
        }else {

            Tex_RewardNum.text = "+" +NumStr + "%";
        }
		
    }
    /// <summary>
    /// 提示解锁奖励
    /// </summary>
    /// <param name="RewarIcon"></param>
    /// <param name="GassTex"></param>
    public void DiasplayTipsUnlock(string RewarIcon, string GassTex)
    {

        AudioFxManager.instance.JiesuoSound.Play();

        Go_TipsReward.SetActive(true);

        Img_RewarIcon.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(RewarIcon, true);

        Tex_Gassyear.text = GassTex;

        // The unlock notice blanks both number texts, since it reuses the panel that percentage
        // rewards also fill.
        Text_Tisheng.text = "";

        Tex_RewardNum.text = "";
    }

    /// <summary>
    /// 关闭奖励界面
    /// </summary>
    public void CloseTipsReward() {
		// Only the panel is hidden; the icon and texts stay as they are until the next notice
		// overwrites them.
		Go_TipsReward.SetActive (false);
	}



}
