/*
 * Lets a skill icon be dragged onto a placement hole. Each drop is recorded as a pair of entries
 * in GlobalParaMgr.Arry_GodSikll: the hole label's name, then this object's name. OnBeginDrag
 * stops the icon from blocking raycasts, OnDrag makes it follow the pointer, and OnEndDrag either
 * settles it in a hole or snaps it back to _OriginalPosition. Update watches the revoke button and
 * hooks up ClickRevoke when the button appears. ClickRevoke moves the icon to the same-named child
 * of the hole group and deletes its pair from the shared list.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Kernal;
using Global;
using View;
using DG.Tweening;

namespace Control
{
    public class Test_ChoiceGodSkill : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        GameObject _GodKong;     //上阵神技孔组
        CanvasGroup _CanvasGropu;        //画布组
        Vector3 _OriginalPosition;       //原始位置
        RectTransform _MyReTranfomr;        //保存个RectTransform减少get次数
        Image _Btn_Revoke;      //拖拽成功出现的按钮
        /// <summary>
        /// Filled by ClickRevoke with the skill name and the hole label name recorded just before
        /// it in the list.
        /// </summary>
        string R_itemName;
        string R_Inde;
        /// <summary>
        /// Set by OnEndDrag to the number of recorded hole labels plus one.
        /// </summary>
        int Num;        //上阵神技的数目

        /// <summary>
        /// True while the revoke button is hidden, so RigisterBtn runs once each time the button
        /// turns visible.
        /// </summary>
        bool Is_Eide = true;

        Text _HoleText;     //当前所在孔的标签

        void Start()
        {
            _CanvasGropu = GetComponent<CanvasGroup>();
            _MyReTranfomr = transform as RectTransform;
            _OriginalPosition = _MyReTranfomr.position;     //保存一下初始位置
            _GodKong = GameObject.FindGameObjectWithTag(Tag.Tag_GodSikllKong_Chioce_Or);
            // Child 0 is the icon's label Text and child 1 is the revoke button; the other methods
            // rely on this child order.
            _Btn_Revoke = transform.GetChild(1).GetComponent<Image>();
        }

        void Update()
        {
            if (Time.frameCount % 2 == 0)
            {
                // This is an edge check: registration fires only on the first even frame after the
                // button becomes active.
                if (_Btn_Revoke.gameObject.activeInHierarchy)
                {
                    if (Is_Eide)
                    {
                        RigisterBtn();
                        Is_Eide = false;
                    }

                }
                else
                {
                    Is_Eide = true;
                }

            }

        }

        void RigisterBtn()
        {
            // After a successful drop OnEndDrag leaves raycasts off, and this is where they are
            // turned back on.
            _CanvasGropu.blocksRaycasts = true;     //放出去
            if (_Btn_Revoke != null)
            {
                print("注册关卡按钮");
                EventTriggerListener.Get(_Btn_Revoke.gameObject).onClick -= ClickRevoke;
                EventTriggerListener.Get(_Btn_Revoke.gameObject).onClick += ClickRevoke;
            }
        }

        /// <summary>
        /// 点击撤回按钮发生的事件
        /// </summary>
        /// <param name="go"></param>
        void ClickRevoke(GameObject go)
        {
            print("撤回到初始位置");
            DisplayKong(gameObject.name);//展示神技孔
            if (_HoleText != null)
            {
                _HoleText.gameObject.SetActive(true);
                _HoleText = null;
            }
            int R_Index = 0;
            foreach (string item in GlobalParaMgr.Arry_GodSikll)
            {
                // R_Index counts from 1, so R_Index - 2 is the zero-based slot before the match.
                // For example, with ["1","S1"], "S1" matches at R_Index 2 and R_Inde becomes the
                // item at index 0, "1".
                R_Index++;
                if (item == gameObject.name)
                {
                    R_itemName = item;
                    R_Inde = (string)GlobalParaMgr.Arry_GodSikll[R_Index - 2];

                }
            }
            // Both entries of the pair are removed, which frees one of the counted hole labels for
            // OnEndDrag.
            GlobalParaMgr.Arry_GodSikll.Remove(R_Inde);
            GlobalParaMgr.Arry_GodSikll.Remove(R_itemName);

            foreach (var item in GlobalParaMgr.Arry_GodSikll)
            {
                print("item" + item);
            }

        }

        /// <summary>
        /// 展示已拖拽过后的孔对象
        /// </summary>
        /// <param name="skillName"> 技能名字</param>
        void DisplayKong(string skillName)
        {
            int R_Num = _GodKong.transform.childCount;

            for (int i = 0; i < R_Num; i++)
            {
                Image R_Img = _GodKong.transform.GetChild(i).GetComponent<Image>();
                // The hole group's children are matched by name against the skill name; a match
                // becomes the icon's new resting place and hides the revoke button.
                if (R_Img.name == skillName)
                {
                    gameObject.transform.position = R_Img.gameObject.transform.position;    //将技能放置在孔的位置
                    _OriginalPosition = R_Img.gameObject.transform.position;
                    _Btn_Revoke.gameObject.SetActive(false);
                }

            }

        }

        /// <summary>
        /// 开始拖拽执行处理
        /// </summary>
        /// <param name="evetData"></param>
        public void OnBeginDrag(PointerEventData evetData)
        {
            // With raycasts off, pointerEnter in OnEndDrag reports the object under the icon
            // rather than the icon itself.
            _CanvasGropu.blocksRaycasts = false;     //放出去
            // Moving to the last sibling draws the icon above its siblings while it is dragged.
            gameObject.transform.SetAsLastSibling();     //更改显示顺序

        }

        /// <summary>
        /// 拖拽中执行处理
        /// </summary>
        /// <param name="evetData"></param>
        public void OnDrag(PointerEventData evetData)
        {
            Vector3 R_Vector3;
            // The position is converted into the icon's plane using the press camera; if the
            // conversion fails, the icon stays where it is for that frame.
            if(RectTransformUtility.ScreenPointToWorldPointInRectangle(_MyReTranfomr,evetData.position,evetData.pressEventCamera,out R_Vector3))
            {
                _MyReTranfomr.position = R_Vector3;
                gameObject.transform.GetChild(0).GetComponent<Text>().gameObject.SetActive(false);

            }

        }

        /// <summary>
        /// 拖拽结束执行处理
        /// </summary>
        /// <param name="evetData"></param>
        public void OnEndDrag(PointerEventData evetData)
        {
            // For example, ["1","A","2","B"] gives Num 3 and the drop proceeds, while a further
            // "3","C" pair gives 4 and the drop is refused.
            Num = 1;//下一个数目
            print("拖拽后处理");
            foreach (string item in GlobalParaMgr.Arry_GodSikll)
            {
                if (item == "1")
                {
                    Num++;
                }

                if (item == "2")
                {
                    Num++;
                }

                if (item == "3")
                {
                    Num++;
                }

            }

            print("Num"+Num);

            if (Num > 3)
            {
                gameObject.transform.GetChild(0).GetComponent<Text>().gameObject.SetActive(true);
                _MyReTranfomr.position = _OriginalPosition;
                _CanvasGropu.blocksRaycasts = true;
                return;
            }

            // pointerEnter is the object under the pointer when the drag is released.
            GameObject R_GobjTarget = evetData.pointerEnter;    //拿到拖拽结束时遇到的对象

            if (R_GobjTarget != null)
            {
                if (R_GobjTarget.name.Equals("Img_GoalPosition"))      //判断放置孔
                {
                    _MyReTranfomr.position = R_GobjTarget.transform.position;    //将技能放置在孔的位置
                    _OriginalPosition = _MyReTranfomr.position;
                    gameObject.transform.GetChild(0).GetComponent<Text>().gameObject.SetActive(true);
                    int R_Old = GlobalParaMgr.Arry_GodSikll.IndexOf(gameObject.name);
                    if (R_Old > 0)
                    {
                        GlobalParaMgr.Arry_GodSikll.RemoveAt(R_Old);
                        GlobalParaMgr.Arry_GodSikll.RemoveAt(R_Old - 1);
                        if (_HoleText != null)
                        {
                            _HoleText.gameObject.SetActive(true);
                        }
                    }
                    Text R_Text = R_GobjTarget.gameObject.transform.GetChild(0).GetComponent<Text>();
                    R_Text.gameObject.SetActive(false);
                    _HoleText = R_Text;
                    // The hole's label name is stored first and the skill name second; ClickRevoke
                    // depends on this order.
                    string R_str = R_Text.name;     //存数组，之后展示
                    GlobalParaMgr.Arry_GodSikll.Add(R_str);
                    string R_skilName = gameObject.name;
                    GlobalParaMgr.Arry_GodSikll.Add(R_skilName);
                    View_ChioceGodSikll._Instance.DisplayEditBtn();
                    return;
                }

                else
                {
                    print("没有遇到目标点");
                    gameObject.transform.GetChild(0).GetComponent<Text>().gameObject.SetActive(true);
                    _MyReTranfomr.position = _OriginalPosition;
                    _CanvasGropu.blocksRaycasts = true;
                    return;
                }
            }
            // Reached when pointerEnter is null, meaning nothing was under the pointer on release.
            gameObject.transform.GetChild(0).GetComponent<Text>().gameObject.SetActive(true);   //以防神技选不对
            _MyReTranfomr.position = _OriginalPosition;
            _CanvasGropu.blocksRaycasts = true;
        }


    }


}
