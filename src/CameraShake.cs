using UnityEngine;

/// <summary>
/// Sits on the main camera: while by_CameraShakeActive is 1 the camera jitters around the spot it
/// stood on at the start, for fl_ShakeTime seconds; then it stands there again and the flag goes
/// back to 0, ready for the next shake.
/// </summary>
public class CameraShake : MonoBehaviour {
	
	public byte by_CameraShakeActive;
	public float fl_ShakeTime = 0.3f;
	public float fl_ShakePower = 0.2f;
	
	private float fl_ShakeTimer;
	private Vector3 v3_StartPosition;
	
	void Start () {
		v3_StartPosition = transform.position;
	}
	
	void Update () {
		
		if (by_CameraShakeActive == 1){
			fl_ShakeTimer = fl_ShakeTimer + (1f * Time.deltaTime);
			if (fl_ShakeTimer >= fl_ShakeTime){
				fl_ShakeTimer = 0.0f;
				by_CameraShakeActive = 0;
				transform.position = v3_StartPosition;
			}else{
				transform.position = v3_StartPosition + new Vector3(Random.Range(-fl_ShakePower,fl_ShakePower),Random.Range(-fl_ShakePower,fl_ShakePower),0f);
			}
		}
	}
}
