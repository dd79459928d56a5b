/*
 * Wraps Unity's Android runtime permission API. One method asks for a permission the user has not
 * granted, and the other reports whether it is granted. Both set the shared bool_Permission flag
 * on GameData_StatisticalAnalysi._Instance to false when it is missing.
 */
using UnityEngine;

public static class AndroidPermissionMgr
{
   public static  void GetRequestPermission(string type) {
        if (!UnityEngine.Android.Permission.HasUserAuthorizedPermission(type))
        {
            // 没有权限 申请权限
            UnityEngine.Android.Permission.RequestUserPermission(type);
            GameData_StatisticalAnalysi._Instance.bool_Permission = false;
        }
    }


    public static bool GetPermission(string type)
    {
        bool boolPermission = UnityEngine.Android.Permission.HasUserAuthorizedPermission(type);
        if (!UnityEngine.Android.Permission.HasUserAuthorizedPermission(type))
        {
           boolPermission= UnityEngine.Android.Permission.HasUserAuthorizedPermission(type);
            Debug.Log(type + ":=" + boolPermission);
            // Only the missing case writes the flag, so a granted permission leaves it unchanged.
            GameData_StatisticalAnalysi._Instance.bool_Permission = false;
            return boolPermission;
        }
        return boolPermission;
    }





}
