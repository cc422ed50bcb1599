using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 转动控制UI
/// </summary>
public class RotatePanel : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public Transform camera_rotate;
    public void OnBeginDrag(PointerEventData eventData)
    {
        
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Turns only about Y; a drag of 30 pixels gives 10 degrees.
        camera_rotate.Rotate(new Vector3(0, eventData.delta.x/3, 0));
    }

    public void OnEndDrag(PointerEventData eventData)
    {
    }
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
