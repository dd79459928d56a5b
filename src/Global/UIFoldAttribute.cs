/*
 * Inspector attribute that carries a fold label name and a foldEverything flag, false by default;
 * it holds data only and draws nothing itself.
 */
using UnityEngine;

namespace Global
{
    /// <summary>
    /// 折叠属性显示
    /// </summary>
    public class UIFoldAttribute : PropertyAttribute
    {
        public string name;
        public bool foldEverything;

        public UIFoldAttribute(string name, bool foldEverything=false)
        {
            this .foldEverything =foldEverything;
            this.name = name;
        }
    }
}
