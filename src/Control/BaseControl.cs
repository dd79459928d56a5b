/*
 * Holds helpers shared by controllers that derive from this MonoBehaviour: frame-timed vitality
 * production fed by farm output, money formatting into 万/亿/兆 abbreviations and the parse back,
 * integers to Chinese numerals, the player level mapped to Global.LevelName, and loading of
 * monsters and effects through Kernal.ResourcesMgr. The IEnumerator methods are coroutines and do
 * nothing until passed to StartCoroutine. The two hurt coroutines show a damage label, tint and
 * tilt the target, apply damage, then reset its state to Idle. State lives in shared singletons:
 * PlayerFamingDataProxy, PlayerExtanlDataProxy, AudioFxManager and Ctrl_PlayerAnimation.
 * StrCastString reads the shape of string that CastString writes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using Model;
using UnityEngine.UI;
using Global;
using DG.Tweening;

namespace Control
{
    public class BaseControl : MonoBehaviour
    {
        #region 通用接口
        /// <summary>
        /// 生活训练营产出活力值
        /// </summary>
        public void UpgradeVitalityProduce()
        {
            // Meant to be called once per frame. On Android and iPhone a tick runs on frames whose
            // count is a multiple of 130, and elsewhere of 300, so at 60 fps that is roughly every
            // 2.2 s or every 5 s. A frame on which it isn't called can skip a tick.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (Time.frameCount % 130 == 0)
                {
                    VitalityProduce();
                }
            }
            else
            {
                if (Time.frameCount % 300 == 0)
                {
                    VitalityProduce();
                }
            }
        }
        /// <summary>
        /// 活力值产出
        /// </summary>
        public void VitalityProduce()
        {
            // Adds each of the ten crop outputs reported by PlayerFamingDataProxy to the vitality
            // total as a separate AddVitalityNum call, so one tick adds their sum.
            float flo_Lucidum = PlayerFamingDataProxy.GetInstance().DisplayLucidumProduce();
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_Lucidum);//活力值

            float flo_Ginseng = PlayerFamingDataProxy.GetInstance().DisplayGinsengProduce();
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_Ginseng);//活力值

            float flo_Litchi = PlayerFamingDataProxy.GetInstance().DisplayLitchiProduce();
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_Litchi);//活力值

            float flo_Pumpkin = PlayerFamingDataProxy.GetInstance().DisplayPumpkinProduce();
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_Pumpkin);//活力值

            float flo_Durian = PlayerFamingDataProxy.GetInstance().DisplayDurianProduce();
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_Durian);//活力值

            float flo_pitaya = PlayerFamingDataProxy.GetInstance().DisplayPitayaProduce();
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_pitaya);//活力值

            float flo_Bromel = PlayerFamingDataProxy.GetInstance().DisplayBromelProduce();
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_Bromel);//活力值

            float flo_Mango = PlayerFamingDataProxy.GetInstance().DisplayMangoProduce();
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_Mango);//活力值

            float flo_Longcao = PlayerFamingDataProxy.GetInstance().DisplayLongcaoProduce();
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_Longcao);//活力值

            float flo_flower = PlayerFamingDataProxy.GetInstance().DisplayFlowerProduce();
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_flower);//活力值

        }
        /// <summary>
        /// 货币转换公用 
        /// </summary>
        public string CastString(float Num)
        {
            // Formats with two decimals, then picks a unit from the string length. The dot and the
            // two decimals count, so a length of 8 to 11 means five to eight integer digits.
            string strnum = Num.ToString("0.00");//数字格式化

            // Cuts the last four characters (one integer digit, the dot and the decimals), then
            // puts a dot before the last three digits and the unit. So 12345.67 gives "1234万" and
            // then "1.234万", and 12345678 gives "1234.567万". Three digits always stay after the
            // dot, cut off rather than rounded.
            if (strnum.Length > 7 && strnum.Length < 12)
            {
                strnum = strnum.Substring(0, strnum.Length - 4) + "万";
                return strnum.Substring(0, strnum.Length - 4) + "." + strnum.Substring(strnum.Length - 4);
            }
            else if (strnum.Length >= 12 && strnum.Length < 16)
            {
                // Same pattern with eight characters cut, for nine to twelve integer digits:
                // "123456789.00" becomes "1234亿" and then "1.234亿".
                strnum = strnum.Substring(0, strnum.Length - 8) + "亿";
                return strnum.Substring(0, strnum.Length - 4) + "." + strnum.Substring(strnum.Length - 4);
            }
            else if (strnum.Length >= 16 && strnum.Length < 20)
            {
                strnum = strnum.Substring(0, strnum.Length - 12) + "兆";
                return strnum.Substring(0, strnum.Length - 4) + "." + strnum.Substring(strnum.Length - 4);
            }
            else if (strnum.Length >= 20)
            {
                // The two-character unit makes the last five characters three digits plus 兆兆, so
                // the dot goes five from the end. Every length of 20 and up uses this branch.
                strnum = strnum.Substring(0, strnum.Length - 16) + "兆兆";
                return strnum.Substring(0, strnum.Length - 5) + "." + strnum.Substring(strnum.Length - 5);
            }

            // Up to four integer digits are returned as formatted, e.g. 9999.5 returns "9999.50".
            return strnum;
        }
        /// <summary>
        /// 货币转换反向拼接
        /// </summary>
        public string StrCastString(string Num)
        {
            // Reads the unit from the last character, and an empty string makes Substring throw.
            // The input must carry the dot exactly four characters before a one-character unit, as
            // CastString's 万, 亿 and 兆 output does.
            int intlength = Num.Length - 1;
            string strLetter = Num.Substring(intlength, 1);

            if (strLetter == "万")
            {
                // Three digits after the dot are kept, so the zeros make up the unit's power of
                // ten less three: 10^4 needs one zero, and "1.234万" becomes "12340".
                string strzero = "0";
                // Keeps the digits before the dot (which stands four characters before the unit)
                // plus the last four (three digits and the unit), then swaps the unit for a run of
                // zeros.
                string tempstr = Num.Substring(0, intlength - 4) + Num.Substring(intlength - 3);
                return tempstr.Substring(0, tempstr.Length - 1) + strzero;
            }
            else if (strLetter == "亿")
            {
                // 10^8 less three kept digits gives five zeros, so "1.234亿" becomes "123400000".
                string strzero = "00000";
                string tempstr = Num.Substring(0, intlength - 4) + Num.Substring(intlength - 3);
                return tempstr.Substring(0, tempstr.Length - 1) + strzero;
            }
            else if (strLetter == "兆")
            {
                // 10^12 less three gives nine zeros, so "1.234兆" becomes "1234000000000".
                string strzero = "000000000";
                string tempstr = Num.Substring(0, intlength - 4) + Num.Substring(intlength - 3);
                return tempstr.Substring(0, tempstr.Length - 1) + strzero;
            }
            else
            {
                // Input without a recognised unit is already the plain amount.
                return Num;
            }

        }
        /// <summary>
        /// 数字转汉字
        /// </summary>
        /// <returns></returns>
        protected string NumberToChinese(int number)
        {
            string s = string.Empty; //空字符串

            // Builds the reading from the first digit, a unit chosen by the digit count, and a
            // recursive call on the rest. For 23 that gives 二, 十, then 三, so "二十三". For 100000 it
            // gives "一十", and with a rest of 0 the 万 below is added, so "一十万".
            string num = number.ToString();

            switch (num.Substring(0, 1)) //第一位数
            {
                case "1":
                    s += "一";
                    break;
                case "2":
                    s += "二";
                    break;
                case "3":
                    s += "三";
                    break;
                case "4":
                    s += "四";
                    break;
                case "5":
                    s += "五";
                    break;
                case "6":
                    s += "六";
                    break;
                case "7":
                    s += "七";
                    break;
                case "8":
                    s += "八";
                    break;
                case "9":
                    s += "九";
                    break;
                default:
                    // Any first character other than 1 to 9 maps to "零". That covers the number 0
                    // itself and a leading "-" on negatives.
                    s += "零";
                    break;
            }
            if (num.Length > 1)
            {
                // Eight digits or more add no unit character.
                switch (num.Length)
                {
                    case 2: //十位数
                    case 6: //十万位数
                        s += "十";
                        break;
                    case 3: //百位数
                    case 7: //百万位数
                        s += "百";
                        break;
                    case 4: //千位数
                        s += "千";
                        break;
                    case 5: //万位数  
                        s += "万";
                        break;
                    default:
                        s += "";
                        break;
                }
                // int.Parse drops leading zeros, so the recursion works on the shortened number:
                // the 万 of six and seven digits comes here when the rest no longer reaches it, and
                // a rest of 0 adds nothing. Inner zeros give no "零" (1005 gives "一千五"): the farm
                // titles keep the first characters, as many as the year has digits, so 1030 reads
                // "一千三十". Each call removes at least one digit, so it always ends.
                int restNum = int.Parse(num.Substring(1, num.Length - 1));
                // For 120000 the rest 20000 still has five digits, so no 万 is added here and the
                // recursion supplies it: "一十二万".
                if ((num.Length == 6 || num.Length == 7) && restNum.ToString().Length < 5) s += "万";
                if (restNum != 0) s += NumberToChinese(restNum);//将除第一位数之后的所有数做拆分处理并且重复此判断过程
            }
            return s;
        }
        /// <summary>
        /// 等级枚举类型转换
        /// </summary>
        /// <returns></returns>
        protected Global.LevelName LevelToEnum ()
        {
            // Starts at Level_0 and overwrites it only for levels 0 to 20, so any other level,
            // negative or above 20, returns Level_0.
            Global.LevelName eum_Level = Global.LevelName.Level_0;

            int intLe = PlayerExtanlDataProxy.GetInstance().GetLevel();
            if (intLe == 0)
            {
                eum_Level = Global.LevelName.Level_0;
            }
            if (intLe == 1)
            {
                eum_Level = Global.LevelName.Level_1;
            }
            if (intLe == 2)
            {
                eum_Level = Global.LevelName.Level_2;
            }
            if (intLe == 3)
            {
                eum_Level = Global.LevelName.Level_3;
            }
            if (intLe == 4)
            {
                eum_Level = Global.LevelName.Level_4;
            }
            if (intLe == 5)
            {
                eum_Level = Global.LevelName.Level_5;
            }
            if (intLe == 6)
            {
                eum_Level = Global.LevelName.Level_6;
            }
            if (intLe == 7)
            {
                eum_Level = Global.LevelName.Level_7;
            }
            if (intLe == 8)
            {
                eum_Level = Global.LevelName.Level_8;
            }
            if (intLe == 9)
            {
                eum_Level = Global.LevelName.Level_9;
            }
            if (intLe == 10)
            {
                eum_Level = Global.LevelName.Level_10;
            }
            if (intLe == 11)
            {
                eum_Level = Global.LevelName.Level_11;
            }
            if (intLe == 12)
            {
                eum_Level = Global.LevelName.Level_12;
            }
            if (intLe == 13)
            {
                eum_Level = Global.LevelName.Level_13;
            }
            if (intLe == 14)
            {
                eum_Level = Global.LevelName.Level_14;
            }
            if (intLe == 15)
            {
                eum_Level = Global.LevelName.Level_15;
            }
            if (intLe == 16)
            {
                eum_Level = Global.LevelName.Level_16;
            }
            if (intLe == 17)
            {
                eum_Level = Global.LevelName.Level_17;
            }
            if (intLe == 18)
            {
                eum_Level = Global.LevelName.Level_18;
            }
            if (intLe == 19)
            {
                eum_Level = Global.LevelName.Level_19;
            }
            if (intLe == 20)
            {
                eum_Level = Global.LevelName.Level_20;
            }
            return eum_Level;
        }
        /// <summary>
        /// 按键提示
        /// </summary>
        protected IEnumerator GetCommonTipsAndAudio(GameObject go,Text tex,string texContent, Image img,string path)
        {
            // Coroutine: shows go with the given text and sprite, plays JiesuoSound, and hides go
            // again after 1.8 s.
            go.SetActive(true);
            tex.text = texContent;
            img.overrideSprite = Kernal.ResourcesMgr.GetInstance().LoadResource<Sprite>(path, true);
            AudioFxManager.instance.JiesuoSound.Play ();
            // A second run started within the 1.8 s shares go, so the first run to finish hides it
            // for both.
            yield return new WaitForSeconds (1.8F);
            go.SetActive(false); 
        }
        /// <summary>
        /// 玩家受击(平常 ， 被打)1 ，独立攻击
        /// </summary>
        protected IEnumerator PlayerHurtFuntionToBase(int ATKHurt, GameObject _GoPlayer, Ctrl_BaseProperty _PlayerProperty)
        {
            // Coroutine steps, in order: hit sound, damage label, glow ramp and tilt, damage, one
            // second of label, then the state is reset to Idle.
            print("玩家受击");
            // The sound is only started when not already playing, so hits that overlap don't
            // restart it.
            if (!AudioFxManager.instance.AttackHitSound.isPlaying)
            {
                AudioFxManager.instance.AttackHitSound.Play();
            }
            //显示血量值
            #region 受攻击

            Image PlayerHitSlash1 = _GoPlayer.transform.GetChild(0).GetComponent<Image>();//普通动画GameObject
            // Expects _GoPlayer's children in fixed slots: 0, 2 and 3 are Images and 4 is the Text
            // label. Child 1 is not touched.
            Image atk = _GoPlayer.transform.GetChild(2).GetComponent<Image>();//独立攻击动画GameObject 
            Image PlayerHitSlash2 = _GoPlayer.transform.GetChild(3).GetComponent<Image>();//特效动画GameObject
            Text goPlayerHurtNum = _GoPlayer.transform.GetChild(4).GetComponent<Text>();//伤害数字显示
            // Ctrl_PlayerAnimation's invincible flag makes this hit show "Miss" and also skips the
            // glow, tilt and damage below.
            if (Ctrl_PlayerAnimation._Instance.IsInvincible)
            {
                goPlayerHurtNum.text = "-Miss";
            }
            else
            {
                goPlayerHurtNum.text = "-" + ATKHurt;
            }

            PlayerHitSlash1.gameObject.SetActive(false);
            PlayerHitSlash2.gameObject.SetActive(true);
            // Within this branch, hiding atk (child 2) is the only change; the other calls repeat
            // the states set just before and after it.
            if (_PlayerProperty.CurrentState == MeState.MagicAttack)//魔法攻击
            {
                PlayerHitSlash1.gameObject.SetActive(false);
                atk.gameObject.SetActive(false);
                PlayerHitSlash2.gameObject.SetActive(true);
                goPlayerHurtNum.gameObject.SetActive(true);
            }
            goPlayerHurtNum.gameObject.SetActive(true);

            if (!Ctrl_PlayerAnimation._Instance.IsInvincible)
            {
                Material MatHurt = PlayerHitSlash2.material;
                float floMat = 1;
                //DOTween  玩家受击
                _GoPlayer.transform.DORotate(new Vector3(0, 40, 0), 0.3F).SetEase(Ease.InOutBack);
                // Sets the glow size to 1, 2, …, 16 with a short wait before each step. Every
                // WaitForSeconds lasts at least one frame, so the ramp takes at least 16 frames.
                for (int i = 0; i < 16; i++)
                {
                    yield return new WaitForSeconds(0.007F);
                    MatHurt.SetFloat("_InnerGlowHQ_Size_1", floMat);
                    floMat += 1;
                }
                yield return new WaitForSeconds(0.2F);
                _GoPlayer.transform.DORotate(new Vector3(0, 0, 0), 0.4F);//反方向动画
                // Puts the glow back to its resting size 1 once the tilt back has started.
                MatHurt.SetFloat("_InnerGlowHQ_Size_1", 1);
            }
            //扣血
            if (_PlayerProperty.CurrentState != MeState.Death && !Ctrl_PlayerAnimation._Instance.IsInvincible)
            {
                // Damage is applied only after the glow finishes, and not at all for a dead or
                // invincible target.
                _PlayerProperty.OnHurt(ATKHurt);
            }
            // After damage the label stays one second, and the state is then set to Idle whatever
            // it was.
            yield return new WaitForSeconds(1F);
            goPlayerHurtNum.gameObject.SetActive(false);
            _PlayerProperty.CurrentState = MeState.Idle;//受击时间 
            #endregion
        }

        /// <summary>
        /// 玩家受击(平常 ， 被打)
        /// </summary>
        protected IEnumerator PlayerAndPetsHurtFuntionToBase(int ATKHurt, GameObject _GoPlayer, Ctrl_BaseProperty _PlayerProperty,GameObject _GoPets, Ctrl_BaseProperty _PetsProperty)
        {
            // Runs the player part as PlayerHurtFuntionToBase does but hides the label after 0.4
            // s, then runs the pet part. The pet's hit starts only once the player's has finished.
            if (!AudioFxManager.instance.AttackHitSound.isPlaying)
            {
                AudioFxManager.instance.AttackHitSound.Play();
            }
            //显示血量值
            #region 受攻击

            Image PlayerHitSlash1 = _GoPlayer.transform.GetChild(0).GetComponent<Image>();//普通动画GameObject
            Image atk = _GoPlayer.transform.GetChild(2).GetComponent<Image>();//独立攻击动画GameObject 
            Image PlayerHitSlash2 = _GoPlayer.transform.GetChild(3).GetComponent<Image>();//特效动画GameObject
            Text goPlayerHurtNum = _GoPlayer.transform.GetChild(4).GetComponent<Text>();//伤害数字显示
            if (Ctrl_PlayerAnimation._Instance.IsInvincible)
            {
                goPlayerHurtNum.text = "-Miss";
            }
            else
            {
                goPlayerHurtNum.text = "-" + ATKHurt;
            }

            PlayerHitSlash1.gameObject.SetActive(false);
            PlayerHitSlash2.gameObject.SetActive(true);
            if (_PlayerProperty.CurrentState == MeState.MagicAttack)//魔法攻击
            {
                PlayerHitSlash1.gameObject.SetActive(false);
                atk.gameObject.SetActive(false);
                PlayerHitSlash2.gameObject.SetActive(true);
                goPlayerHurtNum.gameObject.SetActive(true);
            }
            goPlayerHurtNum.gameObject.SetActive(true);

            if (!Ctrl_PlayerAnimation._Instance.IsInvincible)
            {
                Material MatHurt = PlayerHitSlash2.material;
                float floMat = 1;
                //DOTween  玩家受击
                _GoPlayer.transform.DORotate(new Vector3(0, 40, 0), 0.3F).SetEase(Ease.InOutBack);
                for (int i = 0; i < 16; i++)
                {
                    yield return new WaitForSeconds(0.007F);
                    MatHurt.SetFloat("_InnerGlowHQ_Size_1", floMat);
                    floMat += 1;
                }
                yield return new WaitForSeconds(0.2F);
                _GoPlayer.transform.DORotate(new Vector3(0, 0, 0), 0.4F);//反方向动画
                MatHurt.SetFloat("_InnerGlowHQ_Size_1", 1);
            }
            //扣血
            if (_PlayerProperty.CurrentState != MeState.Death && !Ctrl_PlayerAnimation._Instance.IsInvincible)
            {
                _PlayerProperty.OnHurt(ATKHurt);
            }
            yield return new WaitForSeconds(0.4f);
            goPlayerHurtNum.gameObject.SetActive(false);
            _PlayerProperty.CurrentState = MeState.Idle;//受击时间 
            #endregion

            // This Play has no isPlaying check, so it restarts the hit sound for the pet even if
            // it is still playing.
            AudioFxManager.instance.AttackHitSound.Play();
            #region 宠物
            //showGamObject
            Image PetsHitSlash1 = _GoPets.transform.GetChild(0).GetComponent<Image>();//普通动画GameObject
            Image PetsDLatk = _GoPets.transform.GetChild(2).GetComponent<Image>();//独立攻击动画GameObject 
            Image PetsHitSlash2 = _GoPets.transform.GetChild(3).GetComponent<Image>();//特效动画GameObject
            Text goPetsHurtNum = _GoPets.transform.GetChild(4).GetComponent<Text>();//伤害数字显示
            // The label shows ATKHurt times 1.8 as a float, e.g. 10 shows "-18".
            goPetsHurtNum.text = "-" + ATKHurt * 1.8F;

            PetsHitSlash1.gameObject.SetActive(false);
            PetsHitSlash2.gameObject.SetActive(true);
            if (_PetsProperty.CurrentState == MeState.MagicAttack)//魔法攻击
            {
                PetsHitSlash1.gameObject.SetActive(false);
                PetsDLatk.gameObject.SetActive(false);
                PetsHitSlash2.gameObject.SetActive(true);
                goPetsHurtNum.gameObject.SetActive(true);
            }
            goPetsHurtNum.gameObject.SetActive(true);

            // The pet part does not check the invincible flag, so the glow and tilt always run and
            // damage is skipped only for a dead pet.
            Material MatHurt_Pets = PetsHitSlash2.material;
            float floMat_Pets = 1;
            //DOTween  宠物受击
            _GoPets.transform.DORotate(new Vector3(0, 40, 0), 0.3F).SetEase(Ease.InOutBack);
            for (int i = 0; i < 16; i++)
            {
                yield return new WaitForSeconds(0.007F);
                MatHurt_Pets.SetFloat("_InnerGlowHQ_Size_1", floMat_Pets);
                floMat_Pets += 1;
            }
            yield return new WaitForSeconds(0.15f);
            _GoPets.transform.DORotate(new Vector3(0, 0, 0), 0.4F);//反方向动画
            MatHurt_Pets.SetFloat("_InnerGlowHQ_Size_1", 1);
            //宠物扣血
            if (_PetsProperty.CurrentState != MeState.Death)
            {
                // OnHurt receives ATKHurt times 2, so 10 deals 20.
                _PetsProperty.OnHurt(ATKHurt * 2);
            }
            yield return new WaitForSeconds(1F);
            goPetsHurtNum.gameObject.SetActive(false);
            _PetsProperty.CurrentState = MeState.Idle;//受击时间  
            #endregion
        }
        /// <summary>
        /// 预加载后怪物
        /// </summary>
        protected void LoadKeepModeData(string strPath, bool IsUseCatch, Transform tranParent)
        {
            // Loads the monster, shrinks it to 0.00333 scale and sets its local position before
            // parenting. SetParent with one argument keeps the world pose, so those values are not
            // expressed in tranParent's space. With a null tranParent the object stays where it
            // loaded.
            GameObject Go_EnemyMonsterTother = Kernal.ResourcesMgr.GetInstance().LoadAsset(strPath, IsUseCatch);
            Go_EnemyMonsterTother.transform.localScale = new Vector3(0.00333f, 0.00333F, 0.00333f);
            Go_EnemyMonsterTother.transform.localPosition = new Vector3(1, 1, 1);
            if (tranParent != null)
            {
                Go_EnemyMonsterTother.transform.SetParent(tranParent);
            }
        }
        /// <summary>
        /// 合成死亡爆炸特效
        /// </summary>
        protected void LoadParticalEffect(string strPath, bool IsUseCatch, Vector3 EffectPosition, Transform tranParent)
        {
            // Parents first and then sets the world position, so the effect lands exactly at
            // EffectPosition whichever parent is given.
            GameObject Go_Load = Kernal.ResourcesMgr.GetInstance().LoadAsset(strPath, IsUseCatch);
            if (tranParent != null)
            {
                Go_Load.transform.SetParent(tranParent);
            }
            Go_Load.transform.position = EffectPosition;
        }
        /// <summary>
        /// 怪物产生
        /// </summary>
        protected IEnumerator SpawnEnemy(string strEnemyPath, bool IsUseCatch, Transform enemySpawnPos, Transform tranParent)
        {
            GameObject Go_Load = Kernal.ResourcesMgr.GetInstance().LoadAsset(strEnemyPath, IsUseCatch);
            Transform SpawnPos = enemySpawnPos.transform;
            // Copies the spawn point's world position, and assigning parent afterwards keeps that
            // world position.
            Go_Load.transform.position = new Vector3(SpawnPos.position.x, SpawnPos.position.y, SpawnPos.position.z);
            if (tranParent != null)
            {
                Go_Load.transform.parent = tranParent;
            }
            // The 0.1 s wait only matters to a caller that yields on this coroutine, which then
            // resumes 0.1 s after the spawn.
            yield return new WaitForSeconds(0.1F);
        }
        #endregion
    }
}
