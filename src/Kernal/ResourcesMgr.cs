/*
 * Resource loader. LoadResource loads an asset by its Resources path and keeps it in a cache when
 * asked, and LoadAsset loads a prefab the same way and returns a new instance of it. One instance
 * is created on the first GetInstance call.
 */
using System.Collections;
using UnityEngine;

namespace Kernal
{
    /// <summary>
    /// 资源加载管理器(带缓存)
    /// </summary>
    public class ResourcesMgr
    {
        private static ResourcesMgr _Instance;     //单例
        private Hashtable _HtCache;                //缓存 Key=路径 Value=资源

        private ResourcesMgr()
        {
            _HtCache = new Hashtable();
        }

        /// <summary>
        /// 得到实例
        /// </summary>
        public static ResourcesMgr GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new ResourcesMgr();
            }
            return _Instance;
        }

        /// <summary>
        /// 加载资源(Resources路径), isCache为真时放入缓存
        /// </summary>
        public T LoadResource<T>(string path, bool isCache = true) where T : UnityEngine.Object
        {
            T resource = _HtCache[path] as T;
            if (resource == null)
            {
                resource = Resources.Load<T>(path);
                if (isCache && resource != null)
                {
                    _HtCache[path] = resource;
                }
            }
            return resource;
        }

        /// <summary>
        /// 加载预设并克隆出一个实例
        /// </summary>
        public GameObject LoadAsset(string path, bool isCache)
        {
            GameObject prefab = LoadResource<GameObject>(path, isCache);
            return GameObject.Instantiate(prefab);
        }
    }
}
