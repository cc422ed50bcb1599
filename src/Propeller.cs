/*
 * Spins two rotor transforms each frame by speed times each direction component times the frame
 * time, in degrees. For example speed 720, direction (0,1,0) and a 0.02 s frame give 14.4 degrees
 * about y. Speed is set through a write-only property and stays 0, leaving the rotors still, until
 * set.
 */
using UnityEngine;
/// <summary>
/// 螺旋桨转动
/// </summary>
public class Propeller : MonoBehaviour
{
    public Transform propeller_1;
    public Transform propeller_2;

    /// <summary>
    /// 螺旋桨转动方向，随着飞机的状态而改变
    /// </summary>
    public Vector3 propeller_rotation_dir_1 = new Vector3(0, 1, 0);
    public Vector3 propeller_rotation_dir_2 = new Vector3(1, 0, 0);
    float propeller_rotate_speed;
    public float PropellerRotateSpeed
    {
        set
        {
            propeller_rotate_speed = value;
        }
    }
    void Update()
    {
        propeller_1.Rotate(Time.deltaTime* propeller_rotate_speed* propeller_rotation_dir_1.x, Time.deltaTime * propeller_rotate_speed * propeller_rotation_dir_1.y, Time.deltaTime * propeller_rotate_speed * propeller_rotation_dir_1.z);
        propeller_2.Rotate(Time.deltaTime * propeller_rotate_speed * propeller_rotation_dir_2.x, Time.deltaTime * propeller_rotate_speed * propeller_rotation_dir_2.y, Time.deltaTime * propeller_rotate_speed * propeller_rotation_dir_2.z);
    }
}
