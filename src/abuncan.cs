/*
 * Rocks the object: rot swings between about -0.6 and 0.6 at 4 units/s, driving a small x tilt;
 * holding w also sets z to rot and plays the sound.
 */
using UnityEngine;

[System.Serializable()] 
public class abuncan: MonoBehaviour {
public float rot;
public int rotar=1;
public void Update () {
 
  if(Input.GetKey("w")){
	Vector3 angulos = transform.eulerAngles;
	angulos.z =rot;
	transform.eulerAngles = angulos;
  }
  if(Input.GetKeyDown("w"))
	   audio.Play();
  if(Input.GetKeyUp("w"))
	   audio.Stop();
	
 Vector3 giro = transform.eulerAngles;
 giro.x =rot*0.1f;
 transform.eulerAngles = giro;
	
 if(rotar==1&& !(rot>=1))
    rot=rot+4*Time.deltaTime;
 if(rotar==0&& !(rot<=-1))
    rot=rot-4*Time.deltaTime;
	
 if(rot>0.6f)
	rotar=0;
 if(rot<-0.6f)
	rotar=1;

}
}
