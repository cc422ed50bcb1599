/*
 * Sends game events to the Android side: each static method fetches the current activity through
 * UnityPlayer and calls a Java method with the same name and no arguments. The using blocks
 * dispose both Java references once the call returns. Nothing is returned, so any outcome stays on
 * the Java side.
 */
using UnityEngine;

/// <summary>
/// SDK接口
/// </summary>
public class SDK
{
    public static void GameStart()
    {
        //开始游戏
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            // currentActivity is the activity hosting the Unity player; the string passed to Call
            // must match a method name on it.
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("GameStart");
            }
        }
    }
    public static void GamePause()
    {
        //暂停游戏
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("GamePause");
            }
        }
    }
    /// <summary>
    /// Same pattern as GameStart, differing only in the Java method name.
    /// </summary>
    public static void GameWin()
    {
        //游戏胜利通知
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("GameWin");
            }
        }
    }
    public static void GameLose()
    {
        //游戏失败通知
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("GameLose");
            }
        }
    }
    public static void GameExit()
    {
        //退出游戏通知
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("GameExit");
            }
        }
    }
}
