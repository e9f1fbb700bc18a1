/*
 * Spins the object about its world Y axis every frame, decreasing its yaw by angle_y degrees per
 * second.
 */
using UnityEngine;

public class AutoRotation : MonoBehaviour
{
    public int angle_y = 100;
    // Use this for initialization
    void Start() {

    }
    private void LateUpdate() {
        Vector3 eulerAngles = transform.eulerAngles;
        eulerAngles.y -= Time.deltaTime * angle_y;

        transform.eulerAngles = eulerAngles;
    }
}
