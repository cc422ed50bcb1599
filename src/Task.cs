/*
 * Refills the level brief each time the panel is enabled: mission text in the chosen language,
 * level number and earned stars for Common.Cur_Lv. Texts and stars use Cur_Lv minus one, so levels
 * are one-based; Cur_Lv of 0 would index -1.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 任务简介
/// </summary>
public class Task : MonoBehaviour
{
    public Text Title_text;
    public Text Title_shader;
    public Text Task_text;
    public Text Task_shader;
    public RectTransform Star;
    private void OnEnable()
    {
        if (Common.is_CN)
        {
            //关卡任务
            Task_shader.text = Common.Task_Mission_text[Common.Cur_Lv - 1];
            Task_text.text = Common.Task_Mission_text[Common.Cur_Lv - 1];
        }
        else
        {
            Task_shader.text = Common.Task_Mission_text_EN[Common.Cur_Lv - 1];
            Task_text.text = Common.Task_Mission_text_EN[Common.Cur_Lv - 1];
        }
        //关卡数
        Title_shader.text = Common.Cur_Lv.ToString();
        Title_text.text = Common.Cur_Lv.ToString();
        Star.gameObject.SetActive(true);
        //得到关卡获得星星评分
        int num = Common.Get_Level_Star_Num(Common.Cur_Lv - 1);
        for (int i = 0; i < Star.childCount; i++)
        {

            // Lights the first num stars; num 2 with 3 slots lights slots 0 and 1.
            Star.GetChild(i).GetChild(0).gameObject.SetActive(i < num);
        }

    }
}
