/*
 * Holds the player's farming numbers in one shared object: a devour counter and, for each of ten
 * crops, a consume and produce amount, a year count, a year title string, a speed and an index.
 * All of these live in members inherited from PlayerFarmingData and are filled by the single long
 * constructor call passed on to the base. The first instance built is stored in a static field and
 * handed out by GetInstance, so callers must construct it before asking for it or they get null
 * and a logged error. Every Increase or Add method adds the absolute value of its argument, so
 * amounts only grow through them. Consume can also shrink, but only while it stays at or above a
 * fixed floor for that crop; year and index can be reset to zero, and the title string is replaced
 * outright.
 */
using Model;
using UnityEngine;

namespace Model
{
    /// <summary>
    /// 继承PlayerFarmingData的代理类
    /// </summary>
    public class PlayerFamingDataProxy : PlayerFarmingData
    {
        /// <summary>
        /// 构造函数单例模式
        /// </summary>
        public PlayerFamingDataProxy(int DevourNum, float LucidumConsume, float LucidumProduce, int LucidumYear, string LucidumTitleYear, float LucidumSpeed, int LucidumIndex, float GinsengConsume, float GinsengProduce, int GinsengYear, string GinsengTitleYear, float GinsengSpeed, int GinsengIndex, float LitchiConsume, float LitchiProduce, int LitchiYear, string LitchiTitleYear, float LitchiSpeed, int LitchiIndex, float PumpkinConsume, float PumpkinProduce, int PumpkinYear, string PumpkinTitleYear, float PumpkinSpeed, int PumpkinIndex, float DurianConsume, float DurianProduce, int DurianYear, string DurianTitleYear, float DurianSpeed, int DurianIndex, float PitayaConsume, float PitayaProduce, int PitayaYear, string PitayaTitleYear, float PitayaSpeed, int PitayaIndex, float BromelConsume, float BromelProduce, int BromelYear, string BromelTitleYear, float BromelSpeed, int BromelIndex, float MangoConsume, float MangoProduce, int MangoYear, string MangoTitleYear, float MangoSpeed, int MangoIndex, float LongcaoConsume, float LongcaoProduce, int LongcaoYear, string LongcaoTitleYear, float LongcaoSpeed, int LongcaoIndex, float FlowerConsume, float FlowerProduce, int FlowerYear, string FlowerTitleYear, float FlowerSpeed, int FlowerIndex) : base(DevourNum, LucidumConsume, LucidumProduce, LucidumYear, LucidumTitleYear, LucidumSpeed, LucidumIndex, GinsengConsume, GinsengProduce, GinsengYear, GinsengTitleYear, GinsengSpeed, GinsengIndex, LitchiConsume, LitchiProduce, LitchiYear, LitchiTitleYear, LitchiSpeed, LitchiIndex, PumpkinConsume, PumpkinProduce, PumpkinYear, PumpkinTitleYear, PumpkinSpeed, PumpkinIndex, DurianConsume, DurianProduce, DurianYear, DurianTitleYear, DurianSpeed, DurianIndex, PitayaConsume, PitayaProduce, PitayaYear, PitayaTitleYear, PitayaSpeed, PitayaIndex, BromelConsume, BromelProduce, BromelYear, BromelTitleYear, BromelSpeed, BromelIndex, MangoConsume, MangoProduce, MangoYear, MangoTitleYear, MangoSpeed, MangoIndex, LongcaoConsume, LongcaoProduce, LongcaoYear, LongcaoTitleYear, LongcaoSpeed, LongcaoIndex, FlowerConsume, FlowerProduce, FlowerYear, FlowerTitleYear, FlowerSpeed, FlowerIndex)
        {
            // Only the first instance built becomes the shared one; this check keeps a later
            // construction from replacing it, so everything that calls GetInstance keeps seeing
            // the same object.
            if (null == _Instant)
            {
                // By the time this runs, the base constructor has already stored every farming
                // value, so the instance is complete before other code can reach it through
                // GetInstance.
                _Instant = this;
            }
            else
            {
                // A second construction only logs here; the new object still exists and holds the
                // values passed to it, but it is not stored, and GetInstance keeps returning the
                // first one.
                Debug.LogError(GetType() + "/PlayerPackageDataProxy()/ 不允许构造函数的重复实例化！");
            }

        }

        #region Instant Model

        /// <summary>
        /// 单例
        /// </summary>
        private static PlayerFamingDataProxy _Instant;

        /// <summary>
        /// 获取构造类的单例对象
        /// </summary>
        /// <returns>PlayerFamingDataProxy</returns>
        public static PlayerFamingDataProxy GetInstance()
        {
            // Returns whatever the first constructor call stored; this method never creates an
            // instance itself.
            if (null != _Instant)
            {
                return _Instant;
            }

            // Reaching this line means no constructor has run yet, so the caller gets null after
            // the logged error and must check for it, since calling any member on the result would
            // throw a NullReferenceException.
            Debug.LogError("PlayerExtanlDataProxy.cs/ GetInstance()/ 请先调用构造函数！");
            return null;
        }

        #endregion

        # region DevourNum  
        /// <summary>
        /// 显示吞噬数量
        /// </summary>
        /// <returns></returns>
        public int DisplayDevourNum()
        {
            // The counter starts from the DevourNum given to the constructor; AddDevourNum is its
            // only writer in this class.
            return DevourNum;
        }
        /// <summary>
        /// 增加吞噬数量
        /// </summary>
        public void AddDevourNum()
        {
            // Always steps by exactly one, whatever the current value, with no upper limit
            // enforced in this class.
            DevourNum += 1;
        }

        #endregion


        # region LucidumConsume  

        /// <summary>
        /// 原本的消耗
        /// </summary>
        private float OriLucidumConsume = 5.7f;
        /// <summary>
        /// 显示消耗
        /// </summary>
        /// <returns></returns>
        public float DisplayLucidumConsume()
        {
            // DecreaseLucidumConsume reads the current value through this method to test it
            // against the floor of 5.7 held in OriLucidumConsume.
            return LucidumConsume;
        }
        /// <summary>
        /// 增加消耗
        /// </summary>
        /// <param name="LucidumConsume"></param>
        public void IncreaseLucidumConsume(float LucidumConsume)
        {
            // Mathf.Abs makes the sign of the argument irrelevant: a call with -2 and a call with
            // 2 both add 2, so this method can never lower consume. The this. prefix is needed
            // because the parameter has the same name as the inherited member.
            this.LucidumConsume += Mathf.Abs(LucidumConsume);
        }
        /// <summary>
        /// 减消耗
        /// </summary>
        /// <param name="LucidumConsume"></param>
        public void DecreaseLucidumConsume(float LucidumConsume)
        {
            // The reduction is all or nothing: it happens only if the result stays at or above
            // 5.7. From 8.0, a request of 2 gives 6.0 and is applied; a request of 3 would give
            // 5.0, so nothing changes, and there is no partial step down to 5.7.
            if (DisplayLucidumConsume() - Mathf.Abs(LucidumConsume) >= OriLucidumConsume)
            {
                // Subtracts the same absolute amount that the condition tested, so the stored
                // value after this line equals the result that was checked against the floor.
                this.LucidumConsume -= Mathf.Abs(LucidumConsume);
            }
        }

        #endregion


        # region LucidumProduce  
        /// <summary>
        /// 显示产出
        /// </summary>
        /// <returns></returns>
        public float DisplayLucidumProduce()
        {
            // Produce has this reader and IncreaseLucidumProduce as its only writer in this class;
            // nothing here lowers or resets it.
            return LucidumProduce;
        }
        /// <summary>
        /// 增加产出
        /// </summary>
        /// <param name="LucidumProduce"></param>
        public void IncreaseLucidumProduce(float LucidumProduce)
        {
            // A negative argument raises produce just as a positive one does, and passing 0 leaves
            // it unchanged.
            this.LucidumProduce += Mathf.Abs(LucidumProduce);
        }

        #endregion


        # region LucidumYear  

        /// <summary>
        /// 显示年限
        /// </summary>
        /// <returns></returns>
        public int DisplayLucidumYear()
        {
            // The year rises only through IncreaseLucidumYear and goes back to zero only through
            // CleanLucidumYear.
            return LucidumYear;
        }
        /// <summary>
        /// 增加年限
        /// </summary>
        /// <param name="LucidumYear"></param>
        public void IncreaseLucidumYear(int LucidumYear)
        {
            // Uses the int overload of Mathf.Abs, so the year stays an integer; from a year of 3,
            // an argument of -2 gives 5.
            this.LucidumYear += Mathf.Abs(LucidumYear);
        }
        /// <summary>
        /// 清除年限
        /// </summary>
        public void CleanLucidumYear()
        {
            // Sets the year straight to zero whatever it held; the title string set by
            // ModifyLucidumTitleYear is left as it was, so a caller who wants both reset must also
            // change the title.
            LucidumYear = 0;
        }


        #endregion


        # region LucidumTitleYear  
        /// <summary>
        /// 显示年限title
        /// </summary>
        /// <returns></returns>
        public string DisplayLucidumTitleYear()
        {
            // Returns the stored reference as it is, which is null if null was passed to the
            // constructor or to ModifyLucidumTitleYear.
            return LucidumTitleYear;
        }
        /// <summary>
        /// 修改年限title
        /// </summary>
        /// <param name="LucidumTitleYear"></param>
        public void ModifyLucidumTitleYear(string LucidumTitleYear)
        {
            // Replaces the whole title with the argument, with no check on its content or on null,
            // and leaves LucidumYear untouched.
            this.LucidumTitleYear = LucidumTitleYear;
        }


        #endregion


        # region LucidumSpeed  

        /// <summary>
        /// 获取播放速度
        /// </summary>
        /// <returns></returns>
        public float GetLucidumSpeed()
        {
            // Speed has this reader and IncreaseLucidumSpeed as its only writer in this class, so
            // once raised it stays raised for the life of the instance.
            return LucidumSpeed;
        }
        /// <summary>
        /// 增加播放速度
        /// </summary>
        /// <param name="LucidumSpeed"></param>
        public void IncreaseLucidumSpeed(float LucidumSpeed)
        {
            // From a speed of 1.0, a call with -0.5 leaves 1.5, not 0.5, because the absolute
            // value is added.
            this.LucidumSpeed += Mathf.Abs(LucidumSpeed);
        }


        #endregion


        # region LucidumIndex  

        /// <summary>
        /// 增加index
        /// </summary>
        /// <param name="LucidumIndex"></param>
        public void AddLucidumIndex(int LucidumIndex)
        {
            // The index grows by the absolute argument; from 4, a call with -1 gives 5. Here the
            // add method comes before its reader, which has no effect on behaviour.
            this.LucidumIndex += Mathf.Abs(LucidumIndex);
        }
        /// <summary>
        /// 显示Index
        /// </summary>
        /// <returns></returns>
        public int DisplayLucidumIndex()
        {
            // Only AddLucidumIndex and CleanLucidumIndex write this value in this class.
            return LucidumIndex;
        }
        /// <summary>
        /// 清除Index
        /// </summary>
        public void CleanLucidumIndex()
        {
            // Resets only the index; LucidumYear and its title keep their values, so
            // CleanLucidumYear must also be called when both should start over.
            LucidumIndex = 0;
        }


        #endregion


        # region GinsengConsume  
        /// <summary>
        /// 原本的消耗
        /// </summary>
        private float OriGinsengConsume = 60f;
        /// <summary>
        /// 显示消耗
        /// </summary>
        /// <returns></returns>
        public float DisplayGinsengConsume()
        {
            // DecreaseGinsengConsume reads the current value through this method before it decides
            // whether to subtract.
            return GinsengConsume;
        }
        /// <summary>
        /// 增加消耗
        /// </summary>
        /// <param name="GinsengConsume"></param>
        public void IncreaseGinsengConsume(float GinsengConsume)
        {
            // A caller cannot use this method to undo an earlier increase, since any argument
            // adds; DecreaseGinsengConsume is the only way down.
            this.GinsengConsume += Mathf.Abs(GinsengConsume);
        }
        /// <summary>
        /// 减消耗
        /// </summary>
        /// <param name="GinsengConsume"></param>
        public void DecreaseGinsengConsume(float GinsengConsume)
        {
            // The floor here is 60. From 75, a request of 15 lands exactly on 60 and is allowed
            // because the test uses >=; a request of 16 would give 59 and is ignored without any
            // log or return value.
            if (DisplayGinsengConsume() - Mathf.Abs(GinsengConsume) >= OriGinsengConsume)
            {
                // The method returns void, so a caller cannot tell whether this line ran;
                // comparing DisplayGinsengConsume before and after the call is the only way to
                // know.
                this.GinsengConsume -= Mathf.Abs(GinsengConsume);
            }
        }


        #endregion


        # region GinsengProduce  
        /// <summary>
        /// 显示产出
        /// </summary>
        /// <returns></returns>
        public float DisplayGinsengProduce()
        {
            // Returns the produce given to the constructor plus every amount added since.
            return GinsengProduce;
        }
        /// <summary>
        /// 增加产出
        /// </summary>
        /// <param name="GinsengProduce"></param>
        public void IncreaseGinsengProduce(float GinsengProduce)
        {
            // A call with -10 adds 10, exactly as a call with 10 does.
            this.GinsengProduce += Mathf.Abs(GinsengProduce);
        }


        #endregion


        # region GinsengYear  
        /// <summary>
        /// 显示年限
        /// </summary>
        /// <returns></returns>
        public int DisplayGinsengYear()
        {
            // Holds the constructor's GinsengYear plus all later increases, until CleanGinsengYear
            // sets it to zero.
            return GinsengYear;
        }
        /// <summary>
        /// 增加年限
        /// </summary>
        /// <param name="GinsengYear"></param>
        public void IncreaseGinsengYear(int GinsengYear)
        {
            // Adding zero is accepted and leaves the year as it was; nothing checks that the
            // argument is positive.
            this.GinsengYear += Mathf.Abs(GinsengYear);
        }
        /// <summary>
        /// 清除年限
        /// </summary>
        public void CleanGinsengYear()
        {
            // Resetting the year does not touch GinsengIndex or GinsengTitleYear.
            GinsengYear = 0;
        }

        #endregion


        # region GinsengTitleYear  
        /// <summary>
        /// 显示年限title
        /// </summary>
        /// <returns></returns>
        public string DisplayGinsengTitleYear()
        {
            // No default is put in place of a missing title; the caller receives whatever string
            // was stored last.
            return GinsengTitleYear;
        }
        /// <summary>
        /// 修改年限title
        /// </summary>
        /// <param name="GinsengTitleYear"></param>
        public void ModifyGinsengTitleYear(string GinsengTitleYear)
        {
            // The parameter has the same name as the inherited member, so this. is what makes the
            // assignment reach the stored title; without it, only the local parameter would
            // change.
            this.GinsengTitleYear = GinsengTitleYear;
        }


        #endregion


        # region GinsengSpeed  
        /// <summary>
        /// 获取播放速度
        /// </summary>
        /// <returns></returns>
        public float GetGinsengSpeed()
        {
            // No reset exists for speed in this class, unlike year and index, so this value never
            // falls below what the constructor supplied.
            return GinsengSpeed;
        }
        /// <summary>
        /// 增加播放速度
        /// </summary>
        /// <param name="GinsengSpeed"></param>
        public void IncreaseGinsengSpeed(float GinsengSpeed)
        {
            // From 2.0, a call with 0.25 or with -0.25 gives 2.25.
            this.GinsengSpeed += Mathf.Abs(GinsengSpeed);
        }


        #endregion


        # region GinsengIndex  
        /// <summary>
        /// 增加index
        /// </summary>
        /// <param name="GinsengIndex"></param>
        public void AddGinsengIndex(int GinsengIndex)
        {
            // From 0, a call with 3 followed by a call with -3 gives 6, not 0, since both amounts
            // are made positive before adding.
            this.GinsengIndex += Mathf.Abs(GinsengIndex);
        }
        /// <summary>
        /// 显示Index
        /// </summary>
        /// <returns></returns>
        public int DisplayGinsengIndex()
        {
            // Returns the index as counted since the constructor or since the last
            // CleanGinsengIndex.
            return GinsengIndex;
        }
        /// <summary>
        /// 清除Index
        /// </summary>
        public void CleanGinsengIndex()
        {
            // Setting zero directly is the only way this class lowers the index.
            GinsengIndex = 0;
        }

        #endregion


        # region LitchiConsume  
        /// <summary>
        /// 原本的消耗
        /// </summary>
        private float OriLitchiConsume = 700f;
        /// <summary>
        /// 显示消耗
        /// </summary>
        /// <returns></returns>
        public float DisplayLitchiConsume()
        {
            // DecreaseLitchiConsume compares the value read here, minus the request, against a
            // floor of 700.
            return LitchiConsume;
        }
        /// <summary>
        /// 增加消耗
        /// </summary>
        /// <param name="LitchiConsume"></param>
        public void IncreaseLitchiConsume(float LitchiConsume)
        {
            // Repeated calls accumulate: three calls with 100 each raise consume by 300.
            this.LitchiConsume += Mathf.Abs(LitchiConsume);
        }
        /// <summary>
        /// 减消耗
        /// </summary>
        /// <param name="LitchiConsume"></param>
        public void DecreaseLitchiConsume(float LitchiConsume)
        {
            // With the floor at 700, a value of 900 allows a request of 200, since 900 - 200 =
            // 700, but refuses a request of 201; a refused request leaves the value exactly as it
            // was.
            if (DisplayLitchiConsume() - Mathf.Abs(LitchiConsume) >= OriLitchiConsume)
            {
                // The amount taken off is the absolute value, so a call with -50 lowers consume by
                // 50, the same as a call with 50.
                this.LitchiConsume -= Mathf.Abs(LitchiConsume);
            }
        }


        #endregion


        # region LitchiProduce  
        /// <summary>
        /// 显示产出
        /// </summary>
        /// <returns></returns>
        public float DisplayLitchiProduce()
        {
            // Produce is read here with no conversion or rounding.
            return LitchiProduce;
        }
        /// <summary>
        /// 增加产出
        /// </summary>
        /// <param name="LitchiProduce"></param>
        public void IncreaseLitchiProduce(float LitchiProduce)
        {
            // The argument's sign is dropped before adding, so produce can only increase through
            // this method.
            this.LitchiProduce += Mathf.Abs(LitchiProduce);
        }


        #endregion


        # region LitchiYear  
        /// <summary>
        /// 显示年限
        /// </summary>
        /// <returns></returns>
        public int DisplayLitchiYear()
        {
            // The year starts from the constructor's LitchiYear and changes only through the two
            // methods below.
            return LitchiYear;
        }
        /// <summary>
        /// 增加年限
        /// </summary>
        /// <param name="LitchiYear"></param>
        public void IncreaseLitchiYear(int LitchiYear)
        {
            // From a year of 10, a call with 4 or with -4 gives 14.
            this.LitchiYear += Mathf.Abs(LitchiYear);
        }
        /// <summary>
        /// 清除年限
        /// </summary>
        public void CleanLitchiYear()
        {
            // Zero is written regardless of the current value; calling this on a year that is
            // already zero changes nothing.
            LitchiYear = 0;
        }

        #endregion


        # region LitchiTitleYear  
        /// <summary>
        /// 显示年限title
        /// </summary>
        /// <returns></returns>
        public string DisplayLitchiTitleYear()
        {
            // The returned string is exactly what was last stored, including null.
            return LitchiTitleYear;
        }
        /// <summary>
        /// 修改年限title
        /// </summary>
        /// <param name="LitchiTitleYear"></param>
        public void ModifyLitchiTitleYear(string LitchiTitleYear)
        {
            // Any string replaces the old title at once; the year count is not consulted or
            // changed.
            this.LitchiTitleYear = LitchiTitleYear;
        }

        #endregion


        # region LitchiSpeed  
        /// <summary>
        /// 获取播放速度
        /// </summary>
        /// <returns></returns>
        public float GetLitchiSpeed()
        {
            // Reads the current speed, which in this class only ever grows from its constructor
            // value.
            return LitchiSpeed;
        }
        /// <summary>
        /// 增加播放速度
        /// </summary>
        /// <param name="LitchiSpeed"></param>
        public void IncreaseLitchiSpeed(float LitchiSpeed)
        {
            // Passing 0 leaves the speed unchanged; any other value raises it by its size.
            this.LitchiSpeed += Mathf.Abs(LitchiSpeed);
        }

        #endregion


        # region LitchiIndex  
        /// <summary>
        /// 增加index
        /// </summary>
        /// <param name="LitchiIndex"></param>
        public void AddLitchiIndex(int LitchiIndex)
        {
            // From 2, a call with 5 gives 7, and a further call with -5 gives 12.
            this.LitchiIndex += Mathf.Abs(LitchiIndex);
        }
        /// <summary>
        /// 显示Index
        /// </summary>
        /// <returns></returns>
        public int DisplayLitchiIndex()
        {
            // Reads the index without changing it.
            return LitchiIndex;
        }
        /// <summary>
        /// 清除Index
        /// </summary>
        public void CleanLitchiIndex()
        {
            // Clears only the index; LitchiYear is reset separately by CleanLitchiYear.
            LitchiIndex = 0;
        }

        #endregion


        # region PumpkinConsume  
        /// <summary>
        /// 原本的消耗
        /// </summary>
        private float OriPumpkinConsume = 8600f;
        /// <summary>
        /// 显示消耗
        /// </summary>
        /// <returns></returns>
        public float DisplayPumpkinConsume()
        {
            // DecreasePumpkinConsume tests the value returned here against a floor of 8600.
            return PumpkinConsume;
        }
        /// <summary>
        /// 增加消耗
        /// </summary>
        /// <param name="PumpkinConsume"></param>
        public void IncreasePumpkinConsume(float PumpkinConsume)
        {
            // There is no upper limit here; consume grows by the absolute argument on every call.
            this.PumpkinConsume += Mathf.Abs(PumpkinConsume);
        }
        /// <summary>
        /// 减消耗
        /// </summary>
        /// <param name="PumpkinConsume"></param>
        public void DecreasePumpkinConsume(float PumpkinConsume)
        {
            // From 9000, a request of 400 lands on 8600 and is applied; a request of 500 would
            // land on 8500 and is dropped in full rather than trimmed to 400.
            if (DisplayPumpkinConsume() - Mathf.Abs(PumpkinConsume) >= OriPumpkinConsume)
            {
                // Runs only after the test passed, so the value written here is never below 8600.
                this.PumpkinConsume -= Mathf.Abs(PumpkinConsume);
            }
        }


        #endregion


        # region PumpkinProduce

        /// <summary>
        /// 显示产出
        /// </summary>
        /// <returns></returns>
        public float DisplayPumpkinProduce()
        {
            // Returns the produce value exactly as stored.
            return PumpkinProduce;
        }
        /// <summary>
        /// 增加产出
        /// </summary>
        /// <param name="PumpkinProduce"></param>
        public void IncreasePumpkinProduce(float PumpkinProduce)
        {
            // Only the size of the argument matters; negative amounts are added as positive ones.
            this.PumpkinProduce += Mathf.Abs(PumpkinProduce);
        }


        #endregion


        # region PumpkinYear  
        /// <summary>
        /// 显示年限
        /// </summary>
        /// <returns></returns>
        public int DisplayPumpkinYear()
        {
            // The year read here resets only through CleanPumpkinYear.
            return PumpkinYear;
        }
        /// <summary>
        /// 增加年限
        /// </summary>
        /// <param name="PumpkinYear"></param>
        public void IncreasePumpkinYear(int PumpkinYear)
        {
            // From 0, calls with 1, -1 and 1 leave a year of 3.
            this.PumpkinYear += Mathf.Abs(PumpkinYear);
        }
        /// <summary>
        /// 清除年限
        /// </summary>
        public void CleanPumpkinYear()
        {
            // Zero is written directly; the title and index for this crop keep their values.
            PumpkinYear = 0;
        }


        #endregion


        # region PumpkinTitleYear  
        /// <summary>
        /// 显示年限title
        /// </summary>
        /// <returns></returns>
        public string DisplayPumpkinTitleYear()
        {
            // Returns the last string stored, with no formatting applied.
            return PumpkinTitleYear;
        }
        /// <summary>
        /// 修改年限title
        /// </summary>
        /// <param name="PumpkinTitleYear"></param>
        public void ModifyPumpkinTitleYear(string PumpkinTitleYear)
        {
            // this. is needed because the parameter hides the inherited member of the same name.
            this.PumpkinTitleYear = PumpkinTitleYear;
        }


        #endregion


        # region PumpkinSpeed  
        /// <summary>
        /// 获取播放速度
        /// </summary>
        /// <returns></returns>
        public float GetPumpkinSpeed()
        {
            // Speed here never goes down, since the only writer below adds a non-negative amount.
            return PumpkinSpeed;
        }
        /// <summary>
        /// 增加播放速度
        /// </summary>
        /// <param name="PumpkinSpeed"></param>
        public void IncreasePumpkinSpeed(float PumpkinSpeed)
        {
            // From 1.5, a call with -1.5 gives 3.0.
            this.PumpkinSpeed += Mathf.Abs(PumpkinSpeed);
        }


        #endregion


        # region PumpkinIndex  
        /// <summary>
        /// 增加index
        /// </summary>
        /// <param name="PumpkinIndex"></param>
        public void AddPumpkinIndex(int PumpkinIndex)
        {
            // The added amount is always non-negative, so the index can only fall by a call to
            // CleanPumpkinIndex.
            this.PumpkinIndex += Mathf.Abs(PumpkinIndex);
        }
        /// <summary>
        /// 显示Index
        /// </summary>
        /// <returns></returns>
        public int DisplayPumpkinIndex()
        {
            return PumpkinIndex;
        }
        /// <summary>
        /// 清除Index
        /// </summary>
        public void CleanPumpkinIndex()
        {
            // Sets the index back to zero and leaves PumpkinYear alone.
            PumpkinIndex = 0;
        }


        #endregion


        # region DurianConsume  
        /// <summary>
        /// 原本的消耗
        /// </summary>
        private float OriDurianConsume = 100000f;
        /// <summary>
        /// 显示消耗
        /// </summary>
        /// <returns></returns>
        public float DisplayDurianConsume()
        {
            // DecreaseDurianConsume compares this value, minus the request, with a floor of
            // 100000.
            return DurianConsume;
        }
        /// <summary>
        /// 增加消耗
        /// </summary>
        /// <param name="DurianConsume"></param>
        public void IncreaseDurianConsume(float DurianConsume)
        {
            // Each call adds its absolute argument; a call with -25000 adds 25000.
            this.DurianConsume += Mathf.Abs(DurianConsume);
        }
        /// <summary>
        /// 减消耗
        /// </summary>
        /// <param name="DurianConsume"></param>
        public void DecreaseDurianConsume(float DurianConsume)
        {
            // When consume equals the floor of 100000, any nonzero request fails this test; a
            // request of 0 passes and subtracts nothing.
            if (DisplayDurianConsume() - Mathf.Abs(DurianConsume) >= OriDurianConsume)
            {
                // The subtraction repeats the Mathf.Abs used in the test, so the amount removed
                // matches the amount checked.
                this.DurianConsume -= Mathf.Abs(DurianConsume);
            }
        }


        #endregion


        # region DurianProduce  
        /// <summary>
        /// 显示产出
        /// </summary>
        /// <returns></returns>
        public float DisplayDurianProduce()
        {
            // Returns produce with no rounding or conversion.
            return DurianProduce;
        }
        /// <summary>
        /// 增加产出
        /// </summary>
        /// <param name="DurianProduce"></param>
        public void IncreaseDurianProduce(float DurianProduce)
        {
            // Produce grows by the size of the argument, never shrinks.
            this.DurianProduce += Mathf.Abs(DurianProduce);
        }


        #endregion


        # region DurianYear  
        /// <summary>
        /// 显示年限
        /// </summary>
        /// <returns></returns>
        public int DisplayDurianYear()
        {
            // The year count returned here is reset only by CleanDurianYear.
            return DurianYear;
        }
        /// <summary>
        /// 增加年限
        /// </summary>
        /// <param name="DurianYear"></param>
        public void IncreaseDurianYear(int DurianYear)
        {
            // From 5, a call with -7 gives 12, because the absolute value is added.
            this.DurianYear += Mathf.Abs(DurianYear);
        }
        /// <summary>
        /// 清除年限
        /// </summary>
        public void CleanDurianYear()
        {
            // Clears the year and leaves DurianTitleYear as it was.
            DurianYear = 0;
        }

        #endregion


        # region DurianTitleYear  
        /// <summary>
        /// 显示年限title
        /// </summary>
        /// <returns></returns>
        public string DisplayDurianTitleYear()
        {
            // Returns the stored title, which can be null if null was last passed in.
            return DurianTitleYear;
        }
        /// <summary>
        /// 修改年限title
        /// </summary>
        /// <param name="DurianTitleYear"></param>
        public void ModifyDurianTitleYear(string DurianTitleYear)
        {
            // Overwrites the title outright; no link to DurianYear is kept or checked.
            this.DurianTitleYear = DurianTitleYear;
        }

        #endregion


        # region DurianSpeed  
        /// <summary>
        /// 获取播放速度
        /// </summary>
        /// <returns></returns>
        public float GetDurianSpeed()
        {
            // Speed has no reset or decrease in this class.
            return DurianSpeed;
        }
        /// <summary>
        /// 增加播放速度
        /// </summary>
        /// <param name="DurianSpeed"></param>
        public void IncreaseDurianSpeed(float DurianSpeed)
        {
            // Adds the size of the argument; a call with -0.1 raises speed by 0.1.
            this.DurianSpeed += Mathf.Abs(DurianSpeed);
        }


        #endregion


        # region DurianIndex  
        /// <summary>
        /// 增加index
        /// </summary>
        /// <param name="DurianIndex"></param>
        public void AddDurianIndex(int DurianIndex)
        {
            // From 0, a call with 2 gives 2 and a call with -2 then gives 4.
            this.DurianIndex += Mathf.Abs(DurianIndex);
        }
        /// <summary>
        /// 显示Index
        /// </summary>
        /// <returns></returns>
        public int DisplayDurianIndex()
        {
            // Reads the current index without changing it.
            return DurianIndex;
        }
        /// <summary>
        /// 清除Index
        /// </summary>
        public void CleanDurianIndex()
        {
            // Returns the index to zero, the only downward change this class makes to it.
            DurianIndex = 0;
        }


        #endregion


        # region PitayaConsume  
        /// <summary>
        /// 原本的消耗
        /// </summary>
        private float OriPitayaConsume = 1250000f;
        /// <summary>
        /// 显示消耗
        /// </summary>
        /// <returns></returns>
        public float DisplayPitayaConsume()
        {
            // DecreasePitayaConsume reads this value and tests it against a floor of 1250000.
            return PitayaConsume;
        }
        /// <summary>
        /// 增加消耗
        /// </summary>
        /// <param name="PitayaConsume"></param>
        public void IncreasePitayaConsume(float PitayaConsume)
        {
            // Raising consume is unconditional; nothing caps it from above.
            this.PitayaConsume += Mathf.Abs(PitayaConsume);
        }
        /// <summary>
        /// 减消耗
        /// </summary>
        /// <param name="PitayaConsume"></param>
        public void DecreasePitayaConsume(float PitayaConsume)
        {
            // If the constructor passed in a consume below 1250000, every nonzero request is
            // refused, and the value can only rise through IncreasePitayaConsume until it clears
            // the floor.
            if (DisplayPitayaConsume() - Mathf.Abs(PitayaConsume) >= OriPitayaConsume)
            {
                // Reached only when the result stays at or above 1250000.
                this.PitayaConsume -= Mathf.Abs(PitayaConsume);
            }
        }


        #endregion


        # region PitayaProduce  
        /// <summary>
        /// 显示产出
        /// </summary>
        /// <returns></returns>
        public float DisplayPitayaProduce()
        {
            // Returns produce unchanged from the last increase.
            return PitayaProduce;
        }
        /// <summary>
        /// 增加产出
        /// </summary>
        /// <param name="PitayaProduce"></param>
        public void IncreasePitayaProduce(float PitayaProduce)
        {
            // Negative input still raises produce by its size.
            this.PitayaProduce += Mathf.Abs(PitayaProduce);
        }


        #endregion


        # region PitayaYear  
        /// <summary>
        /// 显示年限
        /// </summary>
        /// <returns></returns>
        public int DisplayPitayaYear()
        {
            // The year count read here is reset only through CleanPitayaYear.
            return PitayaYear;
        }
        /// <summary>
        /// 增加年限
        /// </summary>
        /// <param name="PitayaYear"></param>
        public void IncreasePitayaYear(int PitayaYear)
        {
            // The int overload of Mathf.Abs keeps the year whole; from 8, a call with -3 gives 11.
            this.PitayaYear += Mathf.Abs(PitayaYear);
        }
        /// <summary>
        /// 清除年限
        /// </summary>
        public void CleanPitayaYear()
        {
            // Zero is written no matter what the year held before.
            PitayaYear = 0;
        }

        #endregion


        # region PitayaTitleYear  
        /// <summary>
        /// 显示年限title
        /// </summary>
        /// <returns></returns>
        public string DisplayPitayaTitleYear()
        {
            // Returns exactly what ModifyPitayaTitleYear or the constructor stored last.
            return PitayaTitleYear;
        }
        /// <summary>
        /// 修改年限title
        /// </summary>
        /// <param name="PitayaTitleYear"></param>
        public void ModifyPitayaTitleYear(string PitayaTitleYear)
        {
            // No check is made on the string; empty and null titles are stored as given.
            this.PitayaTitleYear = PitayaTitleYear;
        }

        #endregion


        # region PitayaSpeed  
        /// <summary>
        /// 获取播放速度
        /// </summary>
        /// <returns></returns>
        public float GetPitayaSpeed()
        {
            // Reads speed, which only rises in this class.
            return PitayaSpeed;
        }
        /// <summary>
        /// 增加播放速度
        /// </summary>
        /// <param name="PitayaSpeed"></param>
        public void IncreasePitayaSpeed(float PitayaSpeed)
        {
            // From 0.5, a call with 0.5 gives 1.0, and a call with -0.5 gives the same result.
            this.PitayaSpeed += Mathf.Abs(PitayaSpeed);
        }

        #endregion


        # region PitayaIndex  
        /// <summary>
        /// 增加index
        /// </summary>
        /// <param name="PitayaIndex"></param>
        public void AddPitayaIndex(int PitayaIndex)
        {
            // Only the size of the argument is added to the index.
            this.PitayaIndex += Mathf.Abs(PitayaIndex);
        }
        /// <summary>
        /// 显示Index
        /// </summary>
        /// <returns></returns>
        public int DisplayPitayaIndex()
        {
            // Returns the index counted since the constructor or the last clear.
            return PitayaIndex;
        }
        /// <summary>
        /// 清除Index
        /// </summary>
        public void CleanPitayaIndex()
        {
            // Clears the index and leaves the year and title untouched.
            PitayaIndex = 0;
        }


        #endregion


        # region BromelConsume  
        /// <summary>
        /// 原本的消耗
        /// </summary>
        private float OriBromelConsume = 15000000f;
        /// <summary>
        /// 显示消耗
        /// </summary>
        /// <returns></returns>
        public float DisplayBromelConsume()
        {
            // DecreaseBromelConsume tests this value against a floor of 15000000.
            return BromelConsume;
        }
        /// <summary>
        /// 增加消耗
        /// </summary>
        /// <param name="BromelConsume"></param>
        public void IncreaseBromelConsume(float BromelConsume)
        {
            // Consume rises by the absolute argument with no upper bound.
            this.BromelConsume += Mathf.Abs(BromelConsume);
        }
        /// <summary>
        /// 减消耗
        /// </summary>
        /// <param name="BromelConsume"></param>
        public void DecreaseBromelConsume(float BromelConsume)
        {
            // From 16000000, a request of 1000000 gives exactly 15000000 and is applied, since a
            // float holds whole numbers of this size exactly; a request of 1000001 is refused.
            if (DisplayBromelConsume() - Mathf.Abs(BromelConsume) >= OriBromelConsume)
            {
                // Runs only when the subtraction keeps consume at or above 15000000.
                this.BromelConsume -= Mathf.Abs(BromelConsume);
            }
        }


        #endregion


        # region BromelProduce  
        /// <summary>
        /// 显示产出
        /// </summary>
        /// <returns></returns>
        public float DisplayBromelProduce()
        {
            // Returns produce exactly as stored.
            return BromelProduce;
        }
        /// <summary>
        /// 增加产出
        /// </summary>
        /// <param name="BromelProduce"></param>
        public void IncreaseBromelProduce(float BromelProduce)
        {
            // Produce can only increase through this method.
            this.BromelProduce += Mathf.Abs(BromelProduce);
        }


        #endregion


        # region BromelYear  
        /// <summary>
        /// 显示年限
        /// </summary>
        /// <returns></returns>
        public int DisplayBromelYear()
        {
            // The year returned here changes only through the increase and clean methods below.
            return BromelYear;
        }
        /// <summary>
        /// 增加年限
        /// </summary>
        /// <param name="BromelYear"></param>
        public void IncreaseBromelYear(int BromelYear)
        {
            // From 1, a call with -1 gives 2.
            this.BromelYear += Mathf.Abs(BromelYear);
        }
        /// <summary>
        /// 清除年限
        /// </summary>
        public void CleanBromelYear()
        {
            // The year returns to zero; BromelTitleYear keeps its last string.
            BromelYear = 0;
        }


        #endregion


        # region BromelTitleYear  
        /// <summary>
        /// 显示年限title
        /// </summary>
        /// <returns></returns>
        public string DisplayBromelTitleYear()
        {
            // Returns the last stored title, null included.
            return BromelTitleYear;
        }
        /// <summary>
        /// 修改年限title
        /// </summary>
        /// <param name="BromelTitleYear"></param>
        public void ModifyBromelTitleYear(string BromelTitleYear)
        {
            // The old title is replaced in full, with no check on the new one.
            this.BromelTitleYear = BromelTitleYear;
        }


        #endregion


        # region BromelSpeed  

        /// <summary>
        /// 获取播放速度
        /// </summary>
        /// <returns></returns>
        public float GetBromelSpeed()
        {
            // Speed read here has no downward path in this class.
            return BromelSpeed;
        }
        /// <summary>
        /// 增加播放速度
        /// </summary>
        /// <param name="BromelSpeed"></param>
        public void IncreaseBromelSpeed(float BromelSpeed)
        {
            // Adds the size of the argument; negative values cannot slow playback speed down.
            this.BromelSpeed += Mathf.Abs(BromelSpeed);
        }


        #endregion


        # region BromelIndex  
        /// <summary>
        /// 增加index
        /// </summary>
        /// <param name="BromelIndex"></param>
        public void AddBromelIndex(int BromelIndex)
        {
            // From 3, a call with -3 gives 6, since the sign is dropped before adding.
            this.BromelIndex += Mathf.Abs(BromelIndex);
        }
        /// <summary>
        /// 显示Index
        /// </summary>
        /// <returns></returns>
        public int DisplayBromelIndex()
        {
            // Reads the index without changing it.
            return BromelIndex;
        }
        /// <summary>
        /// 清除Index
        /// </summary>
        public void CleanBromelIndex()
        {
            // Sets the index to zero; this is the only way it decreases here.
            BromelIndex = 0;
        }

        #endregion


        # region MangoConsume  
        /// <summary>
        /// 原本的消耗
        /// </summary>
        private float OriMangoConsume = 180000000f;
        /// <summary>
        /// 显示消耗
        /// </summary>
        /// <returns></returns>
        public float DisplayMangoConsume()
        {
            // DecreaseMangoConsume tests this value against a floor of 180000000.
            return MangoConsume;
        }
        /// <summary>
        /// 增加消耗
        /// </summary>
        /// <param name="MangoConsume"></param>
        public void IncreaseMangoConsume(float MangoConsume)
        {
            // Consume grows by the absolute argument on every call.
            this.MangoConsume += Mathf.Abs(MangoConsume);
        }
        /// <summary>
        /// 减消耗
        /// </summary>
        /// <param name="MangoConsume"></param>
        public void DecreaseMangoConsume(float MangoConsume)
        {
            // At this size floats are 16 apart, so a request of 5 can pass the test yet round
            // away, leaving the stored value where it was; requests should be large relative to
            // that step.
            if (DisplayMangoConsume() - Mathf.Abs(MangoConsume) >= OriMangoConsume)
            {
                // Subtracts only after the test confirms the result stays at or above 180000000.
                this.MangoConsume -= Mathf.Abs(MangoConsume);
            }
        }


        #endregion


        # region MangoProduce  
        /// <summary>
        /// 显示产出
        /// </summary>
        /// <returns></returns>
        public float DisplayMangoProduce()
        {
            // Returns produce unchanged.
            return MangoProduce;
        }
        /// <summary>
        /// 增加产出
        /// </summary>
        /// <param name="MangoProduce"></param>
        public void IncreaseMangoProduce(float MangoProduce)
        {
            // A negative argument raises produce by its size.
            this.MangoProduce += Mathf.Abs(MangoProduce);
        }

        #endregion


        # region MangoYear  
        /// <summary>
        /// 显示年限
        /// </summary>
        /// <returns></returns>
        public int DisplayMangoYear()
        {
            // The year count read here resets only through CleanMangoYear.
            return MangoYear;
        }
        /// <summary>
        /// 增加年限
        /// </summary>
        /// <param name="MangoYear"></param>
        public void IncreaseMangoYear(int MangoYear)
        {
            // From 2, a call with 6 gives 8.
            this.MangoYear += Mathf.Abs(MangoYear);
        }
        /// <summary>
        /// 清除年限
        /// </summary>
        public void CleanMangoYear()
        {
            // Clears the year only; the title keeps its string.
            MangoYear = 0;
        }
        #endregion


        # region MangoTitleYear  
        /// <summary>
        /// 显示年限title
        /// </summary>
        /// <returns></returns>
        public string DisplayMangoTitleYear()
        {
            // Returns the last stored title.
            return MangoTitleYear;
        }
        /// <summary>
        /// 修改年限title
        /// </summary>
        /// <param name="MangoTitleYear"></param>
        public void ModifyMangoTitleYear(string MangoTitleYear)
        {
            // Stores the argument as given, without changing MangoYear.
            this.MangoTitleYear = MangoTitleYear;
        }
        #endregion


        # region MangoSpeed  

        /// <summary>
        /// 获取播放速度
        /// </summary>
        /// <returns></returns>
        public float GetMangoSpeed()
        {
            // Speed only grows in this class.
            return MangoSpeed;
        }
        /// <summary>
        /// 增加播放速度
        /// </summary>
        /// <param name="MangoSpeed"></param>
        public void IncreaseMangoSpeed(float MangoSpeed)
        {
            // From 1.0, a call with -2.0 gives 3.0.
            this.MangoSpeed += Mathf.Abs(MangoSpeed);
        }


        #endregion


        # region MangoIndex  
        /// <summary>
        /// 增加index
        /// </summary>
        /// <param name="MangoIndex"></param>
        public void AddMangoIndex(int MangoIndex)
        {
            // The index grows by the size of the argument.
            this.MangoIndex += Mathf.Abs(MangoIndex);
        }
        /// <summary>
        /// 显示Index
        /// </summary>
        /// <returns></returns>
        public int DisplayMangoIndex()
        {
            // Reads the index without changing it.
            return MangoIndex;
        }
        /// <summary>
        /// 清除Index
        /// </summary>
        public void CleanMangoIndex()
        {
            // Resets the index to zero and leaves MangoYear alone.
            MangoIndex = 0;
        }

        #endregion


        # region LongcaoConsume  
        /// <summary>
        /// 原本的消耗
        /// </summary>
        private float OriLongcaoConsume = 2150000000f;
        /// <summary>
        /// 显示消耗
        /// </summary>
        /// <returns></returns>
        public float DisplayLongcaoConsume()
        {
            // DecreaseLongcaoConsume tests this value against a floor near 2150000000.
            return LongcaoConsume;
        }
        /// <summary>
        /// 增加消耗
        /// </summary>
        /// <param name="LongcaoConsume"></param>
        public void IncreaseLongcaoConsume(float LongcaoConsume)
        {
            // Near values of this size floats are 256 apart, so small increases may round away
            // without changing the stored number.
            this.LongcaoConsume += Mathf.Abs(LongcaoConsume);
        }
        /// <summary>
        /// 减消耗
        /// </summary>
        /// <param name="LongcaoConsume"></param>
        public void DecreaseLongcaoConsume(float LongcaoConsume)
        {
            // With floats 256 apart at this size, the test and the subtraction both work on
            // rounded values, so only requests of that order or larger reliably move consume.
            if (DisplayLongcaoConsume() - Mathf.Abs(LongcaoConsume) >= OriLongcaoConsume)
            {
                // Reached only when the rounded result is at or above the floor.
                this.LongcaoConsume -= Mathf.Abs(LongcaoConsume);
            }
        }

        #endregion


        # region LongcaoProduce  
        /// <summary>
        /// 显示产出
        /// </summary>
        /// <returns></returns>
        public float DisplayLongcaoProduce()
        {
            // Returns produce exactly as stored.
            return LongcaoProduce;
        }
        /// <summary>
        /// 增加产出
        /// </summary>
        /// <param name="LongcaoProduce"></param>
        public void IncreaseLongcaoProduce(float LongcaoProduce)
        {
            // Only the size of the argument is added.
            this.LongcaoProduce += Mathf.Abs(LongcaoProduce);
        }
        #endregion


        # region LongcaoYear  
        /// <summary>
        /// 显示年限
        /// </summary>
        /// <returns></returns>
        public int DisplayLongcaoYear()
        {
            // The year resets only through CleanLongcaoYear.
            return LongcaoYear;
        }
        /// <summary>
        /// 增加年限
        /// </summary>
        /// <param name="LongcaoYear"></param>
        public void IncreaseLongcaoYear(int LongcaoYear)
        {
            // From 4, a call with -4 gives 8.
            this.LongcaoYear += Mathf.Abs(LongcaoYear);
        }
        /// <summary>
        /// 清除年限
        /// </summary>
        public void CleanLongcaoYear()
        {
            // Clears the year and leaves the title as it was.
            LongcaoYear = 0;
        }
        #endregion


        # region LongcaoTitleYear  
        /// <summary>
        /// 显示年限title
        /// </summary>
        /// <returns></returns>
        public string DisplayLongcaoTitleYear()
        {
            // Returns the stored title, null included.
            return LongcaoTitleYear;
        }
        /// <summary>
        /// 修改年限title
        /// </summary>
        /// <param name="LongcaoTitleYear"></param>
        public void ModifyLongcaoTitleYear(string LongcaoTitleYear)
        {
            // Replaces the title without checking the new string.
            this.LongcaoTitleYear = LongcaoTitleYear;
        }
        #endregion


        # region LongcaoSpeed  

        /// <summary>
        /// 获取播放速度
        /// </summary>
        /// <returns></returns>
        public float GetLongcaoSpeed()
        {
            // No method in this class lowers this speed.
            return LongcaoSpeed;
        }
        /// <summary>
        /// 增加播放速度
        /// </summary>
        /// <param name="LongcaoSpeed"></param>
        public void IncreaseLongcaoSpeed(float LongcaoSpeed)
        {
            // Adds the size of the argument to speed.
            this.LongcaoSpeed += Mathf.Abs(LongcaoSpeed);
        }
        #endregion


        # region LongcaoIndex  
        /// <summary>
        /// 增加index
        /// </summary>
        /// <param name="LongcaoIndex"></param>
        public void AddLongcaoIndex(int LongcaoIndex)
        {
            // From 1, a call with 1 gives 2.
            this.LongcaoIndex += Mathf.Abs(LongcaoIndex);
        }
        /// <summary>
        /// 显示Index
        /// </summary>
        /// <returns></returns>
        public int DisplayLongcaoIndex()
        {
            // Reads the index without changing it.
            return LongcaoIndex;
        }
        /// <summary>
        /// 清除Index
        /// </summary>
        public void CleanLongcaoIndex()
        {
            // Sets the index to zero; the year is cleared separately.
            LongcaoIndex = 0;
        }

        #endregion


        # region FlowerConsume  
        /// <summary>
        /// 原本的消耗
        /// </summary>
        private float OriFlowerConsume = 26000000000f;
        /// <summary>
        /// 显示消耗
        /// </summary>
        /// <returns></returns>
        public float DisplayFlowerConsume()
        {
            // DecreaseFlowerConsume tests this value against a floor of 26000000000.
            return FlowerConsume;
        }
        /// <summary>
        /// 增加消耗
        /// </summary>
        /// <param name="FlowerConsume"></param>
        public void IncreaseFlowerConsume(float FlowerConsume)
        {
            // Floats near 2.6e10 are 2048 apart, so an increase of a few units leaves the stored
            // value unchanged.
            this.FlowerConsume += Mathf.Abs(FlowerConsume);
        }
        /// <summary>
        /// 减消耗
        /// </summary>
        /// <param name="FlowerConsume"></param>
        public void DecreaseFlowerConsume(float FlowerConsume)
        {
            // Requests far smaller than the 2048 float step at this size pass the test when
            // consume sits above the floor but may not change the stored value at all.
            if (DisplayFlowerConsume() - Mathf.Abs(FlowerConsume) >= OriFlowerConsume)
            {
                // Runs only when the rounded result stays at or above 26000000000.
                this.FlowerConsume -= Mathf.Abs(FlowerConsume);
            }
        }
        #endregion


        # region FlowerProduce  
        /// <summary>
        /// 显示产出
        /// </summary>
        /// <returns></returns>
        public float DisplayFlowerProduce()
        {
            // Returns produce as stored.
            return FlowerProduce;
        }
        /// <summary>
        /// 增加产出
        /// </summary>
        /// <param name="FlowerProduce"></param>
        public void IncreaseFlowerProduce(float FlowerProduce)
        {
            // A negative argument raises produce by its size.
            this.FlowerProduce += Mathf.Abs(FlowerProduce);
        }
        #endregion


        # region FlowerYear  
        /// <summary>
        /// 显示年限
        /// </summary>
        /// <returns></returns>
        public int DisplayFlowerYear()
        {
            // The year changes only through the increase and clean methods below.
            return FlowerYear;
        }
        /// <summary>
        /// 增加年限
        /// </summary>
        /// <param name="FlowerYear"></param>
        public void IncreaseFlowerYear(int FlowerYear)
        {
            // From 0, a call with -9 gives 9.
            this.FlowerYear += Mathf.Abs(FlowerYear);
        }
        /// <summary>
        /// 清除年限
        /// </summary>
        public void CleanFlowerYear()
        {
            // Clears the year and keeps FlowerTitleYear.
            FlowerYear = 0;
        }

        #endregion


        # region FlowerTitleYear  
        /// <summary>
        /// 显示年限title
        /// </summary>
        /// <returns></returns>
        public string DisplayFlowerTitleYear()
        {
            // Returns the last stored title.
            return FlowerTitleYear;
        }
        /// <summary>
        /// 修改年限title
        /// </summary>
        /// <param name="FlowerTitleYear"></param>
        public void ModifyFlowerTitleYear(string FlowerTitleYear)
        {
            // Overwrites the title with the argument as given.
            this.FlowerTitleYear = FlowerTitleYear;
        }
        #endregion


        # region FlowerSpeed  
        /// <summary>
        /// 获取播放速度
        /// </summary>
        /// <returns></returns>
        public float GetFlowerSpeed()
        {
            // Speed in this class only grows from its constructor value.
            return FlowerSpeed;
        }
        /// <summary>
        /// 增加播放速度
        /// </summary>
        /// <param name="FlowerSpeed"></param>
        public void IncreaseFlowerSpeed(float FlowerSpeed)
        {
            // From 2.0, a call with -1.0 gives 3.0.
            this.FlowerSpeed += Mathf.Abs(FlowerSpeed);
        }
        #endregion


        # region FlowerIndex  
        /// <summary>
        /// 增加index
        /// </summary>
        /// <param name="FlowerIndex"></param>
        public void AddFlowerIndex(int FlowerIndex)
        {
            // The index grows by the size of the argument.
            this.FlowerIndex += Mathf.Abs(FlowerIndex);
        }
        /// <summary>
        /// 显示Index
        /// </summary>
        /// <returns></returns>
        public int DisplayFlowerIndex()
        {
            // Reads the index without changing it.
            return FlowerIndex;
        }
        /// <summary>
        /// 清除Index
        /// </summary>
        public void CleanFlowerIndex()
        {
            // Sets the index to zero, the only downward change this class makes to it.
            FlowerIndex = 0;
        }

        #endregion


        /// <summary>
        /// 展示游戏所有数值
        /// </summary>
        public void DisplayAllValues()
        {
            // DevourNum
            DevourNum = DevourNum;

            // LucidumConsume
            LucidumConsume = LucidumConsume;
            // Each line of this method reads an inherited member and writes the same value back
            // through it, so stored values match their state on entry; if the base exposes these
            // as properties, each getter and setter runs once, in the order written.
            LucidumProduce = LucidumProduce;
            LucidumYear = LucidumYear;
            // Writing the title back assigns the same string reference, so a null title stays
            // null.
            LucidumTitleYear = LucidumTitleYear;
            LucidumSpeed = LucidumSpeed;
            LucidumIndex = LucidumIndex;

            // GinsengConsume
            GinsengConsume = GinsengConsume;
            GinsengProduce = GinsengProduce;
            GinsengYear = GinsengYear;
            GinsengTitleYear = GinsengTitleYear;
            GinsengSpeed = GinsengSpeed;
            GinsengIndex = GinsengIndex;

            //LitchiConsume
            LitchiConsume = LitchiConsume;
            LitchiProduce = LitchiProduce;
            LitchiYear = LitchiYear;
            LitchiTitleYear = LitchiTitleYear;
            LitchiSpeed = LitchiSpeed;
            LitchiIndex = LitchiIndex;

            //PumpkinConsume
            PumpkinConsume = PumpkinConsume;
            PumpkinProduce = PumpkinProduce;
            PumpkinYear = PumpkinYear;
            PumpkinTitleYear = PumpkinTitleYear;
            PumpkinSpeed = PumpkinSpeed;
            PumpkinIndex = PumpkinIndex;

            //DurianConsume
            DurianConsume = DurianConsume;
            DurianProduce = DurianProduce;
            DurianYear = DurianYear;
            DurianTitleYear = DurianTitleYear;
            DurianSpeed = DurianSpeed;
            DurianIndex = DurianIndex;

            //PitayaConsume
            PitayaConsume = PitayaConsume;
            PitayaProduce = PitayaProduce;
            PitayaYear = PitayaYear;
            PitayaTitleYear = PitayaTitleYear;
            PitayaSpeed = PitayaSpeed;
            PitayaIndex = PitayaIndex;

            //BromelConsume
            BromelConsume = BromelConsume;
            BromelProduce = BromelProduce;
            BromelYear = BromelYear;
            BromelTitleYear = BromelTitleYear;
            BromelSpeed = BromelSpeed;
            BromelIndex = BromelIndex;

            //MangoConsume
            MangoConsume = MangoConsume;
            MangoProduce = MangoProduce;
            MangoYear = MangoYear;
            MangoTitleYear = MangoTitleYear;
            MangoSpeed = MangoSpeed;
            MangoIndex = MangoIndex;

            //LongcaoConsume
            LongcaoConsume = LongcaoConsume;
            LongcaoProduce = LongcaoProduce;
            LongcaoYear = LongcaoYear;
            LongcaoTitleYear = LongcaoTitleYear;
            LongcaoSpeed = LongcaoSpeed;
            LongcaoIndex = LongcaoIndex;

            //FlowerConsume
            FlowerConsume = FlowerConsume;
            FlowerProduce = FlowerProduce;
            FlowerYear = FlowerYear;
            FlowerTitleYear = FlowerTitleYear;
            FlowerSpeed = FlowerSpeed;
            // After this last assignment the method returns; it calls no logging or UI code
            // itself, so any visible effect can only come from how the base members are defined.
            FlowerIndex = FlowerIndex;
        }

    }
}
