/*
 * Runs a timed tutorial for flying the helicopter. Start picks the Chinese or English hint texts
 * from Common.is_CN, hides the mission objects and both control hints, then schedules
 * ChangeTips_Text to repeat. Each tick uses tips_index to show and animate, or hide again, one
 * on-screen control demo, writes the matching hint text and advances the index. Once the index
 * passes the last text, the repeat is cancelled, the hint box is hidden and the mission objects
 * appear. tips_index is the only state shared between ticks.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 新手引导
/// </summary>
public class NewUser : MonoBehaviour
{
    public RectTransform vertical_ui;
    public RectTransform move_ui;
    public AnimationClip landespace_ani;
    public AnimationClip vertical_ani;
    public Text tips;
    /// <summary>
    /// Index of the next hint to show; it also selects which control demo ChangeTips_Text switches
    /// on or off.
    /// </summary>
    private int tips_index=0;
    public GameObject mission_go;
    public GameObject mission_poiner;
    string[] teach_text_CN = new string[]
      {
        "新晋飞行员你好，在本教程中，你将学会如何驾驶你的直升飞机。" ,
      "首先，使用“右控制”起飞和上升。",
       "太棒了！" ,
        "然后使用“水平左控制”进行方向的控制。",
        "太棒了！",
      "最后使用“垂直右控制”前进后退。" ,
       "做的好！教程已结束。飞往前方检查点完成任务吧。"
      };
    string[] teach_text_EN = new string[]
      {
        "Hello new pilot, in this tutorial, you will learn how to fly your helicopter.",
        "First, use 'right control'to take off and rise.",
        "perfect!",
        "Then use 'horizontal left control' for direction control.",
        "perfect!",
        "Finally, use 'vertical right control' to move forward and backward.",
        "Well done! The tutorial is over. Fly to the checkpoint ahead and complete your mission."
      };
    string[] teach_text;
  private void Start()
    {
    // Chinese is the default; English replaces it only when Common.is_CN is false, and it is set
    // before the first tick reads it.
    teach_text = teach_text_CN;
      if (Common.is_CN == false)
      {
        teach_text = teach_text_EN;
      }
      print("start");
      // The mission and its pointer stay hidden for the whole tutorial and are shown only by the
      // final tick.
      mission_go.SetActive(false);
      mission_poiner.SetActive(false);
      vertical_ui.gameObject.SetActive(false);
      move_ui.gameObject.SetActive(false);
      tips.rectTransform.parent.gameObject.SetActive(true);
      // Shows the first hint at once, then one step every 5 seconds; the 7 hints take 35
      // seconds before the checkpoint appears.
      InvokeRepeating("ChangeTips_Text",0,5);
    }

    void ChangeTips_Text()
    {
      // With 7 texts, the eighth tick (index 7) ends the tutorial; cancelling the repeat keeps it
      // from running again and indexing past the array.
      if (tips_index >= teach_text.Length)
      {
        CancelInvoke("ChangeTips_Text");
        tips.rectTransform.parent.gameObject.SetActive(false);
        mission_poiner.SetActive(true);
        mission_go.SetActive(true);
        return;
      }
      // Steps 1, 3 and 5 start a demo animation on a control hint and steps 2, 4 and 6 hide it, so
      // each demo lasts one 5-second step; step 0 only changes the text.
      if (tips_index == 1)
      {
        vertical_ui.gameObject.SetActive(true);
        vertical_ui.GetChild(0).gameObject.SetActive(true);
        vertical_ui.GetChild(0).GetComponent<Animation>().clip = vertical_ani;
        vertical_ui.GetChild(0).GetComponent<Animation>().Play();
      }else if (tips_index == 2)
      {
        vertical_ui.GetChild(0).gameObject.SetActive(false);
      }
      else if (tips_index == 3)
      {
        move_ui.gameObject.SetActive(true);
        move_ui.GetChild(0).GetChild(1).gameObject.SetActive(true);
        move_ui.GetChild(0).GetChild(1).GetComponent<Animation>().clip = landespace_ani;
        move_ui.GetChild(0).GetChild(1).GetComponent<Animation>().Play();
      }
      else if (tips_index == 4)
      {
        // Stopping leaves the animated child wherever the clip stopped it, so its position is
        // reset before step 5 reuses the same child.
        move_ui.GetChild(0).GetChild(1).GetComponent<Animation>().Stop();
        move_ui.GetChild(0).GetChild(1).localPosition = Vector3.zero;
        move_ui.GetChild(0).GetChild(1).gameObject.SetActive(false);
      }
      else if (tips_index == 5)
      {
        move_ui.GetChild(0).GetChild(1).gameObject.SetActive(true);
        // Step 5 reuses the move_ui child but plays the vertical clip on it.
        move_ui.GetChild(0).GetChild(1).GetComponent<Animation>().clip = vertical_ani;
        move_ui.GetChild(0).GetChild(1).GetComponent<Animation>().Play();
      }
      else if (tips_index == 6)
      {
        move_ui.GetChild(0).GetChild(1).gameObject.SetActive(false);
      }

      // The text is written after the demo switch and the index rises afterwards, so tick n always
      // shows teach_text[n].
      tips.text = teach_text[tips_index];
     
      tips_index++;

    }
}
