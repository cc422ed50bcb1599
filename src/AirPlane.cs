using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The first value is set to 0 so a default state is on the floor.
/// </summary>
public enum PLANE_STATE
{
    FLOOR = 0,
    FLY,
    CRASH,
}

public enum PLANE_HEIGHT_STATE
{
    GROUND,
    /// <summary>
    /// Between the ground and low air, before takeoff.
    /// </summary>
    READY,//准备起飞
    LOW_AIR,
    HEIGHT_AIR,
}
