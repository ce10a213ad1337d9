using UnityEngine;

/// <summary>
/// Camera follow: snaps onto the target at start, then eases toward it each frame.
/// </summary>
public class Chasing : MonoBehaviour {
	public GameObject player; //카메라가 따라갈 대상
	GameObject Target;

	public float CameraSpeed; //따라가는 속도
	public float CameraZ = -10; //z값 조정

	void Start(){
		Target = player;
		Vector3 pos = new Vector3(Target.transform.position.x, Target.transform.position.y, CameraZ); //카메라가 따라 갈 위치의 값
		transform.position = pos;
	}
	
	void LateUpdate() {
		Vector3 pos = new Vector3(Target.transform.position.x,Target.transform.position.y, CameraZ);//LateUpdate카메라가 따라 갈 위치의 값
		// Lerp by deltaTime*CameraSpeed moves a share of the gap each frame; at 60 fps and speed 6
		// that is 10%. A product of 1 or more snaps.
		transform.position = Vector3.Lerp(transform.position, pos, Time.deltaTime * CameraSpeed);
	}
}
