using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 检查点
/// </summary>
public class SaveMan : MonoBehaviour
{
   
    /// <summary>
    /// Checkpoints for this level, added to the mission in list order when the scene starts.
    /// </summary>
    public List<Transform> point = new List<Transform>();//检查点


    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < point.Count; i++)
        {
            //添加到任务
            Mission.Instance.point.Add(point[i]);
        }
    }
}
