using UnityEngine;
/// <summary>
/// 检查点特效
/// </summary>
public class Ring : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Starts at 1 so the first child stays put; only the later children rise.
        for (int i = 1; i < this.transform.childCount; i++)
        {
            this.transform.GetChild(i).Translate(0, 20 * Time.deltaTime,  0);
            // Each rising child climbs 20 units per second and wraps from a local height of 195
            // back to 5, taking about 9.5 seconds per loop.
            if (this.transform.GetChild(i).localPosition.y >= 195)
            {
                this.transform.GetChild(i).localPosition = new Vector3(0, 5, 0);
            }
        }
    }
}
