/*
 * Log writer: Write passes one line to Debug.Log.
 */
using UnityEngine;

namespace Kernal
{
    /// <summary>
    /// 日志
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// 写入一行日志
        /// </summary>
        public static void Write(string msg)
        {
            Debug.Log(msg);
        }
    }
}
