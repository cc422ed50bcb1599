/*
 * Acts as a checkpoint that the plane reports contact to through CallBack. With a passenger, he
 * walks in a straight line toward the plane while the given camera tracks him each frame, until he
 * is deactivated; without one, the level is won.
 */
using UnityEngine;

/// <summary>
/// 检查站
/// </summary>
public class Parking : MonoBehaviour
{
    public Transform man;
    Transform MainCamera;
    bool is_move;

    /// <summary>
    /// 与飞机接触时
    /// </summary>
    /// <param name="_camera">摄像头</param>
    public void CallBack(Transform _camera)
    {
        if (man)
        {
            print("man");
            MainCamera = _camera;
            is_move = true;
            //小男孩播放行走动作
            man.GetComponent<Animator>().SetBool("walk", true);
            //计算行走方向
            dir = AirPlane.Instance.transform.position - man.position;
            dir.Normalize();
            man.LookAt(AirPlane.Instance.transform);
        }
        else
        {
            print("完成");
            //游戏胜利
            GameManager.Instance.GameWin();
        }
    }

    Vector3 dir = Vector3.zero;

    void Update()
    {
        if (is_move && man.gameObject.activeSelf)
        {
            MainCamera.LookAt(man);
            // Moves 4 units a second.
            man.position += dir * 4 * Time.deltaTime;
        }
    }
}
