using UnityEngine;


[System.Serializable()] 
public class Zoom : MonoBehaviour {
public int zoom=30;
public int normal=47;

public float smooth=5;

public void Update(){
// Each frame closes the deltaTime*smooth share of the gap. At 60 fps with smooth 5, that is about
// 8% per frame, easing toward zoom (30) while "e" is held and back to normal (47) otherwise.
if (Input.GetKey("e"))
	camera.fieldOfView=Mathf.Lerp(camera.fieldOfView, zoom,Time.deltaTime *smooth);

else 
	camera.fieldOfView=Mathf.Lerp(camera.fieldOfView,normal,Time.deltaTime *smooth);

}
}
