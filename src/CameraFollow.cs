public class CameraFollow : UnityEngine.MonoBehaviour {
    public float interpVelocity;
    public float minDistance;
    public float followDistance;
    public UnityEngine.GameObject target;
    public UnityEngine.Vector3 offset;
    private UnityEngine.Vector3 targetPos;
    public CameraFollow() {
    }
    private void Start() {
        targetPos = base.transform.position;
    }
    private void FixedUpdate() {
        cameraFollow();
    }
    private void cameraFollow() {
        // A destroyed target also tests false here.
        if (target) {
            UnityEngine.Vector3 cameraPos = base.transform.position;
            // Flattening the depth gap keeps the direction in the XY plane, so the camera keeps
            // its own z apart from offset.z.
            cameraPos.z = target.transform.position.z;
            {
                UnityEngine.Vector3 targetDirection = target.transform.position - cameraPos;
                // Speed grows with distance: a target 10 units away gives 50 units per second.
                interpVelocity = targetDirection.magnitude * 5f;
                targetPos = base.transform.position + targetDirection.normalized * interpVelocity * UnityEngine.Time.deltaTime;
                // Each call covers a quarter of the gap to the offset point, so the camera eases
                // in without snapping.
                base.transform.position = UnityEngine.Vector3.Lerp(base.transform.position, targetPos + offset, 0.25f);
            }
        }
    }
}
