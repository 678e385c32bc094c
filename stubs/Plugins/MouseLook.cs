// Stand-in for Standard Assets' MouseLook: turns its object by the mouse axes times the sensitivities.
using UnityEngine;

public class MouseLook : MonoBehaviour
{
    public float sensitivityX = 15F;
    public float sensitivityY = 15F;

    void Update()
    {
        transform.Rotate(-Input.GetAxis("Mouse Y") * sensitivityY, Input.GetAxis("Mouse X") * sensitivityX, 0);
    }
}
