/*
 * Key-value settings read from an XML file under Resources: every element under the root gives
 * one AppSetting entry, its Key attribute mapped to its Value attribute.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

namespace Kernal
{
    /// <summary>
    /// XML 配置管理器
    /// </summary>
    public class ConfigManger : IConfigManger
    {
        private Dictionary<string, string> _AppSetting = new Dictionary<string, string>();

        /// <summary>
        /// AppData 配置
        /// </summary>
        public Dictionary<string, string> AppSetting
        {
            get { return _AppSetting; }
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        /// <param name="xmlPath">Resources 下的路径 (不带扩展名)</param>
        public ConfigManger(string xmlPath)
        {
            TextAsset xmlConfig = Resources.Load<TextAsset>(xmlPath);
            XElement root = XElement.Parse(xmlConfig.text);
            foreach (XElement item in root.Elements())
            {
                _AppSetting[(string)item.Attribute("Key")] = (string)item.Attribute("Value");
            }
        }

        /// <summary>
        /// 获取 AppSetting 配置个数
        /// </summary>
        public int GetAppSettingMaxNumber()
        {
            return _AppSetting.Count;
        }
    }
}
