/*
 * Declares GlobalParameter in the Global namespace as an empty class with no members.
 */
using UnityEngine;

/// <summary>
/// 全局参数类
/// </summary>
namespace Global
{
    public class GlobalParameter
    {
        
    }
}
