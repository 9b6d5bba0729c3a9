/*
 * Eases the camera toward a target object on each physics step while keeping the camera's own
 * depth.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
    public float interpVelocity;
    public float minDistance;
    public float followDistance;
    public GameObject target;
    public Vector3 offset;
    private Vector3 targetPos;
    private void Start() {
        targetPos = transform.position;
    }
    private void FixedUpdate() {
        cameraFollow();
    }
    private void cameraFollow() {
        if (target) {
            Vector3 cameraPos = transform.position;
            // Matching z to the target leaves the direction's z at zero, so the camera stays at
            // its own depth.
            cameraPos.z = target.transform.position.z;
            Vector3 targetDirection = target.transform.position - cameraPos;
            // For example, a target 2 units away gives a speed of 10.
            interpVelocity = targetDirection.magnitude * 5f;
            targetPos = transform.position + targetDirection.normalized * interpVelocity * Time.deltaTime;
            // Each step moves a quarter of the remaining gap to the offset point.
            transform.position = Vector3.Lerp(transform.position, targetPos + offset, 0.25f);
        }
    }
}
