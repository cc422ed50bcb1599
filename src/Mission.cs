using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 任务
/// </summary>
public class Mission : MonoBehaviour
{
    public static Mission Instance;
    /// <summary>
    /// This level's checkpoints, added by SaveMan when the scene starts.
    /// </summary>
    public List<Transform> point = new List<Transform>();

    void Awake()
    {
        Instance = this;
    }
}
