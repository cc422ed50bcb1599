/*
 * Drives the plane selection screen. Start loads SelectLv with activation held, marks the stored
 * plane and shows its model. Common.Cur_AirPlane_Index is zero-based into air_par, while
 * choose_par slots and the lock checks use index plus one. Left and right wrap around the list.
 * Choice releases the scene for an unlocked plane or asks the Android activity to unlock it;
 * UnlockAirplane saves that unlock and releases the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 选择飞机
/// </summary>
public class SeletAirManager : MonoBehaviour
{
    public Transform choose_par;
    public Transform air_par;
    public RectTransform circle;
    public RectTransform white;

    public GameObject go_lock;

    AsyncOperation asyn;

    // Start is called before the first frame update
    void Start()
    {

        asyn = SceneManager.LoadSceneAsync("SelectLv");
        asyn.allowSceneActivation = false;
        // Only Start moves the white marker; later changes move just the circle.
        circle.transform.position = choose_par.GetChild(Common.Cur_AirPlane_Index+1).position;
        white.transform.position = choose_par.GetChild(Common.Cur_AirPlane_Index + 1).position;
        go_lock.SetActive(false);
        air_par.GetChild(Common.Cur_AirPlane_Index).gameObject.SetActive(true);
    }

    /// <summary>
    /// index is the one-based slot number, so slot 3 selects plane model 2.
    /// </summary>
    public void SeletAirPlane(int index)
    {

        // Hiding the old model before the index changes keeps one model visible.
        air_par.GetChild(Common.Cur_AirPlane_Index).gameObject.SetActive(false);
        circle.transform.position = choose_par.GetChild(index).position;
        Common.Cur_AirPlane_Index = index - 1;
        air_par.GetChild(Common.Cur_AirPlane_Index).gameObject.SetActive(true);
        if (Common.Get_AirPlane_Lock(index) == false)
        {
            go_lock.SetActive(true);
            return;
        }
        go_lock.SetActive(false);
    }

    public void Choice()
    {
        // A true result means the plane may be used.
        if (Common.Get_AirPlane_Lock(Common.Cur_AirPlane_Index + 1))
        {
            print("aa");
            asyn.allowSceneActivation = true;
        }
        else
        {
            print("观看视频解锁飞机");
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("UnlockAirplane");
                }
            }
        }

    }

    public void UnlockAirplane()
    {
        Common.Save_AirPlane_Lock(Common.Cur_AirPlane_Index + 1);
        asyn.allowSceneActivation = true;
    }

    public void Btn_Left()
    {
        air_par.GetChild(Common.Cur_AirPlane_Index).gameObject.SetActive(false);
        // Wraps from the first plane to the last, e.g. with 4 models index 0 becomes 3.
        Common.Cur_AirPlane_Index--;
        if (Common.Cur_AirPlane_Index < 0)
        {
            Common.Cur_AirPlane_Index = air_par.childCount - 1;
        }
        circle.transform.position = choose_par.GetChild(Common.Cur_AirPlane_Index + 1).position;
        air_par.GetChild(Common.Cur_AirPlane_Index).gameObject.SetActive(true);
        if (Common.Get_AirPlane_Lock(Common.Cur_AirPlane_Index + 1) == false)
        {
            go_lock.SetActive(true);
            return;
        }
        go_lock.SetActive(false);
    }
    public void Btn_Right()
    {
        air_par.GetChild(Common.Cur_AirPlane_Index).gameObject.SetActive(false);
        Common.Cur_AirPlane_Index++;
        // Wraps from the last plane back to the first.
        if (Common.Cur_AirPlane_Index >= air_par.childCount)
        {
            Common.Cur_AirPlane_Index = 0;
        }
        circle.transform.position = choose_par.GetChild(Common.Cur_AirPlane_Index + 1).position;
        air_par.GetChild(Common.Cur_AirPlane_Index).gameObject.SetActive(true);
        if (Common.Get_AirPlane_Lock(Common.Cur_AirPlane_Index + 1) == false)
        {
            go_lock.SetActive(true);
            return;
        }
        go_lock.SetActive(false);
    }

}
