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

/// <summary>
/// 飞机
/// </summary>
public class AirPlane : MonoBehaviour
{
    public static AirPlane Instance;
    public Propeller propeller;
    /// <summary>
    /// Degrees a second that the rotors turn, handed to the propeller when the game starts.
    /// </summary>
    public float propeller_speed = 720;
    /// <summary>
    /// The passenger whom a checkpoint sent walking to the plane.
    /// </summary>
    Transform walk_man;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        propeller.PropellerRotateSpeed = propeller_speed;
    }

    void OnTriggerEnter(Collider other)
    {
        Parking parking = other.GetComponent<Parking>();
        if (parking)
        {
            if (parking.man)
            {
                walk_man = parking.man;
            }
            parking.CallBack(GameObject.Find("Main Camera").transform);
        }
        else if (other.transform == walk_man)
        {
            //乘客登机
            other.gameObject.SetActive(false);
        }
    }
}
