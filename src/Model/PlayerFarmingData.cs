/*
 * Holds one player's farming-screen values: a dragon count and, for each of ten crops, a
 * consumption rate, an output rate, a planting year, a title, a growth speed and a slot number.
 * Every setter except the slot ones stores the new value and then, if anyone is subscribed, raises
 * one static event carrying a KayValuesUpdate that pairs the property's name with its new value.
 * Consumption and output go out as text: the float is formatted with two decimals and, by the
 * length of that text, shortened to a figure with three decimals followed by 万, 亿, 兆 or 兆兆. The
 * constructor fills every field directly, so building an instance raises no events and listeners
 * only hear about later assignments.
 */
using UnityEngine;
using Global;

namespace Model{
    #region 玩牧场内容
    /// <summary>
    /// One instance carries the whole farming state; the ten crop groups repeat the same six
    /// members with the same rules, so a change to one group's formatting or notification normally
    /// has to be repeated in all ten.
    /// </summary>
    public class PlayerFarmingData {
        //静态事件
        public static event del_PlayerFarmingModel evePlayerFarmingData;
        /// <summary>
        /// Read and written only through DevourNum and the constructor; it has no crop prefix, and
        /// its changes are announced under the key "DevourNum".
        /// </summary>
        int _IntDevourNum;//龙个数
        //灵芝
        string _STLucidumTitleYear;//标题
        /// <summary>
        /// Raw rate as a float; listeners never receive this number itself, only the magnitude text
        /// that LucidumConsume's setter builds from it.
        /// </summary>
        float _FloLucidumConsume;//消耗速度
        /// <summary>
        /// Same treatment as the consumption rate: kept as a float here, sent to listeners as unit
        /// text.
        /// </summary>
        float _FloLucidumProduce;//产出速度
        /// <summary>
        /// Sent to listeners as the int itself; nothing in the class ties it to the title string.
        /// </summary>
        int _IntLucidumYear;//种植年份
        /// <summary>
        /// Sent as a raw float, with no unit formatting applied.
        /// </summary>
        float _FloLucidumSpeed;//种植速度
        /// <summary>
        /// Changed only by the constructor and by LucidumIndex, whose setter raises no event.
        /// </summary>
        int _IntLucidumIndex;//属于第几个
        //人参
        string _STGinsengTitleYear;//标题
        /// <summary>
        /// Listeners see this only as formatted text keyed "GinsengConsume".
        /// </summary>
        float _FloGinsengConsume;//消耗速度
        /// <summary>
        /// Listeners see this only as formatted text keyed "GinsengProduce".
        /// </summary>
        float _FloGinsengProduce;//产出速度
        int _IntGinsengYear;//种植年份
        float _FloGinsengSpeed;//种植速度
        /// <summary>
        /// Never announced; changing it is silent.
        /// </summary>
        int _IntGinsengIndex;//属于第几个
        //荔枝
        string _STLitchiTitleYear;//标题
        /// <summary>
        /// Formatted into unit text by LitchiConsume before being sent.
        /// </summary>
        float _FloLitchiConsume;//消耗速度
        float _FloLitchiProduce;//产出速度
        int _IntLitchiYear;//种植年份
        float _FloLitchiSpeed;//种植速度
        /// <summary>
        /// The one Litchi value whose change is never announced.
        /// </summary>
        int _IntLitchiIndex;//属于第几个
        //南瓜
        string _STPumpkinTitleYear;//标题
        /// <summary>
        /// Both Pumpkin rates are announced as text; the speed two fields below is announced as a
        /// number.
        /// </summary>
        float _FloPumpkinConsume;//消耗速度
        float _FloPumpkinProduce;//产出速度
        int _IntPumpkinYear;//种植年份
        float _FloPumpkinSpeed;//种植速度
        /// <summary>
        /// Silent on change, like every slot field.
        /// </summary>
        int _IntPumpkinIndex;//属于第几个
        //榴莲
        string _STDurianTitleYear;//标题
        /// <summary>
        /// Only the setter's formatted text reaches listeners; the float stays here.
        /// </summary>
        float _FloDurianConsume;//消耗速度
        float _FloDurianProduce;//产出速度
        int _IntDurianYear;//种植年份
        float _FloDurianSpeed;//种植速度
        /// <summary>
        /// Set without notification.
        /// </summary>
        int _IntDurianIndex;//属于第几个
        //火龙果
        string _STPitayaTitleYear;//标题
        /// <summary>
        /// Shown to listeners with 万/亿/兆 units, never as the bare float.
        /// </summary>
        float _FloPitayaConsume;//消耗速度
        float _FloPitayaProduce;//产出速度
        int _IntPitayaYear;//种植年份
        float _FloPitayaSpeed;//种植速度
        /// <summary>
        /// Set without notification.
        /// </summary>
        int _IntPitayaIndex;//属于第几个
        //菠萝
        string _STBromelTitleYear;//标题
        /// <summary>
        /// Converted to unit text on every assignment while a listener is subscribed.
        /// </summary>
        float _FloBromelConsume;//消耗速度
        float _FloBromelProduce;//产出速度
        int _IntBromelYear;//种植年份
        float _FloBromelSpeed;//种植速度
        /// <summary>
        /// Set without notification.
        /// </summary>
        int _IntBromelIndex;//属于第几个
        //芒果
        string _STMangoTitleYear;//标题
        /// <summary>
        /// Converted to unit text on assignment.
        /// </summary>
        float _FloMangoConsume;//消耗速度
        float _FloMangoProduce;//产出速度
        int _IntMangoYear;//种植年份
        float _FloMangoSpeed;//种植速度
        /// <summary>
        /// Set without notification.
        /// </summary>
        int _IntMangoIndex;//属于第几个
        //龙草
        string _STLongcaoTitleYear;//标题
        /// <summary>
        /// Converted to unit text on assignment.
        /// </summary>
        float _FloLongcaoConsume;//消耗速度
        float _FloLongcaoProduce;//产出速度
        int _IntLongcaoYear;//种植年份
        float _FloLongcaoSpeed;//种植速度
        /// <summary>
        /// Set without notification.
        /// </summary>
        int _IntLongcaoIndex;//属于第几个
        //墨花
        string _STFlowerTitleYear;//标题
        /// <summary>
        /// Converted to unit text on assignment.
        /// </summary>
        float _FloFlowerConsume;//消耗速度
        float _FloFlowerProduce;//产出速度
        int _IntFlowerYear;//种植年份
        float _FloFlowerSpeed;//种植速度
        /// <summary>
        /// Set without notification.
        /// </summary>
        int _IntFlowerIndex;//属于第几个

        /// <summary>
        /// Sends the int itself under "DevourNum", not formatted text, so no magnitude unit is
        /// applied however large the count is.
        /// </summary>
        public int DevourNum {//龙个数
            get {return _IntDevourNum; }
            set { 
                // Stored before the event so that the payload, which is read back through the
                // getter, carries the new count.
                _IntDevourNum = value;
                //判断事件中是否存在数据
                if(evePlayerFarmingData != null) {
                    // Built only when at least one listener exists, so no payload object is
                    // created while nobody is subscribed.
                    KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("DevourNum", DevourNum);
                     evePlayerFarmingData( t_kayValuesUpdate );
                }
            }
        }
        //灵芝
        public float LucidumConsume {//消耗
          get { return _FloLucidumConsume; }
          // Assigns the field, formats the rate into text with a magnitude unit, and raises the
          // event once with the key "LucidumConsume". Every branch returns right after raising, so
          // exactly one notification goes out per assignment, even when the value did not change.
          set { 
              _FloLucidumConsume = value;
              if(evePlayerFarmingData != null) {
                   // The stored value goes through its default ToString and float.Parse, both of
                   // which use the current culture, and the parsed number is what gets formatted
                   // next.
                   float t_float = float.Parse(LucidumConsume.ToString());
                    // "0.00" always leaves exactly two decimals, so the text length is the number
                    // of integer digits plus three, plus one for a minus sign. Every branch below
                    // is chosen by that length alone; for example 10000 gives "10000.00", eight
                    // characters.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // Lengths 8 to 11 mean 5 to 8 integer digits, from 10,000 up to below
                        // 100,000,000. The cut above dropped the dot, both decimals and the last
                        // integer digit, so "10000.00" is now "1000" and becomes "1000万".
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        // The line above puts a dot before the last four characters, three digits
                        // plus 万, so the figure is the value in units of 万 with three decimals,
                        // and the cut-away digits are dropped without rounding: "1000万" becomes
                        // "1.000万", and 12345.5 ends as "1.234万".
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LucidumConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        // Returning here keeps the plain send at the end of the setter from also
                        // running.
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // Lengths 12 to 15 mean 9 to 12 integer digits, from 100,000,000 up to
                        // below 10^12. Dropping eight characters removes the dot, the decimals and
                        // five integer digits; for example 100000000 gives "100000000.00", then
                        // "1000", then "1000亿".
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        // The dot again lands three digits before the unit, so the figure is the
                        // value over 10^8: the example becomes "1.000亿", and 2500000000 goes
                        // through "25000亿" to "25.000亿".
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LucidumConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        // Lengths 16 to 19 mean 13 to 16 integer digits. Twelve characters go (the
                        // dot, the decimals and nine integer digits), leaving four to seven
                        // leading digits, so the figure is the value over 10^12 and a 13-digit
                        // integer part shows as "d.ddd兆".
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LucidumConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        // Length 20 or more means 17 or more integer digits, which covers
                        // everything up to the largest float with its 39 integer digits. Sixteen
                        // characters are dropped, so the figure is the value over 10^16, and 17
                        // integer digits show as "d.ddd兆兆".
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        // The split counts five from the end instead of four because the unit "兆兆"
                        // is two characters, which still leaves three digits after the dot.
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LucidumConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Text of seven characters or fewer, up to 9999.99 or "0.00" for zero, is sent
                    // exactly as formatted, with no unit.
                    KayValuesUpdate t_aaaaa = new KayValuesUpdate("LucidumConsume", t_string);
                    evePlayerFarmingData( t_aaaaa );
              }
          }
        }
        /// <summary>
        /// Same conversion and branches as LucidumConsume, keyed "LucidumProduce"; a listener
        /// receives a string here too, never the float.
        /// </summary>
        public float LucidumProduce {//产出
          get { return _FloLucidumProduce; }
          set {
              _FloLucidumProduce = value;
              if(evePlayerFarmingData != null) { 
                // Parsing the default text back yields the float that is formatted below; if
                // float.Parse threw, the field would already hold the new value and no event would
                // be raised.
                var t_float = float.Parse(LucidumProduce.ToString());
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // For 250000: "250000.00" loses four characters to "25000", gains 万, and
                        // the dot before the last four characters gives "25.000万".
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LucidumProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        // 1e10 takes this path: "10000000000.00" has 14 characters, eight are
                        // dropped to leave "100000", and the final text is "100.000亿".
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LucidumProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        // Nineteen characters (16 integer digits) is the longest text for this
                        // unit: seven digits remain and show as "dddd.ddd兆".
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LucidumProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        // A 21-character text keeps five digits, seven characters with the unit,
                        // and splits into "dd.ddd兆兆".
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LucidumProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Reached for anything that formats to seven characters or fewer, for example
                    // 3.5 as "3.50".
                    KayValuesUpdate tt_aaaaa = new KayValuesUpdate("LucidumProduce", t_string);
                    evePlayerFarmingData( tt_aaaaa );
               }
          }
        }
        /// <summary>
        /// The year is sent as the int it is, under "LucidumYear"; unlike the rates it never
        /// becomes unit text.
        /// </summary>
        public int LucidumYear {//种植年份
          get { return _IntLucidumYear; }
          set {
              _IntLucidumYear = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LucidumYear", LucidumYear);
                        evePlayerFarmingData(t_kayValuesUpdate); 
             }
          }
        }
        /// <summary>
        /// The title is forwarded unchanged, and the event fires on every assignment even when the
        /// new string equals the old one.
        /// </summary>
        public string LucidumTitleYear {//标题
          get { return _STLucidumTitleYear; } 
          set {
              _STLucidumTitleYear = value;
              if(evePlayerFarmingData != null) {
                  KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LucidumTitleYear", LucidumTitleYear);
                   evePlayerFarmingData(t_kayValuesUpdate); 
              }
          }
        }
        /// <summary>
        /// Speed goes out as the raw float under "LucidumSpeed", so a large speed arrives without 万
        /// or 亿 and any display formatting is left to the listener.
        /// </summary>
        public float LucidumSpeed {//种植速度
          get { return _FloLucidumSpeed; } 
          set {
              _FloLucidumSpeed = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LucidumSpeed", LucidumSpeed);
                  evePlayerFarmingData(t_kayValuesUpdate); 
              }  
           }

        }
        
        /// <summary>
        /// The only Lucidum member whose setter is silent: changing it raises no event, so
        /// listeners are never told of a new slot.
        /// </summary>
        public int LucidumIndex {//属于第几个
          get { return _IntLucidumIndex; }
          set { _IntLucidumIndex = value; }

        }
        //人参
        public float GinsengConsume {//消耗 
          get { return _FloGinsengConsume; }
          // Ginseng consumption follows the same steps as LucidumConsume: store, round-trip
          // through text, format with two decimals, choose a unit by text length, and send once
          // under "GinsengConsume".
          set { 
              _FloGinsengConsume = value;
              if(evePlayerFarmingData != null) {
                   float t_float = float.Parse(GinsengConsume.ToString());
                    // 1500000 formats to "1500000.00", ten characters, which the next check sends
                    // down the 万 path.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // Continuing 1500000: the six characters "150000" survive the cut, 万 makes
                        // seven, and the split before the last four gives "150.000万".
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("GinsengConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        // The four length ranges do not overlap and each branch returns after its
                        // send, so exactly one branch, or the plain send, fires.
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // The 亿 range runs from twelve characters (100,000,000.00) to fifteen
                        // (just below 10^12).
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("GinsengConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        // Cutting twelve keeps the first four to seven digits; the dropped digits
                        // are discarded without rounding, so the shown figure never moves up into
                        // the next unit.
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("GinsengConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        // This path has no upper length limit, so every larger value, however many
                        // digits it has, ends here.
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("GinsengConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Zero or a small value is sent plainly, for example 0 as "0.00".
                    KayValuesUpdate t_aaaaa = new KayValuesUpdate("GinsengConsume", t_string);
                    evePlayerFarmingData( t_aaaaa );
              }
          }
        }
        /// <summary>
        /// Keyed "GinsengProduce" and otherwise the same as GinsengConsume's setter; the two are
        /// separate copies, so a change to the unit rules must be made in both.
        /// </summary>
        public float GinsengProduce {//产出
          get { return _FloGinsengProduce; }
          set {
              _FloGinsengProduce = value;
              if(evePlayerFarmingData != null) { 
                var t_float = float.Parse(GinsengProduce.ToString());
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // 16000000 has eight integer digits and sits near the top of the 万 range:
                        // eleven characters, cut to "1600000", shown as "1600.000万".
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("GinsengProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        // Same 亿 step as the consumption setter: eight characters cut, three
                        // digits kept after the dot.
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("GinsengProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("GinsengProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("GinsengProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Values below 10000 reach here and are sent with their two decimals.
                    KayValuesUpdate tt_aaaaa = new KayValuesUpdate("GinsengProduce", t_string);
                    evePlayerFarmingData( tt_aaaaa );
               }
          }
        }
        /// <summary>
        /// Sent as an int under "GinsengYear" on every assignment.
        /// </summary>
        public int GinsengYear {//种植年份
          get { return _IntGinsengYear; }
          set {
              _IntGinsengYear = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("GinsengYear", GinsengYear);
                        evePlayerFarmingData(t_kayValuesUpdate); 
             }
          }
        }
        /// <summary>
        /// Forwarded unchanged under "GinsengTitleYear".
        /// </summary>
        public string GinsengTitleYear {//标题
          get { return _STGinsengTitleYear; } 
          set {
              _STGinsengTitleYear = value;
              if(evePlayerFarmingData != null) {
                  KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("GinsengTitleYear", GinsengTitleYear);
                   evePlayerFarmingData(t_kayValuesUpdate); 
              }
          }
        }
        /// <summary>
        /// Sent as a raw float under "GinsengSpeed".
        /// </summary>
        public float GinsengSpeed {//种植速度
          get { return _FloGinsengSpeed; } 
          set {
              _FloGinsengSpeed = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("GinsengSpeed", GinsengSpeed);
                  evePlayerFarmingData(t_kayValuesUpdate); 
              }  
           }

        }
        
        /// <summary>
        /// Silent setter; no listener hears of a new Ginseng slot.
        /// </summary>
        public int GinsengIndex {//属于第几个
          get { return _IntGinsengIndex; }
          set { _IntGinsengIndex = value; }

        }
        //荔枝
        public float LitchiConsume {//消耗 
          get { return _FloLitchiConsume; }
          // Litchi consumption, keyed "LitchiConsume", with the same formatting steps as the other
          // crops.
          set { 
              _FloLitchiConsume = value;
              if(evePlayerFarmingData != null) {
                   float t_float = float.Parse(LitchiConsume.ToString());
                    // A minus sign counts toward the length: -12345.5 gives "-12345.50", nine
                    // characters, and comes out as "-1.234万".
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // Four characters were cut, so the text now holds the integer part without
                        // its last digit, followed by 万.
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LitchiConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // Eight characters cut for 亿; the dot lands three digits before the unit
                        // as in every branch.
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LitchiConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        // Twelve characters cut for 兆, so the figure is the value over 10^12.
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LitchiConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        // Sixteen characters cut for 兆兆, so the figure is the value over 10^16.
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LitchiConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Sent as formatted when the text is seven characters or shorter.
                    KayValuesUpdate t_aaaaa = new KayValuesUpdate("LitchiConsume", t_string);
                    evePlayerFarmingData( t_aaaaa );
              }
          }
        }
        /// <summary>
        /// Litchi output, keyed "LitchiProduce", formatted the same way as LitchiConsume.
        /// </summary>
        public float LitchiProduce {//产出
          get { return _FloLitchiProduce; }
          set {
              _FloLitchiProduce = value;
              if(evePlayerFarmingData != null) { 
                var t_float = float.Parse(LitchiProduce.ToString());
                    // The length of this text is the only thing the branches look at; the float is
                    // not compared with any threshold directly.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // 12345.5 here gives "1234" then "1234万", and the dot step below makes
                        // "1.234万".
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LitchiProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // 500000000 falls here: "500000000.00" is twelve characters, cut to
                        // "5000", and ends as "5.000亿".
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LitchiProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LitchiProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LitchiProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // The plain result keeps both decimals, so 1234.5 arrives as "1234.50".
                    KayValuesUpdate tt_aaaaa = new KayValuesUpdate("LitchiProduce", t_string);
                    evePlayerFarmingData( tt_aaaaa );
               }
          }
        }
        /// <summary>
        /// Sent as an int under "LitchiYear".
        /// </summary>
        public int LitchiYear {//种植年份
          get { return _IntLitchiYear; }
          set {
              _IntLitchiYear = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LitchiYear", LitchiYear);
                        evePlayerFarmingData(t_kayValuesUpdate); 
             }
          }
        }
        /// <summary>
        /// Forwarded unchanged under "LitchiTitleYear", null included.
        /// </summary>
        public string LitchiTitleYear {//标题
          get { return _STLitchiTitleYear; } 
          set {
              _STLitchiTitleYear = value;
              if(evePlayerFarmingData != null) {
                  KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LitchiTitleYear", LitchiTitleYear);
                   evePlayerFarmingData(t_kayValuesUpdate); 
              }
          }
        }
        /// <summary>
        /// Sent as a raw float under "LitchiSpeed".
        /// </summary>
        public float LitchiSpeed {//种植速度
          get { return _FloLitchiSpeed; } 
          set {
              _FloLitchiSpeed = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LitchiSpeed", LitchiSpeed);
                  evePlayerFarmingData(t_kayValuesUpdate); 
              }  
           }

        }
        
        /// <summary>
        /// Silent setter.
        /// </summary>
        public int LitchiIndex {//属于第几个
          get { return _IntLitchiIndex; }
          set { _IntLitchiIndex = value; }

        }
         //南瓜
        public float PumpkinConsume {//消耗 
          get { return _FloPumpkinConsume; }
          // Pumpkin consumption, keyed "PumpkinConsume", with the shared formatting steps.
          set { 
              _FloPumpkinConsume = value;
              if(evePlayerFarmingData != null) {
                   float t_float = float.Parse(PumpkinConsume.ToString());
                    // 99999.5 formats to "99999.50", eight characters, and takes the 万 path.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // For 99999.5 the cut leaves "9999", so the final text is "9.999万": the
                        // value's fifth digit is dropped, not rounded up.
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PumpkinConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // 亿 covers nine to twelve integer digits.
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PumpkinConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        // 兆 covers thirteen to sixteen integer digits.
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PumpkinConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        // 兆兆 covers seventeen digits and up.
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PumpkinConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Below 10000 the text is sent without a unit.
                    KayValuesUpdate t_aaaaa = new KayValuesUpdate("PumpkinConsume", t_string);
                    evePlayerFarmingData( t_aaaaa );
              }
          }
        }
        /// <summary>
        /// Pumpkin output, keyed "PumpkinProduce", formatted like PumpkinConsume.
        /// </summary>
        public float PumpkinProduce {//产出
          get { return _FloPumpkinProduce; }
          set {
              _FloPumpkinProduce = value;
              if(evePlayerFarmingData != null) { 
                var t_float = float.Parse(PumpkinProduce.ToString());
                    // 20000000 formats to "20000000.00", eleven characters, the longest text that
                    // still gets 万.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // For 20000000 the cut gives "2000000", then "2000000万", and the dot step
                        // gives "2000.000万".
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PumpkinProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // Four to seven digits remain after this cut, matching twelve to fifteen
                        // characters of input.
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PumpkinProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PumpkinProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PumpkinProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Sent as formatted when shorter than eight characters.
                    KayValuesUpdate tt_aaaaa = new KayValuesUpdate("PumpkinProduce", t_string);
                    evePlayerFarmingData( tt_aaaaa );
               }
          }
        }
        /// <summary>
        /// Sent as an int under "PumpkinYear".
        /// </summary>
        public int PumpkinYear {//种植年份
          get { return _IntPumpkinYear; }
          set {
              _IntPumpkinYear = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PumpkinYear", PumpkinYear);
                        evePlayerFarmingData(t_kayValuesUpdate); 
             }
          }
        }
        /// <summary>
        /// Forwarded unchanged under "PumpkinTitleYear".
        /// </summary>
        public string PumpkinTitleYear {//标题
          get { return _STPumpkinTitleYear; } 
          set {
              _STPumpkinTitleYear = value;
              if(evePlayerFarmingData != null) {
                  KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PumpkinTitleYear", PumpkinTitleYear);
                   evePlayerFarmingData(t_kayValuesUpdate); 
              }
          }
        }
        /// <summary>
        /// Sent as a raw float under "PumpkinSpeed".
        /// </summary>
        public float PumpkinSpeed {//种植速度
          get { return _FloPumpkinSpeed; } 
          set {
              _FloPumpkinSpeed = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PumpkinSpeed", PumpkinSpeed);
                  evePlayerFarmingData(t_kayValuesUpdate); 
              }  
           }

        }
        
        /// <summary>
        /// Silent setter.
        /// </summary>
        public int PumpkinIndex {//属于第几个
          get { return _IntPumpkinIndex; }
          set { _IntPumpkinIndex = value; }

        }
        //榴莲
        public float DurianConsume {//消耗 
          get { return _FloDurianConsume; }
          // Durian consumption, keyed "DurianConsume", with the shared formatting steps.
          set { 
              _FloDurianConsume = value;
              if(evePlayerFarmingData != null) {
                   float t_float = float.Parse(DurianConsume.ToString());
                    // The text has exactly two decimals whatever the float's magnitude, so the
                    // length thresholds below map directly to powers of ten.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // The unit is appended before the dot is inserted, which is why the split
                        // below counts the unit among its last four characters.
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("DurianConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // Lengths 12 to 15 land here, e.g. 500000000 shown as "5.000亿".
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("DurianConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        // A 14-digit integer part (17 characters) keeps five digits and shows as
                        // "dd.ddd兆".
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("DurianConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        // Lengths of 20 or more, with no upper limit, land here.
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("DurianConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Values that need no unit are sent as formatted.
                    KayValuesUpdate t_aaaaa = new KayValuesUpdate("DurianConsume", t_string);
                    evePlayerFarmingData( t_aaaaa );
              }
          }
        }
        /// <summary>
        /// Durian output, keyed "DurianProduce", formatted like DurianConsume.
        /// </summary>
        public float DurianProduce {//产出
          get { return _FloDurianProduce; }
          set {
              _FloDurianProduce = value;
              if(evePlayerFarmingData != null) { 
                var t_float = float.Parse(DurianProduce.ToString());
                    // 4000000000 formats to "4000000000.00", thirteen characters, which selects 亿.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("DurianProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        // For 4000000000 the cut leaves "40000", giving "40000亿" and then
                        // "40.000亿".
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("DurianProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        // A 15-digit integer part (18 characters) keeps six digits and shows as
                        // "ddd.ddd兆".
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("DurianProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("DurianProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Seven characters or fewer are sent without a unit.
                    KayValuesUpdate tt_aaaaa = new KayValuesUpdate("DurianProduce", t_string);
                    evePlayerFarmingData( tt_aaaaa );
               }
          }
        }
        /// <summary>
        /// Sent as an int under "DurianYear".
        /// </summary>
        public int DurianYear {//种植年份
          get { return _IntDurianYear; }
          set {
              _IntDurianYear = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("DurianYear", DurianYear);
                        evePlayerFarmingData(t_kayValuesUpdate); 
             }
          }
        }
        /// <summary>
        /// Forwarded unchanged under "DurianTitleYear".
        /// </summary>
        public string DurianTitleYear {//标题
          get { return _STDurianTitleYear; } 
          set {
              _STDurianTitleYear = value;
              if(evePlayerFarmingData != null) {
                  KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("DurianTitleYear", DurianTitleYear);
                   evePlayerFarmingData(t_kayValuesUpdate); 
              }
          }
        }
        /// <summary>
        /// Sent as a raw float under "DurianSpeed".
        /// </summary>
        public float DurianSpeed {//种植速度
          get { return _FloDurianSpeed; } 
          set {
              _FloDurianSpeed = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("DurianSpeed", DurianSpeed);
                  evePlayerFarmingData(t_kayValuesUpdate); 
              }  
           }

        }
        
        /// <summary>
        /// Silent setter.
        /// </summary>
        public int DurianIndex {//属于第几个
          get { return _IntDurianIndex; }
          set { _IntDurianIndex = value; }

        }
        //火龙果
        public float PitayaConsume {//消耗 
          get { return _FloPitayaConsume; }
          // Pitaya consumption, keyed "PitayaConsume", with the shared formatting steps.
          set { 
              _FloPitayaConsume = value;
              if(evePlayerFarmingData != null) {
                   float t_float = float.Parse(PitayaConsume.ToString());
                    // 9999.5 formats to "9999.50", seven characters, so it skips every unit branch
                    // and is sent as is.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // 10000 is the smallest value reaching this line and ends as "1.000万".
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PitayaConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // Every figure shown in this branch has one to four digits before the dot.
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PitayaConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        // Every figure shown in this branch has one to four digits before the dot
                        // and stands for units of 10^12.
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PitayaConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        // Before the dot this branch shows one digit for 17 integer digits and one
                        // more for each digit beyond.
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PitayaConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Sent as formatted when seven characters or shorter.
                    KayValuesUpdate t_aaaaa = new KayValuesUpdate("PitayaConsume", t_string);
                    evePlayerFarmingData( t_aaaaa );
              }
          }
        }
        /// <summary>
        /// Pitaya output, keyed "PitayaProduce", formatted like PitayaConsume.
        /// </summary>
        public float PitayaProduce {//产出
          get { return _FloPitayaProduce; }
          set {
              _FloPitayaProduce = value;
              if(evePlayerFarmingData != null) { 
                var t_float = float.Parse(PitayaProduce.ToString());
                    // This text decides the branch; the float itself is not compared with any
                    // threshold.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // A 6-digit integer part such as 250000 shows as "25.000万".
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PitayaProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // A 10-digit integer part such as 2500000000 shows as "25.000亿".
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PitayaProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PitayaProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        // A 20-digit integer part (23 characters) keeps seven digits plus the
                        // two-character unit and splits into "dddd.ddd兆兆".
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PitayaProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Small values pass through unchanged apart from the two-decimal formatting.
                    KayValuesUpdate tt_aaaaa = new KayValuesUpdate("PitayaProduce", t_string);
                    evePlayerFarmingData( tt_aaaaa );
               }
          }
        }
        /// <summary>
        /// Sent as an int under "PitayaYear".
        /// </summary>
        public int PitayaYear {//种植年份
          get { return _IntPitayaYear; }
          set {
              _IntPitayaYear = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PitayaYear", PitayaYear);
                        evePlayerFarmingData(t_kayValuesUpdate); 
             }
          }
        }
        /// <summary>
        /// Forwarded unchanged under "PitayaTitleYear".
        /// </summary>
        public string PitayaTitleYear {//标题
          get { return _STPitayaTitleYear; } 
          set {
              _STPitayaTitleYear = value;
              if(evePlayerFarmingData != null) {
                  KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PitayaTitleYear", PitayaTitleYear);
                   evePlayerFarmingData(t_kayValuesUpdate); 
              }
          }
        }
        /// <summary>
        /// Sent as a raw float under "PitayaSpeed".
        /// </summary>
        public float PitayaSpeed {//种植速度
          get { return _FloPitayaSpeed; } 
          set {
              _FloPitayaSpeed = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("PitayaSpeed", PitayaSpeed);
                  evePlayerFarmingData(t_kayValuesUpdate); 
              }  
           }

        }
        
        /// <summary>
        /// Silent setter.
        /// </summary>
        public int PitayaIndex {//属于第几个
          get { return _IntPitayaIndex; }
          set { _IntPitayaIndex = value; }

        }
        //菠萝
        public float BromelConsume {//消耗 
          get { return _FloBromelConsume; }
          // Bromel consumption, keyed "BromelConsume", with the shared formatting steps.
          set { 
              _FloBromelConsume = value;
              if(evePlayerFarmingData != null) {
                   float t_float = float.Parse(BromelConsume.ToString());
                    // The payload key is a literal string in every branch; listeners match on
                    // "BromelConsume" to pick out this value.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // An 8-digit integer part keeps seven digits here and shows four before
                        // the dot, e.g. "1600.000万".
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("BromelConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // Nine integer digits keep four here, so the figure has one digit before
                        // the dot.
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("BromelConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        // Thirteen integer digits keep four here, one digit before the dot.
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("BromelConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        // Seventeen integer digits keep four here, one digit before the dot and
                        // two unit characters after.
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("BromelConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Unformatted apart from the two decimals.
                    KayValuesUpdate t_aaaaa = new KayValuesUpdate("BromelConsume", t_string);
                    evePlayerFarmingData( t_aaaaa );
              }
          }
        }
        /// <summary>
        /// Bromel output, keyed "BromelProduce", formatted like BromelConsume.
        /// </summary>
        public float BromelProduce {//产出
          get { return _FloBromelProduce; }
          set {
              _FloBromelProduce = value;
              if(evePlayerFarmingData != null) { 
                var t_float = float.Parse(BromelProduce.ToString());
                    // Zero formats to "0.00" and takes the plain send at the end.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // 10000.00 through 99999.99 give one digit before the dot, from "1.000万"
                        // to "9.999万".
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("BromelProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // 100,000,000 through 999,999,999 give one digit before the dot with 亿.
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("BromelProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("BromelProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("BromelProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Sent as formatted when no unit applies.
                    KayValuesUpdate tt_aaaaa = new KayValuesUpdate("BromelProduce", t_string);
                    evePlayerFarmingData( tt_aaaaa );
               }
          }
        }
        /// <summary>
        /// Sent as an int under "BromelYear".
        /// </summary>
        public int BromelYear {//种植年份
          get { return _IntBromelYear; }
          set {
              _IntBromelYear = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("BromelYear", BromelYear);
                        evePlayerFarmingData(t_kayValuesUpdate); 
             }
          }
        }
        /// <summary>
        /// Forwarded unchanged under "BromelTitleYear".
        /// </summary>
        public string BromelTitleYear {//标题
          get { return _STBromelTitleYear; } 
          set {
              _STBromelTitleYear = value;
              if(evePlayerFarmingData != null) {
                  KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("BromelTitleYear", BromelTitleYear);
                   evePlayerFarmingData(t_kayValuesUpdate); 
              }
          }
        }
        /// <summary>
        /// Sent as a raw float under "BromelSpeed".
        /// </summary>
        public float BromelSpeed {//种植速度
          get { return _FloBromelSpeed; } 
          set {
              _FloBromelSpeed = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("BromelSpeed", BromelSpeed);
                  evePlayerFarmingData(t_kayValuesUpdate); 
              }  
           }

        }
        
        /// <summary>
        /// Silent setter.
        /// </summary>
        public int BromelIndex {//属于第几个
          get { return _IntBromelIndex; }
          set { _IntBromelIndex = value; }

        }
        //芒果
        public float MangoConsume {//消耗 
          get { return _FloMangoConsume; }
          // Mango consumption, keyed "MangoConsume", with the shared formatting steps.
          set { 
              _FloMangoConsume = value;
              if(evePlayerFarmingData != null) {
                   float t_float = float.Parse(MangoConsume.ToString());
                    // 1234.5 formats to "1234.50", seven characters, and is sent without a unit.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // Three digits always follow the dot in the result, because the dot is
                        // placed before the last four characters and one of those is the unit.
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("MangoConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // 2500000000 arrives here as thirteen characters and leaves as "25.000亿".
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("MangoConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        // The value over 10^12, cut to three decimals.
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("MangoConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        // The value over 10^16, cut to three decimals.
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("MangoConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Sent as formatted when no unit applies.
                    KayValuesUpdate t_aaaaa = new KayValuesUpdate("MangoConsume", t_string);
                    evePlayerFarmingData( t_aaaaa );
              }
          }
        }
        /// <summary>
        /// Mango output, keyed "MangoProduce", formatted like MangoConsume.
        /// </summary>
        public float MangoProduce {//产出
          get { return _FloMangoProduce; }
          set {
              _FloMangoProduce = value;
              if(evePlayerFarmingData != null) { 
                var t_float = float.Parse(MangoProduce.ToString());
                    // Formatting and branch choice match every other rate setter.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // 1500000 gives "150.000万" here.
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("MangoProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // 100000000 gives "1.000亿" here.
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("MangoProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("MangoProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("MangoProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Sent as formatted when no unit applies.
                    KayValuesUpdate tt_aaaaa = new KayValuesUpdate("MangoProduce", t_string);
                    evePlayerFarmingData( tt_aaaaa );
               }
          }
        }
        /// <summary>
        /// Sent as an int under "MangoYear".
        /// </summary>
        public int MangoYear {//种植年份
          get { return _IntMangoYear; }
          set {
              _IntMangoYear = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("MangoYear", MangoYear);
                        evePlayerFarmingData(t_kayValuesUpdate); 
             }
          }
        }
        /// <summary>
        /// Forwarded unchanged under "MangoTitleYear".
        /// </summary>
        public string MangoTitleYear {//标题
          get { return _STMangoTitleYear; } 
          set {
              _STMangoTitleYear = value;
              if(evePlayerFarmingData != null) {
                  KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("MangoTitleYear", MangoTitleYear);
                   evePlayerFarmingData(t_kayValuesUpdate); 
              }
          }
        }
        /// <summary>
        /// Sent as a raw float under "MangoSpeed".
        /// </summary>
        public float MangoSpeed {//种植速度
          get { return _FloMangoSpeed; } 
          set {
              _FloMangoSpeed = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("MangoSpeed", MangoSpeed);
                  evePlayerFarmingData(t_kayValuesUpdate); 
              }  
           }

        }
        
        /// <summary>
        /// Silent setter.
        /// </summary>
        public int MangoIndex {//属于第几个
          get { return _IntMangoIndex; }
          set { _IntMangoIndex = value; }

        }
        //龙草
        public float LongcaoConsume {//消耗 
          get { return _FloLongcaoConsume; }
          // Longcao consumption, keyed "LongcaoConsume", with the shared formatting steps.
          set { 
              _FloLongcaoConsume = value;
              if(evePlayerFarmingData != null) {
                   float t_float = float.Parse(LongcaoConsume.ToString());
                    // Five or more integer digits leave the text longer than seven characters and
                    // lead into one of the unit branches.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // 16000000 gives "1600.000万" here.
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LongcaoConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // 1e10 gives "100.000亿" here.
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LongcaoConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        // Thirteen to sixteen integer digits give "d.ddd兆" through "dddd.ddd兆".
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LongcaoConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        // Seventeen or more integer digits give "d.ddd兆兆" and longer.
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LongcaoConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Sent as formatted when no unit applies.
                    KayValuesUpdate t_aaaaa = new KayValuesUpdate("LongcaoConsume", t_string);
                    evePlayerFarmingData( t_aaaaa );
              }
          }
        }
        /// <summary>
        /// Longcao output, keyed "LongcaoProduce", formatted like LongcaoConsume.
        /// </summary>
        public float LongcaoProduce {//产出
          get { return _FloLongcaoProduce; }
          set {
              _FloLongcaoProduce = value;
              if(evePlayerFarmingData != null) { 
                var t_float = float.Parse(LongcaoProduce.ToString());
                    // As in the other setters, the branch depends only on this text's length.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // 12345.5 gives "1.234万" here.
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LongcaoProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // 500000000 gives "5.000亿" here.
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LongcaoProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LongcaoProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LongcaoProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Sent as formatted when no unit applies.
                    KayValuesUpdate tt_aaaaa = new KayValuesUpdate("LongcaoProduce", t_string);
                    evePlayerFarmingData( tt_aaaaa );
               }
          }
        }
        /// <summary>
        /// Sent as an int under "LongcaoYear".
        /// </summary>
        public int LongcaoYear {//种植年份
          get { return _IntLongcaoYear; }
          set {
              _IntLongcaoYear = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LongcaoYear", LongcaoYear);
                        evePlayerFarmingData(t_kayValuesUpdate); 
             }
          }
        }
        /// <summary>
        /// Forwarded unchanged under "LongcaoTitleYear".
        /// </summary>
        public string LongcaoTitleYear {//标题
          get { return _STLongcaoTitleYear; } 
          set {
              _STLongcaoTitleYear = value;
              if(evePlayerFarmingData != null) {
                  KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LongcaoTitleYear", LongcaoTitleYear);
                   evePlayerFarmingData(t_kayValuesUpdate); 
              }
          }
        }
        /// <summary>
        /// Sent as a raw float under "LongcaoSpeed".
        /// </summary>
        public float LongcaoSpeed {//种植速度
          get { return _FloLongcaoSpeed; } 
          set {
              _FloLongcaoSpeed = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("LongcaoSpeed", LongcaoSpeed);
                  evePlayerFarmingData(t_kayValuesUpdate); 
              }  
           }

        }
        
        /// <summary>
        /// Silent setter.
        /// </summary>
        public int LongcaoIndex {//属于第几个
          get { return _IntLongcaoIndex; }
          set { _IntLongcaoIndex = value; }

        }
        //墨花
        public float FlowerConsume {//消耗 
          get { return _FloFlowerConsume; }
          // Flower consumption, keyed "FlowerConsume", with the shared formatting steps.
          set { 
              _FloFlowerConsume = value;
              if(evePlayerFarmingData != null) {
                   float t_float = float.Parse(FlowerConsume.ToString());
                    // The text length sets the unit: 8 to 11 characters give 万, 12 to 15 give 亿,
                    // 16 to 19 give 兆, and 20 or more give 兆兆.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // 250000 gives "25.000万" here.
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("FlowerConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // 4000000000 gives "40.000亿" here.
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("FlowerConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        // The value over 10^12, cut to three decimals.
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("FlowerConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        // The value over 10^16, cut to three decimals.
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("FlowerConsume", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Sent as formatted when no unit applies.
                    KayValuesUpdate t_aaaaa = new KayValuesUpdate("FlowerConsume", t_string);
                    evePlayerFarmingData( t_aaaaa );
              }
          }
        }
        /// <summary>
        /// Flower output, keyed "FlowerProduce", formatted like FlowerConsume.
        /// </summary>
        public float FlowerProduce {//产出
          get { return _FloFlowerProduce; }
          set {
              _FloFlowerProduce = value;
              if(evePlayerFarmingData != null) { 
                var t_float = float.Parse(FlowerProduce.ToString());
                    // Same length-driven branch choice as every rate setter.
                    var t_string = t_float.ToString("0.00");
                    //长度7以上加个万
                    if (t_string.Length > 7 && t_string.Length < 12) {
                        //得到万
                        t_string = t_string.Substring(0, t_string.Length - 4);
                        // 99999.5 gives "9.999万" here.
                        t_string += "万";
                        //得到 1.0000 这种格式
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
      
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("FlowerProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //12-16之间 3-4个Q
                    if (t_string.Length >= 12 && t_string.Length < 16) {
                        // 2500000000 gives "25.000亿" here.
                        t_string = t_string.Substring(0, t_string.Length - 8);
                        t_string += "亿";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("FlowerProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //16-20 5-6个
                    if (t_string.Length >= 16 && t_string.Length < 20) {
                        t_string = t_string.Substring(0, t_string.Length - 12);
                        t_string += "兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 4) + "." + t_string.Substring(t_string.Length - 4);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("FlowerProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    //20 推算2-3 Q
                    if (t_string.Length >= 20) {
                        t_string = t_string.Substring(0, t_string.Length - 16);
                        t_string += "兆兆";
                        string t_Str = t_string.Substring(0, t_string.Length - 5) + "." + t_string.Substring(t_string.Length - 5);
                        KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("FlowerProduce", t_Str);
                        evePlayerFarmingData( t_kayValuesUpdate );
                        return;
                    }
                    // Sent as formatted when no unit applies.
                    KayValuesUpdate tt_aaaaa = new KayValuesUpdate("FlowerProduce", t_string);
                    evePlayerFarmingData( tt_aaaaa );
               }
          }
        }
        /// <summary>
        /// Sent as an int under "FlowerYear".
        /// </summary>
        public int FlowerYear {//种植年份
          get { return _IntFlowerYear; }
          set {
              _IntFlowerYear = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("FlowerYear", FlowerYear);
                        evePlayerFarmingData(t_kayValuesUpdate); 
             }
          }
        }
        /// <summary>
        /// Forwarded unchanged under "FlowerTitleYear".
        /// </summary>
        public string FlowerTitleYear {//标题
          get { return _STFlowerTitleYear; } 
          set {
              _STFlowerTitleYear = value;
              if(evePlayerFarmingData != null) {
                  KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("FlowerTitleYear", FlowerTitleYear);
                   evePlayerFarmingData(t_kayValuesUpdate); 
              }
          }
        }
        /// <summary>
        /// Sent as a raw float under "FlowerSpeed".
        /// </summary>
        public float FlowerSpeed {//种植速度
          get { return _FloFlowerSpeed; } 
          set {
              _FloFlowerSpeed = value;
              if(evePlayerFarmingData != null) {
                 KayValuesUpdate t_kayValuesUpdate = new KayValuesUpdate("FlowerSpeed", FlowerSpeed);
                  evePlayerFarmingData(t_kayValuesUpdate); 
              }  
           }

        }
        
        /// <summary>
        /// Silent setter.
        /// </summary>
        public int FlowerIndex {//属于第几个
          get { return _IntFlowerIndex; }
          set { _IntFlowerIndex = value; }

        }
        
        //构造
        private PlayerFarmingData() {}
        /// <summary>
        /// Takes the values in a fixed order: the dragon count first, then for each crop in the
        /// order Lucidum, Ginseng, Litchi, Pumpkin, Durian, Pitaya, Bromel, Mango, Longcao, Flower
        /// the six values consume, produce, year, title, speed and index. That makes 61 parameters,
        /// and since most of them share a type, two swapped arguments still compile.
        /// </summary>
        public PlayerFarmingData(int DevourNum,float LucidumConsume,float LucidumProduce,int LucidumYear,string LucidumTitleYear,
        float LucidumSpeed,int LucidumIndex,float GinsengConsume,float GinsengProduce,int GinsengYear,string GinsengTitleYear,
        float GinsengSpeed,int GinsengIndex,float LitchiConsume,float LitchiProduce,int LitchiYear,string LitchiTitleYear,
        float LitchiSpeed,int LitchiIndex,float PumpkinConsume,float PumpkinProduce,int PumpkinYear,string PumpkinTitleYear,
        float PumpkinSpeed,int PumpkinIndex,float DurianConsume,float DurianProduce,int DurianYear,string DurianTitleYear,
        float DurianSpeed,int DurianIndex,float PitayaConsume,float PitayaProduce,int PitayaYear,string PitayaTitleYear,
        float PitayaSpeed,int PitayaIndex,float BromelConsume,float BromelProduce,int BromelYear,string BromelTitleYear,
        float BromelSpeed,int BromelIndex,float MangoConsume,float MangoProduce,int MangoYear,string MangoTitleYear,
        float MangoSpeed,int MangoIndex,float LongcaoConsume,float LongcaoProduce,int LongcaoYear,string LongcaoTitleYear,
        float LongcaoSpeed,int LongcaoIndex,float FlowerConsume,float FlowerProduce,int FlowerYear,string FlowerTitleYear,
        float FlowerSpeed,int FlowerIndex) {
            // Fields are written directly rather than through the properties, so construction
            // raises no event and does no unit formatting; listeners receive nothing until a
            // property is assigned afterwards.
            this._IntDevourNum = DevourNum;
        this._FloLucidumConsume=LucidumConsume;this._FloLucidumProduce=LucidumProduce;
            // The title reference is stored as given, null included.
            this._IntLucidumYear=LucidumYear;this._STLucidumTitleYear=LucidumTitleYear;
            // The slot is set here; after construction only LucidumIndex changes it.
            this._FloLucidumSpeed=LucidumSpeed;this._IntLucidumIndex=LucidumIndex;
        this._FloGinsengConsume=GinsengConsume;this._FloGinsengProduce=GinsengProduce;
            this._IntGinsengYear=GinsengYear;this._STGinsengTitleYear=GinsengTitleYear;
            this._FloGinsengSpeed=GinsengSpeed;this._IntGinsengIndex=GinsengIndex;
        this._FloLitchiConsume=LitchiConsume;this._FloLitchiProduce=LitchiProduce;
            this._IntLitchiYear=LitchiYear;this._STLitchiTitleYear=LitchiTitleYear;
            this._FloLitchiSpeed=LitchiSpeed;this._IntLitchiIndex=LitchiIndex;
        this._FloPumpkinConsume=PumpkinConsume;this._FloPumpkinProduce=PumpkinProduce;
            this._IntPumpkinYear=PumpkinYear;this._STPumpkinTitleYear=PumpkinTitleYear;
            this._FloPumpkinSpeed=PumpkinSpeed;this._IntPumpkinIndex=PumpkinIndex;
        this._FloDurianConsume=DurianConsume;this._FloDurianProduce=DurianProduce;
            this._IntDurianYear=DurianYear;this._STDurianTitleYear=DurianTitleYear;
            this._FloDurianSpeed=DurianSpeed;this._IntDurianIndex=DurianIndex;
        this._FloPitayaConsume=PitayaConsume;this._FloPitayaProduce=PitayaProduce;
            this._IntPitayaYear=PitayaYear;this._STPitayaTitleYear=PitayaTitleYear;
            this._FloPitayaSpeed=PitayaSpeed;this._IntPitayaIndex=PitayaIndex;
        this._FloBromelConsume=BromelConsume;this._FloBromelProduce=BromelProduce;
            this._IntBromelYear=BromelYear;this._STBromelTitleYear=BromelTitleYear;
            this._FloBromelSpeed=BromelSpeed;this._IntBromelIndex=BromelIndex;
        this._FloMangoConsume=MangoConsume;this._FloMangoProduce=MangoProduce;
            this._IntMangoYear=MangoYear;this._STMangoTitleYear=MangoTitleYear;
            this._FloMangoSpeed=MangoSpeed;this._IntMangoIndex=MangoIndex;
        this._FloLongcaoConsume=LongcaoConsume;this._FloLongcaoProduce=LongcaoProduce;
            this._IntLongcaoYear=LongcaoYear;this._STLongcaoTitleYear=LongcaoTitleYear;
            this._FloLongcaoSpeed=LongcaoSpeed;this._IntLongcaoIndex=LongcaoIndex;
        this._FloFlowerConsume=FlowerConsume;this._FloFlowerProduce=FlowerProduce;
            this._IntFlowerYear=FlowerYear;this._STFlowerTitleYear=FlowerTitleYear;
            // The Flower group closes the list; adding a crop means new fields, six properties,
            // new parameters and another assignment group here.
            this._FloFlowerSpeed=FlowerSpeed;this._IntFlowerIndex=FlowerIndex;
        }
    }
    #endregion
}
