/*
 * Makes PlayerExtanlData a single shared instance and adds the operations the game calls on it.
 * The first constructed object becomes the static _Instant returned by GetInstance. Every Add and
 * Decrease method applies Mathf.Abs to its amount and assigns through the base property setters,
 * so each change raises evePlayerExtanlData when it has subscribers. Decrease methods subtract
 * only when the result stays at zero or above, and they report success as a bool.
 */
using UnityEngine;
using UnityEngine.UI;
using Global;

namespace Model
{
    public class PlayerExtanlDataProxy : PlayerExtanlData
    {
        public static PlayerExtanlDataProxy _Instant = null;
        public PlayerExtanlDataProxy(int Level, float VitalityNum, float VitalityADDNum, int MoneyNum, int Strength
            ) : base(Level, VitalityNum, VitalityADDNum, MoneyNum, Strength)
        {
            // Only the first instance is kept; a second construction still builds an object and
            // logs an error, but GetInstance keeps returning the first.
            if (_Instant == null)
            {
                _Instant = this;
            }
            else
            {
                Debug.LogError(this.GetType() + "/PlayerExtanlDataProxy()/ 不允许构造函数的重复实例化！");
            }
        }
        /// <summary>
        /// Returns null with an error log when no instance exists yet, so the constructor must run
        /// before any caller uses this.
        /// </summary>
        public static PlayerExtanlDataProxy GetInstance()
        {
            if (_Instant != null)
            {
                return _Instant;
            }
            else
            {
                Debug.LogError("PlayerExtanlDataProxy.cs/ GetInstance()/ 请先调用构造函数！");
                return null;
            }
        }

        #region  基本属性

        //增加等级
        public void AddLevel()
        {
            this.Level = this.Level + 1;
        }
        //重新设置
        public void RenewLevel()
        {    
            // The two assignments run the Level setter twice and leave the level unchanged; the
            // second raises an update with the current level's name and re-caches both texts.
            this.Level = this.Level + 1;
            this.Level = this.Level - 1;
        }
        /// <summary>
        /// 返回等级
        /// </summary>
        /// <returns></returns>
        public int GetLevel()
        {
            return this.Level;
        }
        public string GetLevelText()
        {
            return this._LaseLevelText;
        }
        public string GetNextLevelText()
        {
            return this._LaseNextLevelText;
        }
        #endregion
        #region  扩展属性：修为（金钱）

        /// <summary>
        /// 增加修为
        /// </summary>
        /// <param name="VitalityNum"></param>
        public void AddVitalityNum(float VitalityNum)
        {
            // Because of Mathf.Abs, a negative amount still adds, so this call can only grow the
            // value.
            this.VitalityNum += Mathf.Abs(VitalityNum);
        }
        /// <summary>
        /// 修为——减少-元婴
        /// </summary>
        /// <param name="VitalityNum"></param>
        /// <returns></returns>
        public bool DecreaseVitalityNum(float VitalityNum)
        {
            bool Temp = false;

            // On refusal nothing changes and no event fires; e.g. with 10 held, an amount of -15
            // counts as 15 and returns false.
            if ((this.GetVitalityNum() - Mathf.Abs(VitalityNum)) >= 0)
            {
                this.VitalityNum -= Mathf.Abs(VitalityNum);
                Temp = true;
            }
            else
            {
                Temp = false;
            }
            return Temp;
        }
        /// <summary>
        /// 返回修为数量
        /// </summary>
        /// <returns></returns>
        public float GetVitalityNum()
        {
            return this.VitalityNum;
        }
        /// <summary>
        /// 返回修为（字符串形式返回）
        /// </summary>
        /// <returns></returns>
        public string GetLastVitalityNum()
        {
            return this._LaseVitalityNum;
        }

        /// <summary>
        /// 获取追加的元婴类型
        /// </summary>
        /// <param name="VitalityADDNum"></param>
        public void AddVitalityAddNum(float VitalityADDNum)
        {
            this.VitalityADDNum += Mathf.Abs(VitalityADDNum);
        }
        public float GetVitalityAddNum()
        {
            return this.VitalityADDNum;
        }
        public string GetLastAddVitalityNum()
        {
            return this._LaseAddVitalityNum;
        }
        #endregion
        #region  扩展属性：灵石数

        public void AddMoneyNum(int MoneyNum)
        {
            this.MoneyNum += Mathf.Abs(MoneyNum);
        }
        public bool DecreaseMoneyNum(int MoneyNum)
        {
            bool Temp = false;
            if ((this.GetMoneyNum() - Mathf.Abs(MoneyNum)) >= 0)
            {
                this.MoneyNum -= Mathf.Abs(MoneyNum);
                Temp = true;
            }
            else
            {
                Temp = false;
            }
            return Temp;
        }
        public int GetMoneyNum()
        {
            return this.MoneyNum;
        }
        public string GetLastMoneyNum()
        {
            return this._LaseMoneyNum;
        }
        #endregion
        #region  扩展属性：体力

        public void AddStrengthNum(int StrengthNum)
        {
            this.Strength += Mathf.Abs(StrengthNum);
        }
        public bool DecreaseStrengthNum(int StrengthNum)
        {
            bool Temp = false;
            if ((this.GetStrengthNum() - Mathf.Abs(StrengthNum)) >= 0)
            {
                this.Strength -= Mathf.Abs(StrengthNum);
                Temp = true;
            }
            else
            {
                Temp = false;                               
            }
            return Temp;
        }
        public int GetStrengthNum()
        {
            return this.Strength;
        }
        /// <summary>
        /// Sets stamina to 50, which raises a Strength update, and returns 50.
        /// </summary>
        public int SetStrengthNumMax()
        {
            return this.Strength = 50;
        }
        #endregion
        public void DisplayAllOriginalValues()
        {
            // Each self-assignment runs its setter, pushing current values to listeners and
            // filling the cached texts that the constructor left unset.
            this.Level = this.Level;
            this.VitalityNum = this.VitalityNum;
            this.VitalityADDNum = this.VitalityADDNum;
            this.MoneyNum = this.MoneyNum;
            this.Strength = this.Strength;
        }
    }
}
