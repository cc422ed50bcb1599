using UnityEngine;

/// <summary>
/// 公共数据：语言、模式、当前关卡与飞机，以及存在 PlayerPrefs 中的解锁和星星
/// </summary>
public static class Common
{
    /// <summary>
    /// True where the system language is Chinese; the texts are then shown in Chinese.
    /// </summary>
    public static bool is_CN = Application.systemLanguage == SystemLanguage.Chinese;
    public static bool is_Freedom;
    /// <summary>
    /// The chosen level, counted from 1.
    /// </summary>
    public static int Cur_Lv = 1;

    /// <summary>
    /// Index of the chosen aircraft model, from 0; saved, so the next start shows it again.
    /// </summary>
    public static int Cur_AirPlane_Index
    {
        get
        {
            return PlayerPrefs.GetInt("Cur_AirPlane_Index", 0);
        }
        set
        {
            PlayerPrefs.SetInt("Cur_AirPlane_Index", value);
        }
    }

    /// <summary>
    /// True where the aircraft of this picker slot, counted from 1, is open; slot 1 is open from
    /// the start.
    /// </summary>
    public static bool Get_AirPlane_Lock(int slot)
    {
        return slot == 1 || PlayerPrefs.GetInt("AirPlane_Lock_" + slot) == 1;
    }

    public static void Save_AirPlane_Lock(int slot)
    {
        PlayerPrefs.SetInt("AirPlane_Lock_" + slot, 1);
    }

    /// <summary>
    /// True where the level is open; level 1 is open from the start.
    /// </summary>
    public static bool Get_Level_Lock(int lv)
    {
        return lv == 1 || PlayerPrefs.GetInt("Level_Lock_" + lv) == 1;
    }

    public static void Save_Level_Lock(int lv)
    {
        PlayerPrefs.SetInt("Level_Lock_" + lv, 1);
    }

    /// <summary>
    /// True once freedom mode has been opened.
    /// </summary>
    public static bool Get_FreedomMode_Lock()
    {
        return PlayerPrefs.GetInt("FreedomMode_Lock") == 1;
    }

    public static void Set_FreedomMode_Lock()
    {
        PlayerPrefs.SetInt("FreedomMode_Lock", 1);
    }

    /// <summary>
    /// Stars won on the level at this index, counted from 0.
    /// </summary>
    public static int Get_Level_Star_Num(int lv_index)
    {
        return PlayerPrefs.GetInt("Level_Star_" + lv_index);
    }

    public static void Save_Level_Star_Num(int lv_index, int num)
    {
        PlayerPrefs.SetInt("Level_Star_" + lv_index, num);
    }

    /// <summary>
    /// 关卡任务, one a level in level order; the English array below keeps the same order.
    /// </summary>
    public static string[] Task_Mission_text = new string[]
    {
        "飞往前方的检查点。",
        "在检查点接上等候的乘客。",
        "接上检查点的乘客，再飞往最后一个检查点。"
    };
    public static string[] Task_Mission_text_EN = new string[]
    {
        "Fly to the checkpoint ahead.",
        "Pick up the passenger who waits at the checkpoint.",
        "Pick up the passenger at the checkpoint, then fly on to the last one."
    };
}
