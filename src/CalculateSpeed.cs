using UnityEngine;
/// <summary>
/// The speed of this object: the distance it moved since the last frame over that frame's time.
/// </summary>
public class CalculateSpeed : MonoBehaviour {

    public float speed;
    Vector3 lastPosition;

    void Start() {
        lastPosition = transform.position;
    }

    void Update() {
        speed = Vector3.Distance(transform.position, lastPosition) / Time.deltaTime;
        lastPosition = transform.position;
    }
}
