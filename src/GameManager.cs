using UnityEngine;

/// <summary>
/// 游戏管理
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        SDK.GameStart();
    }

    /// <summary>
    /// Saves 3 stars for the current level, which the task panel then shows, and tells the
    /// Android side.
    /// </summary>
    public void GameWin()
    {
        Common.Save_Level_Star_Num(Common.Cur_Lv - 1, 3);
        SDK.GameWin();
    }
}
