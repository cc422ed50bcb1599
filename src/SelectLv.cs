/*
 * Drives the level and mode menu. Start begins loading the Game scene but holds its activation,
 * and the buttons later release it. A level button stores its number in Common.Cur_Lv and opens
 * the task panel; starting a locked level or freedom mode instead asks the Android activity to
 * unlock it, and UnlockLevel or UnlockFreedom save the unlock and release the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectLv : MonoBehaviour
{
    public GameObject ChooseMode;
    public GameObject Level_Mode;
    public RectTransform level_panel;
    public RectTransform task_panel;

    private AsyncOperation async;

    // Start is called before the first frame update
    void Start()
    {
        // With activation held, the load stops short of switching, so setting the flag later
        // switches at once.
        async = SceneManager.LoadSceneAsync("Game");
        async.allowSceneActivation = false;
        for (int i = 1; i < level_panel.childCount; i++)
        {
            // Child 0 is left untouched; child i gets label i+1, so child 2 reads "3".
            level_panel.GetChild(i).name = (i + 1).ToString();
            level_panel.GetChild(i).Find("on/shader").GetComponent<Text>().text = (i + 1).ToString();
            level_panel.GetChild(i).Find("on/Text").GetComponent<Text>().text = (i + 1).ToString();
            level_panel.GetChild(i).GetChild(1).gameObject.SetActive(true);
        }
    }


    /// <summary>
    /// 选择关卡
    /// </summary>
    public void Btn_SelectLv(Text text)
    {
        // The label parsed here is the number Start wrote; non-numeric text would make int.Parse
        // throw.
        Common.Cur_Lv = int.Parse(text.text);
        task_panel.gameObject.SetActive(true);
    }

    public void Btn_CloseTask()
    {
        task_panel.gameObject.SetActive(false);
    }

    public void Btn_StartGame()
    {
        // Get_Level_Lock returning false means still locked, so the scene stays held.
        if (Common.Get_Level_Lock(Common.Cur_Lv)==false)
        {
            print("观看视频解锁关卡");
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("UnlockLevel");
                }
            }
            return;
        }
        async.allowSceneActivation = true;
    }

    public void UnlockLevel()
    {
        Common.Save_Level_Lock(Common.Cur_Lv);
        async.allowSceneActivation = true;
    }
    public void Btn_Back()
    {
        if (ChooseMode.activeSelf)
        {
            SceneManager.LoadScene("Main");
            return;
        }
        Level_Mode.SetActive(false);
        ChooseMode.SetActive(true);
    }

    public void Btn_FreedomMode()
    {
        if (Common.Get_FreedomMode_Lock()==false)
        {
            print("观看视频解锁自由模式");
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("UnlockFreedom");
                }
            }
            return;
        }
        async.allowSceneActivation = true;
        Common.is_Freedom = true;
    }
    public void UnlockFreedom()
    {
        Common.Set_FreedomMode_Lock();
        Common.is_Freedom = true;
        async.allowSceneActivation = true;
    }

    public void Btn_LevelMode()
    {
        Level_Mode.SetActive(true);
        ChooseMode.SetActive(false);
        // Clearing the flag makes the loaded game run as a level.
        Common.is_Freedom = false;
    }



    // Update is called once per frame
    void Update()
    {
    }
}
