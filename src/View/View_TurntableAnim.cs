/*
 * Spins a battle turntable. A press of the attack button, or the automatic hang-up loop, sends
 * seven highlight images stepping over the slots under the object tagged TurnIcon, and the slot
 * they stop on decides the player's action. A normal slot flies a result icon to the player, calls
 * Ctrl_PlayerAnimation and sets the enemy's state. An x2 or x4 slot picks two or four other slots,
 * draws lightning to them and applies each one in turn. The spin paths share RanNum,
 * FloIntervalSpeed, LastVec and TraPos1-4, and they chain coroutines through fixed waits. Update
 * runs a second, self-repeating spin mode through IsTurnStop while IsSpeed is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Control;
using DG.Tweening;
using Global;
using View;
using UnityEngine;
using UnityEngine.UI;
using Kernal;

namespace View
{
    /// <summary>
    /// A single controller per scene, published through the static _Instance in Awake. Start must
    /// have run before any spin, because it fills TarTurnIconArray and the cached enemy reference
    /// that every result path reads.
    /// </summary>
    public class View_TurntableAnim : MonoBehaviour
    {

        #region
        /// <summary>
        /// Battle animation object that StartZhanAinm shows for 2.5 s. Both callers skip it when it
        /// is unassigned.
        /// </summary>
        public GameObject Go_ZhanAinm;
        public Button But_Attack;
        public Image ImgBlack;
        /// <summary>
        /// Holds every lightning bolt spawned by InstanciateElectricEffect until ClearToAllLine
        /// destroys the whole batch.
        /// </summary>
        ArrayList electricEffectList = new ArrayList();
        /// <summary>
        /// Tag of the container whose Transform children become the turntable slots in Start.
        /// </summary>
        string TagNameByIcon = "TurnIcon";
        /// <summary>
        /// Gate for the accelerated spin loop that Update drives. It is on by default and toggled
        /// through SpeedTimeOnAndOff.
        /// </summary>
        bool IsSpeed = true;
        /// <summary>
        /// When this is false, both spin coroutines return without doing anything. It is set
        /// through IsStartAndOverBattle.
        /// </summary>
        bool IsBattle = true;
        public Button But_HangUp;
        public Image ImgClose;
        public Text Txet_HangUp;
        /// <summary>
        /// Assigned in Awake with no check, so if two instances exist the last one to wake is the
        /// one others reach.
        /// </summary>
        public static View_TurntableAnim _Instance;
        /// <summary>
        /// The seven highlights that chase each other round the slots. Each gets its own stepping
        /// coroutine, started one interval after the previous one.
        /// </summary>
        public Transform IMG_Bright_1;
        public Transform IMG_Bright_2;
        public Transform IMG_Bright_3;
        public Transform IMG_Bright_4;
        public Transform IMG_Bright_5;
        public Transform IMG_Bright_6;
        public Transform IMG_Bright_7;
        /// <summary>
        /// Markers placed over the landed bomb slot and over each picked target during a bomb
        /// animation. Afterwards they are hidden and parked on slot 1.
        /// </summary>
        public Transform IMG_NoLight;
        public Transform IMG_NoLight_Target1;
        public Transform IMG_NoLight_Target2;
        public Transform IMG_NoLight_Target3;
        public Transform IMG_NoLight_Target4;

        public GameObject Bright_7;
        /// <summary>
        /// Result overlay. The result animations switch it on; ResetItem and the spin coroutines
        /// switch it off again.
        /// </summary>
        public GameObject ResultAni;
        /// <summary>
        /// Per-target rings. The bomb animations move them onto TraPos1-4 and light them one after
        /// another while the targets are applied.
        /// </summary>
        public GameObject ResultAni_x2_1;
        public GameObject ResultAni_x2_2;
        public GameObject ResultAni_x2_3;
        public GameObject ResultAni_x2_4;
        /// <summary>
        /// Icon that flies from the turntable to the player after a normal spin, or to SpeedIcon
        /// for a speed result. ResultIconx_2_1..4 do the same for each bomb target.
        /// </summary>
        public GameObject ResultIcon;
        public GameObject ResultIconx_2_1;
        public GameObject ResultIconx_2_2;
        public GameObject ResultIconx_2_3;
        public GameObject ResultIconx_2_4;

        /// <summary>
        /// Its world position, raised by 0.2 units, is where a speed result flies to.
        /// </summary>
        public GameObject SpeedIcon;
        private Transform LastVec; // 最后那个特效的位置
        /// <summary>
        /// Anchored positions saved before an icon tweens away. OrgVec feeds ResetItem, and
        /// OrgVec_1..4 are restored at the end of the bomb animations.
        /// </summary>
        private Vector2 OrgVec;
        private Vector2 OrgVec_1;
        private Vector2 OrgVec_2;
        private Vector2 OrgVec_3;
        private Vector2 OrgVec_4;
        /// <summary>
        /// Filled by BombFunctionx2 (first two) or BombFunctionx4 (all four), then read for both
        /// their tags and their positions.
        /// </summary>
        private Transform TraPos1; // 爆炸后1个特效的位置
        private Transform TraPos2; // 爆炸后2个特效的位置
        private Transform TraPos3; // 爆炸后3个特效的位置
        private Transform TraPos4; // 爆炸后4个特效的位置
        /// <summary>
        /// Index 0 is the container itself, because GetComponentsInChildren includes the object it
        /// is called on. The slots therefore start at index 1, which is why the stepping loops
        /// begin at 1.
        /// </summary>
        private Transform[] TarTurnIconArray; // 从TurnIcon步获得的Icon集合
        /// <summary>
        /// Rebuilt by each bomb function to hold the slots that are tagged neither x2, x4 nor
        /// TurnIcon. These are the candidates for bomb targets.
        /// </summary>
        private Transform[] TarNewIconArray;


        /// <summary>
        /// Speed flash that DisplayAddSpeedEffect shows while it pulses IMG_SpeedOutLight's
        /// material.
        /// </summary>
        public GameObject Go_SpeedEffect;
        public Image IMG_SpeedOutLight;

        /// <summary>
        /// Stop slot chosen for the current spin. The result is read from TarTurnIconArray[RanNum -
        /// 1] because the highlight's last step lands there. A spin started before the previous one
        /// reads its result overwrites this value.
        /// </summary>
        private int RanNum;

        /// <summary>
        /// Result tag of the last normal spin, read by HangUpWhile. It is null before the first
        /// spin.
        /// </summary>
        private string NormlResultTag; // 为了区分是否是白色Icon得到状态的标志

        /// <summary>
        /// Runs before Start, so other components can reach _Instance from their own Start.
        /// </summary>
        private void Awake()
        {
            _Instance = this;
        }

        /// <summary>
        /// True when an accelerated spin has finished and Update may start the next one.
        /// StartTurntableIncreaseSpeed clears it before its first wait, so Update starts only one
        /// spin per round.
        /// </summary>
        bool IsTurnStop = false;
        /// <summary>
        /// Whether hang-up mode is on. ClickHangUp reads it to choose between starting and closing
        /// hang-up.
        /// </summary>
        bool IsStratGuaji = false;

        /// <summary>
        /// Combo banner shown during bomb animations, with either the two-hit or the four-hit
        /// sprite.
        /// </summary>
        public GameObject Go_LianjiIMG;

        bool _IsBomb;
        /// <summary>
        /// True after a spin that landed on x2 or x4 and false after a normal one. Only
        /// StartTurntable writes it; the accelerated path leaves it as it was.
        /// </summary>
        public bool IsBomb
        {
            get
            {
                return _IsBomb;
            }
            set
            {
                _IsBomb = value;
            }
        }

        /// <summary>
        /// Cached in Start and refreshed by EnemyAttackRange, and in one scene by EnemyIdle. Every
        /// result path checks _EnemyProperty.CurrentState against Death before acting.
        /// </summary>
        GameObject _GoEnemy;
        Ctrl_EnemyBaseProperty _EnemyProperty;

        /// <summary>
        /// FindGameObjectWithTag returns null when nothing carries the tag. Both tagged objects
        /// must therefore exist when Start runs, or the lines that use them throw.
        /// </summary>
        void Start()
        {

            RigisterBtn();
            GameObject ab = GameObject.FindGameObjectWithTag(TagNameByIcon);
            TarTurnIconArray = ab.GetComponentsInChildren<Transform>();
            _GoEnemy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
            _EnemyProperty = _GoEnemy.gameObject.GetComponent<Ctrl_EnemyBaseProperty>();
        }

        /// <summary>
        /// Opens or closes spinning. StartTurntable and StartTurntableIncreaseSpeed check IsBattle
        /// first and do nothing while it is false.
        /// </summary>
        public void IsStartAndOverBattle(bool Is)
        {
            IsBattle = Is;
        }

        /// <summary>
        /// Handlers are added with +=, so calling this again would run each handler once per call.
        /// A button that is unassigned is skipped.
        /// </summary>
        private void RigisterBtn()
        {
            if (But_Attack != null)
            {
                EventTriggerListener.Get(But_Attack.gameObject).onClick += ClickAttack;
            }
            if (But_HangUp != null)
            {
                EventTriggerListener.Get(But_HangUp.gameObject).onClick += ClickHangUp;
            }
        }

        /// <summary>
        /// Bolt prefabs, the first for x2 and the X4 one for x4. InstanciateElectricEffect scales
        /// and rotates each spawned bolt.
        /// </summary>
        public GameObject ElectBombPrefab; // 雷电的prefab

        public GameObject ElectBombPrefabX4; // 雷电的prefab

        /// <summary>
        /// Shared wait between highlight steps, starting at 0.006 s. Every step of every highlight
        /// raises it, and ResetItem and the end of each accelerated spin set it back.
        /// </summary>
        float FloIntervalSpeed = 0.006f;

        /// <summary>
        /// How long ResultFunction waits for an x2 animation before resetting. The timing that this
        /// covers is traced where it is used.
        /// </summary>
        float _floBombX2WTime = 7.2f;

        /// <summary>
        /// How long ResultFunction waits for an x4 animation before resetting; see the trace at its
        /// use.
        /// </summary>
        float _floBombX4WTime = 11f;

        /// <summary>
        /// The attack button's interactable flag acts as the busy gate, so a click on a disabled
        /// button starts nothing. The coroutine is started by its name, so renaming StartTurntable
        /// breaks this call without a compile error.
        /// </summary>
        void ClickAttack(GameObject go)
        {

            if (But_Attack.interactable == true)
            {
                StartCoroutine("StartTurntable");
            }
        }

        /// <summary>
        /// Toggles hang-up. When it is off, hang-up starts only if the attack button is
        /// interactable. When it is on, CloseHangUp ends it.
        /// </summary>
        void ClickHangUp(GameObject go)
        {
            if (IsStratGuaji == false)
            {
                if (But_Attack.interactable == true)
                {
                    StartCoroutine("StartHangUp");
                }
            }
            else if (IsStratGuaji == true)
            {
                CloseHangUp();
            }
        }

        /// <summary>
        /// Public way to start hang-up. It is also the method that GetAutoHangUp invokes after its
        /// delay.
        /// </summary>
        public void GetHangUp()
        {
            if (But_Attack.interactable == true)
            {
                StartCoroutine("StartHangUp");
            }


        }

        /// <summary>
        /// Plays the battle animation, then starts hang-up 3 s later. Invoke finds GetHangUp by
        /// name, so that name must not change. The attack button is checked at that later time, not
        /// now.
        /// </summary>
        public void GetAutoHangUp()
        {
            if (Go_ZhanAinm != null)
            {
                StartCoroutine("StartZhanAinm");
            }

            this.Invoke("GetHangUp", 3f);
        }

        public void PlayrZhanAnim()
        {
            if (Go_ZhanAinm != null)
            {
                StartCoroutine("StartZhanAinm");
            }
        }

        /// <summary>
        /// 玩家战斗动画预制体的显示
        /// </summary>
        /// <returns>The zhan ainm.</returns>
        private IEnumerator StartZhanAinm()
        {
            // Shown, then hidden 2.5 s later. Overlapping calls each hide it 2.5 s after their own
            // start.
            Go_ZhanAinm.SetActive(true);
            yield return new WaitForSeconds(2.5f);
            Go_ZhanAinm.SetActive(false);
        }

        /// <summary>
        /// Hang-up loop. While ImgClose stays active, it starts a HangUpWhile every 0.1 s, and each
        /// HangUpWhile spins only when ImgBlack is inactive. CloseHangUp hides ImgClose, which ends
        /// the loop at its next check.
        /// </summary>
        private IEnumerator StartHangUp()
        {
            IsStratGuaji = true;
            GameObject Go_SpeedUp = GameObject.FindGameObjectWithTag(Global.Tag.Tag_SpeedUp);
            Txet_HangUp.text = "取消挂机";
            ImgClose.gameObject.SetActive(true);
            // The second check after the wait stops a new HangUpWhile from starting when hang-up
            // was closed during those 0.1 s.
            while (ImgClose.gameObject.activeInHierarchy == true)
            {
                yield return new WaitForSeconds(0.1f);
                if (ImgClose.gameObject.activeInHierarchy == true)
                {
                    StartCoroutine("HangUpWhile");
                }
            }

        }

        /// <summary>
        /// ImgBlack acts as the busy flag of the automatic mode. Every branch sets it active before
        /// its first wait, so one pass starts at most one spin and the loop then ends. A later
        /// HangUpWhile spins again only once ImgBlack is inactive, as CloseHangUp makes it.
        /// </summary>
        private IEnumerator HangUpWhile()
        {
            while (ImgBlack.gameObject.activeInHierarchy != true)
            {
                print("循环");
                // The three branches differ only in the text they log. Each shows ImgBlack, waits
                // 0.1 s, hands over to View_ATKButtonCD and then starts a spin.
                if (NormlResultTag == Global.Tag.Tag_Icon_X4)
                {
                    print("4");
                    ImgBlack.gameObject.SetActive(true);
                    yield return new WaitForSeconds(0.1f);
                    View_ATKButtonCD._Instance.ResponseBtnClick();
                    StartCoroutine("StartTurntable");
                }
                else if (NormlResultTag == Global.Tag.Tag_Icon_X2)
                {
                    ImgBlack.gameObject.SetActive(true);
                    print("x2");
                    yield return new WaitForSeconds(0.1f);
                    View_ATKButtonCD._Instance.ResponseBtnClick();
                    StartCoroutine("StartTurntable");
                }
                else if (NormlResultTag != Global.Tag.Tag_Icon_X2 && NormlResultTag != Global.Tag.Tag_Icon_X4)
                {
                    ImgBlack.gameObject.SetActive(true);
                    yield return new WaitForSeconds(0.1f);
                    print("运行");
                    View_ATKButtonCD._Instance.ResponseBtnClick();
                    StartCoroutine("StartTurntable");
                }
            }
        }

        /// <summary>
        /// Restores the manual state: the label goes back, the attack button is enabled and both
        /// overlays are hidden. A spin that is already running is not stopped.
        /// </summary>
        void CloseHangUp()
        {
            IsStratGuaji = false;
            Txet_HangUp.text = "自动战斗";
            But_Attack.interactable = true;
            ImgBlack.gameObject.SetActive(false);
            ImgClose.gameObject.SetActive(false);
        }


        /// <summary>
        /// Normal spin. It picks RanNum, launches the seven highlights, waits OverTime for them to
        /// stop and reads the slot's tag. It then plays either the single-result animation or the
        /// x2/x4 bomb sequence. The game effect of a single result is applied only at the very end,
        /// after two more OverTime waits.
        /// </summary>
        private IEnumerator StartTurntable()
        {
            if (IsBattle == true)
            {
                // The sound starts only if it is not already playing, so back-to-back spins do not
                // restart it.
                if (!AudioFxManager.instance.ZhuanpanSound.isPlaying)
                {
                    AudioFxManager.instance.ZhuanpanSound.Play();
                }
                // Moves the result icons back to anchored (0,0) before the animations that save
                // positions from them.
                ResetIconClearPos();
                // GetRanNum yields 1..Length-2. A 1 is moved to 2 so the result index RanNum - 1
                // never points at index 0, the container. With 14 entries (the container plus 13
                // slots), RanNum is 2..12 and the result slot is index 1..11.
                RanNum = GetRanNum();
                if (RanNum == 1)
                {
                    RanNum = 2;
                }
                // With FloIntervalSpeed at its reset value of 0.006, this is -0.004. A
                // non-positive WaitForSeconds still yields until a later frame, so the highlights
                // start about a frame apart.
                float FloIntervalTime = FloIntervalSpeed - 0.010f;

                StartCoroutine(IconMoving(IMG_Bright_1, RanNum));
                yield return new WaitForSeconds(FloIntervalTime);

                StartCoroutine(IconMoving(IMG_Bright_2, RanNum));
                yield return new WaitForSeconds(FloIntervalTime);

                StartCoroutine(IconMoving(IMG_Bright_3, RanNum));
                yield return new WaitForSeconds(FloIntervalTime);

                StartCoroutine(IconMoving(IMG_Bright_4, RanNum));
                yield return new WaitForSeconds(FloIntervalTime);

                StartCoroutine(IconMoving(IMG_Bright_5, RanNum));
                yield return new WaitForSeconds(FloIntervalTime);

                StartCoroutine(IconMoving(IMG_Bright_6, RanNum));
                yield return new WaitForSeconds(FloIntervalTime);


                StartCoroutine(IconMoving(IMG_Bright_7, RanNum));
                // OverTime grows with the slot count and RanNum. For 14 entries, RanNum 5 and an
                // interval of 0.006, it is (13 + 5 + 7) × 0.006 × 4 = 0.6 s. The interval is read
                // after the highlight coroutines have begun raising it, so the real value can be
                // larger.
                int TarTurnIconArrayLength = TarTurnIconArray.Length - 1;
                float OverTime = ((TarTurnIconArrayLength + RanNum + 7) * FloIntervalSpeed * 4f);
                yield return new WaitForSeconds(OverTime);


                // The highlights' final step lands on TarTurnIconArray[RanNum - 1] (traced in
                // IconMoving), so that slot's tag is the result.
                NormlResultTag = TarTurnIconArray[RanNum - 1].tag;
                LastVec = TarTurnIconArray[RanNum - 1];
                print("NormlResultTag" + NormlResultTag);
                if (NormlResultTag != Global.Tag.Tag_Icon_X2 && NormlResultTag != Global.Tag.Tag_Icon_X4)
                {
                    // ResultAnim runs until its first wait, and then ResetItem runs at once. The
                    // bright images return, ResultAni is switched off and the step interval goes
                    // back to 0.006 while the icon animation carries on.
                    StartCoroutine(ResultAnim(NormlResultTag, 1f, 1.5f, 1.8f));
                    ResetItem();
                    _IsBomb = false;
                }
                else if (NormlResultTag == Global.Tag.Tag_Icon_X2)
                {
                    // Bomb path. BombFunctionx2 chooses two target slots into TraPos1/TraPos2 and
                    // starts the lightning. After 1.2 s, ResultAnimBombx2 shows the targets and
                    // applies each one through GetResultTagFunctionBomb, so the final
                    // GetResultTagFunction below is skipped for this tag.
                    BombFunctionx2();
                    yield return new WaitForSeconds(1.2f);
                    StartCoroutine(ResultAnimBombx2(TraPos1.tag, TraPos2.tag, TraPos1, TraPos2));
                    _IsBomb = true;
                }
                else if (NormlResultTag == Global.Tag.Tag_Icon_X4)
                {
                    // Same as the x2 path, with four targets in TraPos1-4 and the x4 bolt prefab.
                    BombFunctionx4();
                    yield return new WaitForSeconds(1.2f);
                    StartCoroutine(ResultAnimBombx4(TraPos1.tag, TraPos2.tag, TraPos3.tag, TraPos4.tag, TraPos1, TraPos2, TraPos3, TraPos4));
                    _IsBomb = true;
                }
                // These waits reuse OverTime. They do not wait for a bomb animation, which keeps
                // running on its own coroutine.
                yield return new WaitForSeconds(OverTime);
                ResultAni.SetActive(false);
                yield return new WaitForSeconds(OverTime);
                if (NormlResultTag != Global.Tag.Tag_Icon_X2 && NormlResultTag != Global.Tag.Tag_Icon_X4)
                {
                    // The single result is applied only here, about 2 × OverTime after landing,
                    // while ResultAnim has been flying the icon in the meantime.
                    StartCoroutine(GetResultTagFunction(NormlResultTag));
                }
            }
        }

        /// <summary>
        /// 加速状态下的转盘转动
        /// </summary>
        public IEnumerator StartTurntableIncreaseSpeed()
        {
            // Accelerated spin. The highlights skip the full lap and step straight to the stop
            // slot. ResultFunction then shows the outcome and sets IsTurnStop, and Update launches
            // the next spin. Once started, the loop keeps going while IsSpeed and IsBattle stay
            // on.
            if (IsBattle == true)
            {
                if (!AudioFxManager.instance.ZhuanpanSound.isPlaying)
                {
                    AudioFxManager.instance.ZhuanpanSound.Play();
                }
                ResetIconClearPos();
                // Cleared before the first yield so that Update, which checks it every tenth
                // frame, does not start a second spin in the meantime.
                IsTurnStop = false;
                print("进来循环");
                yield return new WaitForSeconds(0.2f);
                RanNum = GetRanNum();
                if (RanNum == 1)
                {
                    RanNum = 2;
                }
                float FloIntervalTime = FloIntervalSpeed - 0.010f;

                // The same seven highlights as in StartTurntable, started in a loop. The wait
                // after the last one is skipped so the final wait below begins at once.
                Transform[] BrightArray = { IMG_Bright_1, IMG_Bright_2, IMG_Bright_3, IMG_Bright_4, IMG_Bright_5, IMG_Bright_6, IMG_Bright_7 };
                for (int i = 0; i < BrightArray.Length; i++)
                {
                    StartCoroutine(IconMovingSpeedOne(BrightArray[i], RanNum));
                    if (i < BrightArray.Length - 1)
                    {
                        yield return new WaitForSeconds(FloIntervalTime);
                    }
                }
                // Waits for the highlight steps plus one second. With RanNum 5 and an interval of
                // 0.006, that is 1.03 s, but the interval keeps rising while the seven coroutines
                // step.
                yield return new WaitForSeconds(FloIntervalSpeed * RanNum + 1f);
                StartCoroutine("ResultFunction");
                // Resets the shared step interval so the next accelerated spin starts at full
                // speed. The bomb branches of ResultFunction reset it again later through
                // ResetItem.
                FloIntervalSpeed = 0.006f;
            }
        }

        /// <summary>
        /// Checks only every tenth frame (frameCount % 10). At 60 frames per second, a finished
        /// accelerated spin can wait up to about 0.17 s before the next one begins.
        /// </summary>
        void Update()
        {
            if (IsSpeed && IsTurnStop && Time.frameCount % 10 == 0)
            {
                StartCoroutine("StartTurntableIncreaseSpeed");
            }
        }

        /// <summary>
        /// Turning this off only stops Update from starting further accelerated spins. A spin
        /// already running finishes normally and still sets IsTurnStop.
        /// </summary>
        public void SpeedTimeOnAndOff(bool Is)
        {
            IsSpeed = Is;
        }

        /// <summary>
        /// 加速转盘停止后 结果的处理
        /// </summary>
        private IEnumerator ResultFunction()
        {
            // Result handling for the accelerated spin. Compared with StartTurntable, it uses
            // shorter icon timings (1, 1.2 and 1.4 s). For bombs, it waits out the whole bomb
            // animation before calling ResetItem and before releasing IsTurnStop.
            if (!AudioFxManager.instance.ResultIcon.isPlaying)
            {
                AudioFxManager.instance.ResultIcon.Play();
            }
            print("ResultIcon");
            yield return new WaitForSeconds(0.1f);
            // Relies on RanNum still holding this spin's value. It is read 0.1 s after the spin's
            // own wait ended.
            string ResultTag = TarTurnIconArray[RanNum - 1].tag;
            LastVec = TarTurnIconArray[RanNum - 1];
            print("ResultTag" + ResultTag);
            if (ResultTag != Global.Tag.Tag_Icon_X2 && ResultTag != Global.Tag.Tag_Icon_X4)
            {
                StartCoroutine(ResultAnim(ResultTag, 1f, 1.2f, 1.4f));
                ResetItem();
            }
            else if (ResultTag == Global.Tag.Tag_Icon_X2)
            {
                BombFunctionx2();
                yield return new WaitForSeconds(1.2f);
                StartCoroutine(ResultAnimBombx2(TraPos1.tag, TraPos2.tag, TraPos1, TraPos2));
                // 7.2 s covers the longest ResultAnimBombx2 run. That run has 1.5 s of lead-in,
                // two icon flights of 1.4 s each (2.0 s for a speed icon) and three 0.5 s gaps,
                // giving 5.8 to 7.0 s.
                yield return new WaitForSeconds(_floBombX2WTime);
                ResetItem();
                // IsTurnStop is set here, so Update may start the next spin while this coroutine
                // is still in its last 2 s of waits. The final GetResultTagFunction call is
                // skipped for bomb tags.
                IsTurnStop = true;
            }
            else if (ResultTag == Global.Tag.Tag_Icon_X4)
            {
                BombFunctionx4();
                yield return new WaitForSeconds(1.2f);
                StartCoroutine(ResultAnimBombx4(TraPos1.tag, TraPos2.tag, TraPos3.tag, TraPos4.tag, TraPos1, TraPos2, TraPos3, TraPos4));
                // 11 s covers ResultAnimBombx4, whose fixed waits add up to 2.3 s. Four icon
                // flights of 1.4 s each (2.0 s for speed icons) bring the total to 7.9 to 10.3 s.
                yield return new WaitForSeconds(_floBombX4WTime);
                ResetItem();
                IsTurnStop = true;
            }
            yield return new WaitForSeconds(1f);
            ResultAni.SetActive(false);
            yield return new WaitForSeconds(1f);
            // For a normal result, the effect is applied about 2.1 s after ResultFunction starts,
            // and the next spin is released 2.5 s after that, at about 4.6 s.
            if (ResultTag != Global.Tag.Tag_Icon_X2 && ResultTag != Global.Tag.Tag_Icon_X4)
            {
                StartCoroutine(GetResultTagFunction(ResultTag));
                yield return new WaitForSeconds(2.5f);
                IsTurnStop = true;
            }
        }

        /// <summary>
        /// Moves one highlight. It first makes a full lap over slots 1..Length-1 and then steps
        /// again from slot 1 to slot RanNum - 1, where it stops. With 14 entries and RanNum 5, that
        /// is 13 lap steps and then steps to slots 1-4, ending on slot 4.
        /// </summary>
        IEnumerator IconMoving(Transform IMG, int RanNum)
        {
            int IconLength = TarTurnIconArray.Length;
            Transform[] Uimage = new Transform[IconLength];
            for (int i = 1; i < IconLength; i++)
            {

                // Every step of every running highlight adds to the one shared FloIntervalSpeed,
                // so with seven highlights the wait per step grows seven times as fast. One lap of
                // 13 steps adds 7 × 13 × 0.0001 = 0.0091 s, more than the 0.006 s starting value.
                yield return new WaitForSeconds(FloIntervalSpeed);
                FloIntervalSpeed += 0.0001f;
                // anchoredPosition is relative to each object's own parent and anchors, so a
                // highlight lines up with a slot only where those match.
                Vector2 vec = TarTurnIconArray[i].GetComponent<RectTransform>().anchoredPosition;
                IMG.GetComponent<RectTransform>().anchoredPosition = vec;
            }
            // The closing pass adds 0.0002 s per step, twice the lap's increment, so steps slow
            // down faster near the stop slot.
            for (int i = 1; i < RanNum; i++)
            {
                yield return new WaitForSeconds(FloIntervalSpeed);

                FloIntervalSpeed += 0.0002f;

                Vector2 vec = TarTurnIconArray[i].GetComponent<RectTransform>().anchoredPosition;
                IMG.GetComponent<RectTransform>().anchoredPosition = vec;

            }
            // Guarded by isPlaying, so the seven highlights finishing in turn do not restart the
            // result sound.
            if (!AudioFxManager.instance.ResultIcon.isPlaying)
            {
                AudioFxManager.instance.ResultIcon.Play();
            }
        }

        /// <summary>
        /// Accelerated variant with no lap. It only steps through slots 1..RanNum - 1 and ends on
        /// the same slot that IconMoving would. With RanNum 2, it takes a single step to slot 1.
        /// </summary>
        IEnumerator IconMovingSpeedOne(Transform IMG, int RanNum)
        {
            int IconLength = TarTurnIconArray.Length;
            Transform[] Uimage = new Transform[IconLength];
            for (int i = 1; i < RanNum; i++)
            {
                yield return new WaitForSeconds(FloIntervalSpeed);

                FloIntervalSpeed += 0.0002f;

                Vector2 vec = TarTurnIconArray[i].GetComponent<RectTransform>().anchoredPosition;
                IMG.GetComponent<RectTransform>().anchoredPosition = vec;

            }

        }

        /// <summary>
        /// 获得转盘结果  ICON 状态转换为 结果 的函数
        /// </summary>
        /// <returns>The result tag function.</returns>
        /// <param name="ReTag">Re tag.</param>
        private IEnumerator GetResultTagFunction(string ReTag)
        {
            // Maps a slot tag to the player's action on Ctrl_PlayerAnimation and then makes the
            // enemy answer through EnemyAttackRange. Nothing happens when the enemy is already
            // dead, and tags with no branch, such as x2 and x4, do nothing.
            if (ReTag == Global.Tag.Tag_Icon_Quan)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Attack_Quan();
                    EnemyAttackRange();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Jiao)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Attack_Jiao();
                    EnemyAttackRange();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Tou)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Attack_Tou();
                    EnemyAttackRange();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Majie)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Magic_Majie();
                    EnemyAttackRange();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Koushui)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Magic_Koushui();
                    EnemyAttackRange();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Shitou)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Magic_Shitou();
                    EnemyAttackRange();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Xianyu)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Magic_Xianyu();
                    EnemyAttackRange();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Speed)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    // Speed and Power skip the enemy's answer in the scene named 3_BattleScene3_3,
                    // which EnemyIdle also handles separately.
                    Ctrl_PlayerAnimation._Instance.Add_Speed(10f);
                    UnityEngine.SceneManagement.Scene CurrentScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
                    if (CurrentScene.name != "3_BattleScene3_3")
                    {
                        EnemyAttackRange();
                        // Nothing follows this wait, so it only delays the end of the coroutine.
                        yield return new WaitForSeconds(0.6f);
                    }
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Power)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Attack_Buf();
                    UnityEngine.SceneManagement.Scene CurrentScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
                    if (CurrentScene.name != "3_BattleScene3_3")
                    {
                        EnemyAttackRange();
                    }
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Money)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Magic_Lingshi();
                    EnemyAttackRange();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Yujian)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Magic_Yujian();
                    EnemyAttackRange();
                }

            }
        }


        private IEnumerator GetResultTagFunctionBomb(string ReTag)
        {
            // Bomb-chain version of GetResultTagFunction with the same player actions. Most tags
            // send the enemy to Idle through EnemyIdle. Speed (after 0.6 s) and Power still call
            // EnemyAttackRange outside 3_BattleScene3_3.
            if (ReTag == Global.Tag.Tag_Icon_Quan)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Attack_Quan();
                    EnemyIdle();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Jiao)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Attack_Jiao();
                    EnemyIdle();
                }
            }
            else if (ReTag == Global.Tag.Tag_Icon_Tou)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Attack_Tou();
                    EnemyIdle();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Majie)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Magic_Majie();
                    EnemyIdle();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Koushui)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Magic_Koushui();
                    EnemyIdle();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Shitou)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Magic_Shitou();
                    EnemyIdle();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Xianyu)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Magic_Xianyu();
                    EnemyIdle();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Speed)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Add_Speed(10f);
                    UnityEngine.SceneManagement.Scene CurrentScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
                    if (CurrentScene.name != "3_BattleScene3_3")
                    {
                        // Here the wait comes before the enemy's answer, unlike in
                        // GetResultTagFunction, so the answer starts 0.6 s after the speed boost.
                        yield return new WaitForSeconds(0.6f);
                        EnemyAttackRange();

                    }
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Power)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Attack_Buf();
                    UnityEngine.SceneManagement.Scene CurrentScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
                    if (CurrentScene.name != "3_BattleScene3_3")
                    {
                        EnemyAttackRange();
                    }
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Money)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Magic_Lingshi();
                    EnemyIdle();
                }

            }
            else if (ReTag == Global.Tag.Tag_Icon_Yujian)
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    Ctrl_PlayerAnimation._Instance.Magic_Yujian();
                    EnemyIdle();
                }

            }
        }

        /// <summary>
        /// Random.Range with int bounds excludes the upper bound, so this local RanNum, which hides
        /// the field, is 1 or 2 with equal chance. A 1 gives MoveAttack and a 2 gives MagicAttack.
        /// </summary>
        void EnemyAttackRange()
        {
            int RanNum = UnityEngine.Random.Range(1, 3);
            print("RanNum" + RanNum);
            // Looks up the tagged enemy again on every call and refreshes the cached
            // _EnemyProperty that the result methods check. It then has Ctrl_PlayerAnimation
            // refresh its own reference before the state changes.
            _GoEnemy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
            _EnemyProperty = _GoEnemy.gameObject.GetComponent<Ctrl_EnemyBaseProperty>();
            Ctrl_PlayerAnimation._Instance.GetEnemyProperty();
            if (RanNum == 1)
            {
                _EnemyProperty.CurrentState = EnemyState.MoveAttack;
            }
            else if (RanNum == 2)
            {
                _EnemyProperty.CurrentState = EnemyState.MagicAttack;
            }
        }

        /// <summary>
        /// Outside 3_BattleScene3_3, a living enemy is set to Idle through the cached property. In
        /// that scene, the enemy is looked up again and set to MagicAttack whenever it is found, so
        /// it answers each chained hit.
        /// </summary>
        void EnemyIdle()
        {
            UnityEngine.SceneManagement.Scene CurrentScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
            if (CurrentScene.name != "3_BattleScene3_3")
            {
                if (_EnemyProperty.CurrentState != Global.EnemyState.Death)
                {
                    _EnemyProperty.CurrentState = EnemyState.Idle;
                }

            }
            else
            {   // 新手引导战斗 
                Ctrl_PlayerAnimation._Instance.GetEnemyProperty();
                _GoEnemy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                if (_GoEnemy != null)
                {
                    _EnemyProperty = _GoEnemy.gameObject.GetComponent<Ctrl_EnemyBaseProperty>();
                    _EnemyProperty.CurrentState = EnemyState.MagicAttack;
                }

            }
        }

        /// <summary>
        /// Picks two different target slots for an x2 result. The first pass over TarTurnIconArray
        /// counts the slots tagged neither x2, x4 nor TurnIcon, and the second copies them into
        /// TarNewIconArray. This leaves out the container and every bomb slot.
        /// </summary>
        void BombFunctionx2()
        {
            int LengthdCount = 0;

            foreach (Transform Tra in TarTurnIconArray)
            {
                if (Tra.tag != Global.Tag.Tag_Icon_X2 && Tra.tag != Global.Tag.Tag_Icon_X4 && Tra.tag != Global.Tag.TurnIcon)
                {
                    LengthdCount++;
                }
            }
            TarNewIconArray = new Transform[LengthdCount];
            LengthdCount = 0;
            foreach (Transform Tra in TarTurnIconArray)
            {
                if (Tra.tag != Global.Tag.Tag_Icon_X2 && Tra.tag != Global.Tag.Tag_Icon_X4 && Tra.tag != Global.Tag.TurnIcon)
                {
                    TarNewIconArray[LengthdCount] = Tra;
                    LengthdCount++;
                }
            }

            int length = TarNewIconArray.Length;
            // Range(0, length) returns 0..length-1. The draw below repeats until it differs from
            // the first pick, so at least two candidates are needed: with one it never ends, and
            // with none the first index is out of range.
            int Random1 = UnityEngine.Random.Range(0, length);

            TraPos1 = TarNewIconArray[Random1];
            int TempRandom2;
            do
            {
                TempRandom2 = UnityEngine.Random.Range(0, length);
            } while (Random1 == TempRandom2);

            TraPos2 = TarNewIconArray[TempRandom2];

            // The bolts start at LastVec, the slot the spin landed on, which must be set before
            // this call. StartTurntable and ResultFunction both set it first.
            StartCoroutine(ShowEffect(LastVec, TraPos1, TraPos2));

        }

        /// <summary>
        /// Filters candidates the same way as BombFunctionx2, then draws four distinct indices,
        /// redrawing each one while it equals an earlier pick. This needs at least four candidates.
        /// With 10 candidates, the fourth draw is rejected 3 times in 10, about 1.43 draws on
        /// average.
        /// </summary>
        void BombFunctionx4()
        {
            int LengthdCount = 0;
            foreach (Transform Tra in TarTurnIconArray)
            {
                if (Tra.tag != Global.Tag.Tag_Icon_X2 && Tra.tag != Global.Tag.Tag_Icon_X4 && Tra.tag != Global.Tag.TurnIcon)
                {
                    LengthdCount++;
                }
            }
            TarNewIconArray = new Transform[LengthdCount];
            LengthdCount = 0;
            foreach (Transform Tra in TarTurnIconArray)
            {
                if (Tra.tag != Global.Tag.Tag_Icon_X2 && Tra.tag != Global.Tag.Tag_Icon_X4 && Tra.tag != Global.Tag.TurnIcon)
                {
                    TarNewIconArray[LengthdCount] = Tra;
                    LengthdCount++;
                }
            }

            int length = TarNewIconArray.Length;
            int Random1 = UnityEngine.Random.Range(0, length);
            TraPos1 = TarNewIconArray[Random1];
            int TempRandom2, TempRandom3, TempRandom4;
            do
            {
                TempRandom2 = UnityEngine.Random.Range(0, length);
            } while ((TempRandom2 == Random1) == true);

            TraPos2 = TarNewIconArray[TempRandom2];

            do
            {
                TempRandom3 = UnityEngine.Random.Range(0, length);
            } while ((TempRandom3 == Random1) == true || (TempRandom3 == TempRandom2) == true);

            TraPos3 = TarNewIconArray[TempRandom3];
            do
            {
                TempRandom4 = UnityEngine.Random.Range(0, length);
            } while ((TempRandom4 == Random1) || (TempRandom4 == TempRandom2) || (TempRandom4 == TempRandom3));

            TraPos4 = TarNewIconArray[TempRandom4];

            StartCoroutine(ShowEffectX4(LastVec, TraPos1, TraPos2, TraPos3, TraPos4));
        }

        /// <summary>
        /// 实例化雷电特效 的方法
        /// </summary>
        /// <returns>The effect.</returns>
        /// <param name="self">Self.</param>
        /// <param name="target">Target.</param>
        /// <param name="target2">Target2.</param>
        IEnumerator ShowEffect(Transform self, Transform target, Transform target2)
        {
            // The bolts appear 0.5 s and 1.3 s after the call. Callers wait 1.2 s before starting
            // the result animation, so the second bolt appears just after that animation begins.
            yield return new WaitForSeconds(0.5f);
            InstanciateElectricEffect(self, target, ElectBombPrefab);
            yield return new WaitForSeconds(0.8f);
            InstanciateElectricEffect(self, target2, ElectBombPrefab);
        }

        IEnumerator ShowEffectX4(Transform self, Transform target, Transform target2, Transform target3, Transform target4)
        {
            // The x4 bolts appear at 0.5, 1.3, 2.1 and 2.9 s. The cleanup scheduled by the first
            // bolt runs at 4.5 s and destroys all four, so the last bolt stays for 1.6 s.
            yield return new WaitForSeconds(0.5f);
            InstanciateElectricEffect(self, target, ElectBombPrefabX4);
            yield return new WaitForSeconds(0.8f);
            InstanciateElectricEffect(self, target2, ElectBombPrefabX4);
            yield return new WaitForSeconds(0.8f);
            InstanciateElectricEffect(self, target3, ElectBombPrefabX4);
            yield return new WaitForSeconds(0.8f);
            InstanciateElectricEffect(self, target4, ElectBombPrefabX4);
        }

        /// <summary>
        /// 结果动画 的功能
        /// </summary>
        /// <returns>The anim.</returns>
        /// <param name="ReTag">Re tag.</param>
        IEnumerator ResultAnim(string ReTag, float WaitTime, float MoveMeTime, float MoveSpeedTime)
        {
            // Shows the landed result. It hides the bright images, shows ResultAni and waits
            // WaitTime. It then gives ResultIcon the slot's sprite and tweens it in world space to
            // 0.3 above the player, or for Speed to 0.2 above SpeedIcon, where the speed flash
            // plays.
            CloseBrightBG();
            ResultAni.SetActive(true);
            OrgVec = ResultIcon.GetComponent<RectTransform>().anchoredPosition;
            yield return new WaitForSeconds(WaitTime);
            ResultIcon.GetComponent<Image>().enabled = true;
            // Without an object tagged Player, everything below is skipped. The icon is then
            // enabled but gets no new sprite, never moves and is never hidden.
            GameObject Player = GameObject.FindGameObjectWithTag("Player");
            if (Player != null)
            {
                Vector3 Ve3Player = new Vector3(Player.transform.position.x, Player.transform.position.y + 0.3f, Player.transform.position.z);
                Vector3 Ve3Speed = new Vector3(SpeedIcon.transform.position.x, SpeedIcon.transform.position.y + 0.2f, SpeedIcon.transform.position.z);
                if (ReTag == Global.Tag.Tag_Icon_Quan)
                {
                    // Sprites are loaded through ResourcesMgr by path. A tag with no branch keeps
                    // whatever sprite the icon already had, as x2 and x4 do.
                    ResultIcon.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_quan");
                }
                else if (ReTag == Global.Tag.Tag_Icon_Jiao)
                {
                    ResultIcon.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_jiao");
                }
                else if (ReTag == Global.Tag.Tag_Icon_Tou)
                {
                    ResultIcon.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_tou");
                }
                else if (ReTag == Global.Tag.Tag_Icon_Majie)
                {
                    ResultIcon.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_majie");
                }
                else if (ReTag == Global.Tag.Tag_Icon_Koushui)
                {
                    ResultIcon.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_koushui");
                }
                else if (ReTag == Global.Tag.Tag_Icon_Shitou)
                {
                    ResultIcon.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_shitou");
                }
                else if (ReTag == Global.Tag.Tag_Icon_Xianyu)
                {
                    ResultIcon.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_xianyu");
                }
                else if (ReTag == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIcon.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_sudu");
                }
                else if (ReTag == Global.Tag.Tag_Icon_Power)
                {
                    ResultIcon.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_gong");
                }
                else if (ReTag == Global.Tag.Tag_Icon_Money)
                {
                    ResultIcon.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_lingshi");
                }
                else if (ReTag == Global.Tag.Tag_Icon_X2) { }
                else if (ReTag == Global.Tag.Tag_Icon_X4) { }
                else if (ReTag == Global.Tag.Tag_Icon_Yujian)
                {
                    ResultIcon.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_Yujian");
                }

                // Saved again after the sprite change and before the tween, replacing the value
                // taken at the start. ResetItem restores this later value.
                OrgVec = ResultIcon.GetComponent<RectTransform>().anchoredPosition;
                AudioFxManager.instance.ResultMoveSound.Play();

                if (ReTag == Global.Tag.Tag_Icon_Speed)
                {

                    // OutBack easing overshoots the target slightly before it settles. The icon is
                    // hidden at fixed times (1.5 + 0.5 s here, 1.4 s below) whatever MoveSpeedTime
                    // and MoveMeTime are, so with MoveMeTime 1.5 it disappears 0.1 s before its
                    // tween ends.
                    ResultIcon.transform.DOMove(Ve3Speed, MoveSpeedTime).SetEase(Ease.OutBack);

                    yield return new WaitForSeconds(1.5f);
                    AudioFxManager.instance.GetIconSound.Play();
                    this.StartCoroutine("DisplayAddSpeedEffect");
                    yield return new WaitForSeconds(0.5f);
                    ResultIcon.gameObject.GetComponent<Image>().enabled = false;
                }
                else
                {
                    ResultIcon.transform.DOMove(Ve3Player, MoveMeTime).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.4f);
                    AudioFxManager.instance.GetIconSound.Play();
                    ResultIcon.gameObject.GetComponent<Image>().enabled = false;
                }

            }

        }

        /// <summary>
        /// x2 sequence. It marks the landed slot and both targets, flies icon 1, shows the two-hit
        /// banner and applies target 1, then flies icon 2 and applies target 2. Finally it hides
        /// the markers and puts the icons and rings back. ReTag1 and ReTag2 are the targets' own
        /// tags, not the x2 tag.
        /// </summary>
        IEnumerator ResultAnimBombx2(string ReTag1, string ReTag2, Transform Pos1, Transform Pos2)
        {
            if (!AudioFxManager.instance.BombSound.isPlaying)
            {
                AudioFxManager.instance.BombSound.Play();
            }

            ResultAni.SetActive(true);
            ResultAni.transform.position = LastVec.position;
            IMG_NoLight.gameObject.SetActive(true);
            IMG_NoLight.position = LastVec.position;
            CloseBrightBG();
            // Both rings are placed on their targets now but lit one at a time: ring 1 first, then
            // ring 2 after 0.5 s.
            ResultAni_x2_1.SetActive(true);
            ResultAni_x2_2.SetActive(false);
            ResultAni_x2_1.transform.position = Pos1.position;
            ResultAni_x2_2.transform.position = Pos2.position;
            yield return new WaitForSeconds(0.5f);
            IMG_NoLight_Target1.gameObject.SetActive(true);
            IMG_NoLight_Target1.position = Pos1.position;
            AudioFxManager.instance.ResultIcon.Play();
            yield return new WaitForSeconds(0.5f);
            ResultAni_x2_1.SetActive(false);
            ResultAni_x2_2.SetActive(true);
            AudioFxManager.instance.ResultIcon.Play();
            yield return new WaitForSeconds(0.5f);
            ResultIconx_2_1.SetActive(true);
            ResultIconx_2_2.SetActive(true);

            ResultIconx_2_1.GetComponent<Image>().enabled = true;
            ResultIconx_2_2.GetComponent<Image>().enabled = true;
            ResultIconx_2_1.transform.position = Pos1.position; // 爆炸1的Icon的位置
            ResultIconx_2_2.transform.position = Pos2.position; // 爆炸2的Icon的位置

            IMG_NoLight_Target2.position = Pos2.position;


            IMG_NoLight_Target2.gameObject.SetActive(true);

            GameObject Player = GameObject.FindGameObjectWithTag("Player");
            if (Player != null)
            {
                Vector3 Ve3Player = new Vector3(Player.transform.position.x, Player.transform.position.y + 0.3f, Player.transform.position.z);
                Vector3 Ve3Speed = new Vector3(SpeedIcon.transform.position.x, SpeedIcon.transform.position.y + 0.2f, SpeedIcon.transform.position.z);
                if (ReTag1 == Global.Tag.Tag_Icon_Quan)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_quan");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Jiao)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_jiao");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Tou)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_tou");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Majie)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_majie");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Koushui)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_koushui");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Shitou)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_shitou");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Xianyu)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_xianyu");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_sudu");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Power)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_gong");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Money)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_lingshi");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Yujian)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_Yujian");
                }

                if (ReTag2 == Global.Tag.Tag_Icon_Quan)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_quan");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Jiao)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_jiao");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Tou)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_tou");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Majie)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_majie");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Koushui)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_koushui");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Shitou)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_shitou");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Xianyu)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_xianyu");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_sudu");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Power)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_gong");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Money)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_lingshi");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Yujian)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_Yujian");
                }

                AudioFxManager.instance.ResultMoveSound.Play();
                // Records the icon's anchored position while it still sits on target 1, before the
                // tween. The end of the sequence puts both the icon and ring 1 back at that value.
                OrgVec_1 = ResultIconx_2_1.GetComponent<RectTransform>().anchoredPosition;
                if (ReTag1 == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIconx_2_1.transform.DOMove(Ve3Speed, 1.8f).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.5f);
                    AudioFxManager.instance.GetIconSound.Play();
                    this.StartCoroutine("DisplayAddSpeedEffect");
                    yield return new WaitForSeconds(0.5f);
                    ResultIconx_2_1.gameObject.GetComponent<Image>().enabled = false;
                }
                else
                {

                    ResultIconx_2_1.transform.DOMove(Ve3Player, 1.5f).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.4f);
                    AudioFxManager.instance.GetIconSound.Play();
                    ResultIconx_2_1.gameObject.GetComponent<Image>().enabled = false;
                }

                yield return new WaitForSeconds(0.5f);
                Go_LianjiIMG.SetActive(true);
                Go_LianjiIMG.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_2lian");
                ResultAni_x2_2.SetActive(false);
                // Target 1's effect starts only after its icon has reached the player and the
                // banner is up. Target 2's effect follows after its own flight.
                StartCoroutine(GetResultTagFunctionBomb(ReTag1));
                yield return new WaitForSeconds(0.5f);
                AudioFxManager.instance.ResultMoveSound.Play();
                OrgVec_2 = ResultIconx_2_2.GetComponent<RectTransform>().anchoredPosition;
                if (ReTag2 == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIconx_2_2.transform.DOMove(Ve3Speed, 1.8f).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.5f);
                    AudioFxManager.instance.GetIconSound.Play();
                    this.StartCoroutine("DisplayAddSpeedEffect");
                    yield return new WaitForSeconds(0.5f);
                    ResultIconx_2_2.gameObject.GetComponent<Image>().enabled = false;
                }
                else
                {
                    ResultIconx_2_2.transform.DOMove(Ve3Player, 1.5f).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.4f);
                    AudioFxManager.instance.GetIconSound.Play();
                    ResultIconx_2_2.gameObject.GetComponent<Image>().enabled = false;
                }

                StartCoroutine(GetResultTagFunctionBomb(ReTag2));
                yield return new WaitForSeconds(0.5f);
                IMG_NoLight.gameObject.SetActive(false);
                IMG_NoLight_Target1.gameObject.SetActive(false);
                IMG_NoLight_Target2.gameObject.SetActive(false);
                ResultAni_x2_1.GetComponent<RectTransform>().anchoredPosition = OrgVec_1;
                ResultAni_x2_2.GetComponent<RectTransform>().anchoredPosition = OrgVec_2;
                ResultIconx_2_1.GetComponent<RectTransform>().anchoredPosition = OrgVec_1;
                ResultIconx_2_2.GetComponent<RectTransform>().anchoredPosition = OrgVec_2;
                // Once hidden, the markers are parked on the first slot (index 1).
                IMG_NoLight.position = TarTurnIconArray[1].position;
                IMG_NoLight_Target1.position = TarTurnIconArray[1].position;
                IMG_NoLight_Target2.position = TarTurnIconArray[1].position;
                Go_LianjiIMG.SetActive(false);

            }
        }

        /// <summary>
        /// x4 sequence, built like the x2 one but with four targets. Rings 2, 3 and 4 light in turn
        /// while icons 1-4 fly one after another. Each effect is applied through
        /// GetResultTagFunctionBomb once its icon arrives, and the four-hit banner appears after
        /// the first. With a Player present it lasts 7.9 to 10.3 s.
        /// </summary>
        IEnumerator ResultAnimBombx4(string ReTag1, string ReTag2, string ReTag3, string ReTag4, Transform Pos1, Transform Pos2, Transform Pos3, Transform Pos4)
        {
            ResultAni.SetActive(true);
            ResultAni.transform.position = LastVec.position;
            if (!AudioFxManager.instance.BombSound.isPlaying)
            {
                AudioFxManager.instance.BombSound.Play();
            }
            AudioFxManager.instance.ResultIcon.Play();
            IMG_NoLight.gameObject.SetActive(true);
            IMG_NoLight.position = LastVec.position;
            CloseBrightBG();
            ResultAni_x2_1.SetActive(true);
            ResultAni_x2_2.SetActive(false);
            ResultAni_x2_3.SetActive(false);
            ResultAni_x2_4.SetActive(false);
            ResultAni_x2_1.transform.position = Pos1.position;
            ResultAni_x2_2.transform.position = Pos2.position;
            ResultAni_x2_3.transform.position = Pos3.position;
            ResultAni_x2_4.transform.position = Pos4.position;
            IMG_NoLight_Target1.gameObject.SetActive(true);
            IMG_NoLight_Target1.position = Pos1.position;
            yield return new WaitForSeconds(0.3f);
            ResultAni_x2_1.SetActive(false);
            ResultAni_x2_2.SetActive(true);
            ResultAni_x2_3.SetActive(false);
            ResultAni_x2_4.SetActive(false);
            yield return new WaitForSeconds(0.4f);
            ResultIconx_2_1.SetActive(true);
            ResultIconx_2_2.SetActive(true);
            ResultIconx_2_3.SetActive(true);
            ResultIconx_2_4.SetActive(true);


            ResultIconx_2_1.GetComponent<Image>().enabled = true;
            ResultIconx_2_2.GetComponent<Image>().enabled = true;
            ResultIconx_2_3.GetComponent<Image>().enabled = true;
            ResultIconx_2_4.GetComponent<Image>().enabled = true;
            ResultIconx_2_1.transform.position = Pos1.position; // 爆炸1的Icon的位置
            ResultIconx_2_2.transform.position = Pos2.position; // 爆炸2的Icon的位置
            ResultIconx_2_3.transform.position = Pos3.position; // 爆炸3的Icon的位置
            ResultIconx_2_4.transform.position = Pos4.position; // 爆炸4的Icon的位置
            AudioFxManager.instance.ResultIcon.Play();
            GameObject Player = GameObject.FindGameObjectWithTag("Player");
            if (Player != null)
            {
                Vector3 Ve3Player = new Vector3(Player.transform.position.x, Player.transform.position.y + 0.3f, Player.transform.position.z);
                Vector3 Ve3Speed = new Vector3(SpeedIcon.transform.position.x, SpeedIcon.transform.position.y + 0.2f, SpeedIcon.transform.position.z);
                if (ReTag1 == Global.Tag.Tag_Icon_Quan)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_quan");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Jiao)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_jiao");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Tou)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_tou");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Majie)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_majie");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Koushui)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_koushui");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Shitou)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_shitou");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Xianyu)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_xianyu");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_sudu");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Power)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_gong");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Money)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_lingshi");
                }
                else if (ReTag1 == Global.Tag.Tag_Icon_Yujian)
                {
                    ResultIconx_2_1.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_Yujian");
                }

                if (ReTag2 == Global.Tag.Tag_Icon_Quan)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_quan");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Jiao)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_jiao");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Tou)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_tou");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Majie)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_majie");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Koushui)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_koushui");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Shitou)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_shitou");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Xianyu)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_xianyu");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_sudu");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Power)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_gong");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Money)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_lingshi");
                }
                else if (ReTag2 == Global.Tag.Tag_Icon_Yujian)
                {
                    ResultIconx_2_2.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_Yujian");
                }


                if (ReTag3 == Global.Tag.Tag_Icon_Quan)
                {
                    ResultIconx_2_3.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_quan");
                }
                else if (ReTag3 == Global.Tag.Tag_Icon_Jiao)
                {
                    ResultIconx_2_3.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_jiao");
                }
                else if (ReTag3 == Global.Tag.Tag_Icon_Tou)
                {
                    ResultIconx_2_3.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_tou");
                }
                else if (ReTag3 == Global.Tag.Tag_Icon_Majie)
                {
                    ResultIconx_2_3.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_majie");
                }
                else if (ReTag3 == Global.Tag.Tag_Icon_Koushui)
                {
                    ResultIconx_2_3.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_koushui");
                }
                else if (ReTag3 == Global.Tag.Tag_Icon_Shitou)
                {
                    ResultIconx_2_3.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_shitou");
                }
                else if (ReTag3 == Global.Tag.Tag_Icon_Xianyu)
                {
                    ResultIconx_2_3.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_xianyu");
                }
                else if (ReTag3 == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIconx_2_3.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_sudu");
                }
                else if (ReTag3 == Global.Tag.Tag_Icon_Power)
                {
                    ResultIconx_2_3.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_gong");
                }
                else if (ReTag3 == Global.Tag.Tag_Icon_Money)
                {
                    ResultIconx_2_3.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_lingshi");
                }
                else if (ReTag3 == Global.Tag.Tag_Icon_Yujian)
                {
                    ResultIconx_2_3.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_Yujian");
                }

                if (ReTag4 == Global.Tag.Tag_Icon_Quan)
                {
                    ResultIconx_2_4.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_quan");
                }
                else if (ReTag4 == Global.Tag.Tag_Icon_Jiao)
                {
                    ResultIconx_2_4.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_jiao");
                }
                else if (ReTag4 == Global.Tag.Tag_Icon_Tou)
                {
                    ResultIconx_2_4.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_tou");
                }
                else if (ReTag4 == Global.Tag.Tag_Icon_Majie)
                {
                    ResultIconx_2_4.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_majie");
                }
                else if (ReTag4 == Global.Tag.Tag_Icon_Koushui)
                {
                    ResultIconx_2_4.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_koushui");
                }
                else if (ReTag4 == Global.Tag.Tag_Icon_Shitou)
                {
                    ResultIconx_2_4.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_shitou");
                }
                else if (ReTag4 == Global.Tag.Tag_Icon_Xianyu)
                {
                    ResultIconx_2_4.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_xianyu");
                }
                else if (ReTag4 == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIconx_2_4.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_sudu");
                }
                else if (ReTag4 == Global.Tag.Tag_Icon_Power)
                {
                    ResultIconx_2_4.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_gong");
                }
                else if (ReTag4 == Global.Tag.Tag_Icon_Money)
                {
                    ResultIconx_2_4.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_lingshi");
                }
                else if (ReTag4 == Global.Tag.Tag_Icon_Yujian)
                {
                    ResultIconx_2_4.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_R_Yujian");
                }


                yield return new WaitForSeconds(0.15f);
                IMG_NoLight_Target2.gameObject.SetActive(true);
                IMG_NoLight_Target2.position = Pos2.position;
                AudioFxManager.instance.ResultMoveSound.Play();
                OrgVec_1 = ResultIconx_2_1.GetComponent<RectTransform>().anchoredPosition;
                if (ReTag1 == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIconx_2_1.transform.DOMove(Ve3Speed, 1.8f).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.5f);
                    AudioFxManager.instance.GetIconSound.Play();
                    this.StartCoroutine("DisplayAddSpeedEffect");
                    yield return new WaitForSeconds(0.5f);
                    ResultIconx_2_1.gameObject.GetComponent<Image>().enabled = false;
                }
                else
                {

                    ResultIconx_2_1.transform.DOMove(Ve3Player, 1.5f).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.4f);
                    AudioFxManager.instance.GetIconSound.Play();
                    ResultIconx_2_1.gameObject.GetComponent<Image>().enabled = false;
                }
                yield return new WaitForSeconds(0.1f);
                Go_LianjiIMG.SetActive(true);
                // The four-hit banner stays up until the end of the sequence.
                Go_LianjiIMG.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/BattleScene/B_02_Icon_4lian");
                yield return new WaitForSeconds(0.2f);
                ResultAni_x2_2.SetActive(false);
                ResultAni_x2_3.SetActive(true);
                IMG_NoLight_Target3.gameObject.SetActive(true);
                IMG_NoLight_Target3.position = Pos3.position;
                yield return new WaitForSeconds(0.2f);
                IMG_NoLight_Target4.gameObject.SetActive(true);
                IMG_NoLight_Target4.position = Pos4.position;
                // Target 1's effect is applied 0.5 s after the banner appears, when the target 3
                // and target 4 markers are already lit.
                StartCoroutine(GetResultTagFunctionBomb(ReTag1));
                yield return new WaitForSeconds(0.3f);
                AudioFxManager.instance.ResultIcon.Play();
                AudioFxManager.instance.ResultMoveSound.Play();
                OrgVec_2 = ResultIconx_2_2.GetComponent<RectTransform>().anchoredPosition;
                if (ReTag2 == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIconx_2_2.transform.DOMove(Ve3Speed, 1.8f).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.5f);
                    AudioFxManager.instance.GetIconSound.Play();
                    this.StartCoroutine("DisplayAddSpeedEffect");
                    yield return new WaitForSeconds(0.5f);
                    ResultIconx_2_2.gameObject.GetComponent<Image>().enabled = false;
                }
                else
                {
                    ResultIconx_2_2.transform.DOMove(Ve3Player, 1.5f).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.4f);
                    AudioFxManager.instance.GetIconSound.Play();
                    ResultIconx_2_2.gameObject.GetComponent<Image>().enabled = false;
                }
                ResultAni_x2_3.SetActive(false);
                ResultAni_x2_4.SetActive(true);

                StartCoroutine(GetResultTagFunctionBomb(ReTag2));
                yield return new WaitForSeconds(0.3f);
                AudioFxManager.instance.ResultIcon.Play();
                AudioFxManager.instance.ResultMoveSound.Play();
                OrgVec_3 = ResultIconx_2_3.GetComponent<RectTransform>().anchoredPosition;
                if (ReTag3 == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIconx_2_3.transform.DOMove(Ve3Speed, 1.8f).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.5f);
                    AudioFxManager.instance.GetIconSound.Play();
                    this.StartCoroutine("DisplayAddSpeedEffect");
                    yield return new WaitForSeconds(0.5f);
                    ResultIconx_2_3.gameObject.GetComponent<Image>().enabled = false;
                }
                else
                {
                    ResultIconx_2_3.transform.DOMove(Ve3Player, 1.5f).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.4f);
                    AudioFxManager.instance.GetIconSound.Play();
                    ResultIconx_2_3.gameObject.GetComponent<Image>().enabled = false;
                }
                ResultAni_x2_4.SetActive(false);

                StartCoroutine(GetResultTagFunctionBomb(ReTag3));
                yield return new WaitForSeconds(0.3f);
                AudioFxManager.instance.ResultMoveSound.Play();
                OrgVec_4 = ResultIconx_2_4.GetComponent<RectTransform>().anchoredPosition;
                if (ReTag4 == Global.Tag.Tag_Icon_Speed)
                {
                    ResultIconx_2_4.transform.DOMove(Ve3Speed, 1.8f).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.5f);
                    AudioFxManager.instance.GetIconSound.Play();
                    this.StartCoroutine("DisplayAddSpeedEffect");
                    yield return new WaitForSeconds(0.5f);
                    ResultIconx_2_4.gameObject.GetComponent<Image>().enabled = false;
                }
                else
                {
                    ResultIconx_2_4.transform.DOMove(Ve3Player, 1.5f).SetEase(Ease.OutBack);
                    yield return new WaitForSeconds(1.4f);
                    AudioFxManager.instance.GetIconSound.Play();
                    ResultIconx_2_4.gameObject.GetComponent<Image>().enabled = false;
                }
                StartCoroutine(GetResultTagFunctionBomb(ReTag4));
                yield return new WaitForSeconds(0.05f);
                IMG_NoLight.gameObject.SetActive(false);
                IMG_NoLight_Target1.gameObject.SetActive(false);
                IMG_NoLight_Target2.gameObject.SetActive(false);
                IMG_NoLight_Target3.gameObject.SetActive(false);
                IMG_NoLight_Target4.gameObject.SetActive(false);
                // All four icons and rings return to the anchored positions that were recorded on
                // their targets before each flight.
                ResultAni_x2_1.GetComponent<RectTransform>().anchoredPosition = OrgVec_1;
                ResultAni_x2_2.GetComponent<RectTransform>().anchoredPosition = OrgVec_2;
                ResultAni_x2_3.GetComponent<RectTransform>().anchoredPosition = OrgVec_3;
                ResultAni_x2_4.GetComponent<RectTransform>().anchoredPosition = OrgVec_4;
                ResultIconx_2_1.GetComponent<RectTransform>().anchoredPosition = OrgVec_1;
                ResultIconx_2_2.GetComponent<RectTransform>().anchoredPosition = OrgVec_2;
                ResultIconx_2_3.GetComponent<RectTransform>().anchoredPosition = OrgVec_3;
                ResultIconx_2_4.GetComponent<RectTransform>().anchoredPosition = OrgVec_4;
                IMG_NoLight.position = TarTurnIconArray[1].position;
                IMG_NoLight_Target1.position = TarTurnIconArray[1].position;
                IMG_NoLight_Target2.position = TarTurnIconArray[1].position;
                IMG_NoLight_Target3.position = TarTurnIconArray[1].position;
                IMG_NoLight_Target4.position = TarTurnIconArray[1].position;
                Go_LianjiIMG.SetActive(false);
            }
        }

        /// <summary>
        /// Public way to play the speed flash outside a result animation.
        /// </summary>
        public void ToDisplayAddSpeedEffect()
        {
            StartCoroutine("DisplayAddSpeedEffect");
        }

        /// <summary>
        /// Pulses the _AlphaIntensity_Fade_1 value of IMG_SpeedOutLight's material in three ramps
        /// of 0.02 s steps, 0.6 s in all. The value goes up from 0.18 to 1.8, down from 1.98 to
        /// 0.36 and up again from 0.18 to 1.8. The effect is then hidden and the value set to 0.
        /// </summary>
        private IEnumerator DisplayAddSpeedEffect()
        {
            Go_SpeedEffect.SetActive(true);
            Material MatOutLight = IMG_SpeedOutLight.material;
            MatOutLight.SetFloat("SpriteFade", 1f);
            float floMat = 0.18f;

            for (int i = 0; i < 10; i++)
            {
                yield return new WaitForSeconds(0.02f);
                MatOutLight.SetFloat("_AlphaIntensity_Fade_1", floMat);
                floMat += 0.18f;
            }
            for (int i = 0; i < 10; i++)
            {
                yield return new WaitForSeconds(0.02f);
                MatOutLight.SetFloat("_AlphaIntensity_Fade_1", floMat);
                floMat -= 0.18f;
            }
            for (int i = 0; i < 10; i++)
            {
                yield return new WaitForSeconds(0.02f);
                MatOutLight.SetFloat("_AlphaIntensity_Fade_1", floMat);
                floMat += 0.18f;
            }
            Go_SpeedEffect.SetActive(false);
            MatOutLight.SetFloat("SpriteFade", 1f);
            floMat = 0f;
            MatOutLight.SetFloat("_AlphaIntensity_Fade_1", floMat);
        }

        /// <summary>
        /// 恢复到正常transform初始状态
        /// </summary>
        public void ResetItem()
        {
            // Undoes a normal result: the bright images come back on, ResultAni goes off,
            // ResultIcon returns to OrgVec and the step interval returns to 0.006 s. The spin
            // paths call it right after ResultAnim starts, and ResultFunction also calls it after
            // a bomb animation ends.
            DisplayBrightBG();
            ResultAni.SetActive(false);
            ResultIcon.GetComponent<RectTransform>().anchoredPosition = OrgVec;
            FloIntervalSpeed = 0.006f;
        }

        public void ResetIconClearPos()
        {
            // Sets the anchored position of all five result icons to zero. Both spin coroutines
            // call this first.
            ResultIcon.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
            ResultIconx_2_1.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
            ResultIconx_2_2.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
            ResultIconx_2_3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
            ResultIconx_2_4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        }

        /// <summary>
        /// 在转盘Icon的范围内取随机数
        /// </summary>
        /// <returns>The ran number.</returns>
        public int GetRanNum()
        {
            // Range(min, max) on ints excludes max, so this returns 1..Length-2, which is 1..12
            // for 14 entries. Because the callers raise 1 to 2 and read slot RanNum - 1, the stop
            // slot ranges over 1..Length-3.
            int TarTurnIconArrayLength = TarTurnIconArray.Length - 1;
            int RanNum = UnityEngine.Random.Range(1, TarTurnIconArrayLength);

            return RanNum;
        }

        /// <summary>
        /// 收回各种Bright效果函数
        /// </summary>
        void CloseBrightBG()
        {
            // Hides the first six highlights through their Transform fields and the seventh
            // through the separate Bright_7 object. DisplayBrightBG turns these same seven back
            // on.
            IMG_Bright_1.gameObject.SetActive(false);
            IMG_Bright_2.gameObject.SetActive(false);
            IMG_Bright_3.gameObject.SetActive(false);
            IMG_Bright_4.gameObject.SetActive(false);
            IMG_Bright_5.gameObject.SetActive(false);
            IMG_Bright_6.gameObject.SetActive(false);
            Bright_7.SetActive(false);

        }

        /// <summary>
        /// 显示各种Bright效果函数
        /// </summary>
        void DisplayBrightBG()
        {
            IMG_Bright_1.gameObject.SetActive(true);
            IMG_Bright_2.gameObject.SetActive(true);
            IMG_Bright_3.gameObject.SetActive(true);
            IMG_Bright_4.gameObject.SetActive(true);
            IMG_Bright_5.gameObject.SetActive(true);
            IMG_Bright_6.gameObject.SetActive(true);
            Bright_7.SetActive(true);
        }

        /// <summary>
        /// 实例化雷电特效 的方法
        /// </summary>
        /// <param name="self">Self.</param>
        /// <param name="target">Target.</param>
        /// <param name="BombPrefab">Bomb prefab.</param>
        private void InstanciateElectricEffect(Transform self, Transform target, GameObject BombPrefab)
        {
            Vector3 fromPos = self.position;     // 起点坐标
            Vector3 toPos = target.position;      // 实例化target坐标

            // Identical ends would give LookRotation a zero direction and the bolt zero length, so
            // the start falls back to this component's own position.
            if (fromPos == toPos)
            {
                fromPos = this.transform.position;
            }

            // Midpoint of the two ends, moved 2 units along -z. From (0,0) to (3,4), the centre is
            // (1.5, 2, -2).
            Vector3 centerPos = (fromPos + toPos) * 0.5f + new Vector3(0, 0, -2f); // 设置特效坐标

            GameObject GoElect = Instantiate(BombPrefab, centerPos, Quaternion.identity); // 实例化雷电预制体
            // The scale follows the distance in x and y only, because Vector2.Distance ignores z.
            // For the 3-4 example the distance is 5, giving a scale of (5.4, 5.2, 5.2).
            GoElect.transform.localScale = new Vector3(Vector2.Distance(fromPos, toPos) + 0.4f, Vector2.Distance(fromPos, toPos) + 0.2f, Vector2.Distance(fromPos, toPos) + 0.2f); // 特效实例化后 再次设置特效的localScale (localScale coordinate的 意思)
            GoElect.transform.rotation = Quaternion.LookRotation(fromPos - toPos); // 设置特效的方向
            // The x Euler angle of a look rotation depends only on how steeply the line rises or
            // falls, not on whether it runs left or right. The case where the target lies to the
            // left is therefore mirrored with 180 - Z before the angle is used as a z roll.
            float Z = GoElect.transform.localEulerAngles.x; // 设置特效的转动角度
            if (toPos.x < fromPos.x)
            {
                Z = 180 - Z;
            }
            GoElect.transform.localEulerAngles = new Vector3(0, 0, Z); // 设置特效的转动角度
            electricEffectList.Add(GoElect);  // 把特效放入队列中
            // Each bolt schedules a cleanup 4 s later, by method name. A cleanup destroys every
            // bolt listed at that moment, not only this one.
            this.Invoke("ClearToAllLine", 4); // 四秒后 清除雷电特效
        }

        /// <summary>
        /// 清理雷电线
        /// </summary>
        void ClearToAllLine()
        {
            // Entries are cast back from the ArrayList. Each one is a GameObject added by
            // InstanciateElectricEffect.
            for (int i = 0; i < electricEffectList.Count; i++)
            {
                // The list is emptied after this loop, so later cleanups only see newer bolts.
                Destroy((GameObject)electricEffectList[i]);
            }
            electricEffectList.Clear();
        }

        #endregion
    }
}
