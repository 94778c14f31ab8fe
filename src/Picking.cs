/*
 * Same bird-shooting loop as Picking2, with 190 birds over a wider area, a faster turn and a
 * shotgun shot: one click casts 120 rays at random pixels, costs two pellets and counts one shot.
 * Kills reach the stats through a per-bird frame counter after death rather than at the hit, so
 * several pellets striking one bird count once. The static arma_cargada is set to 0 after each
 * shot and is the flag Picking2 also reads.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable()] 
public class Picking : MonoBehaviour {
				public static int arma_cargada=1;
				public static int tiros_ahora;
				public static string objeto_pickeado="0";
    public GameObject target1;
    public static object myObjeto1;
    public GameObject target2;
    public static int numero2;
    public static int numerodepajaros;
    public Boo.Lang.List<bala> balas = new Boo.Lang.List<bala>();
    public Boo.Lang.List<pajaro> pajaros = new Boo.Lang.List<pajaro>();
	public int seguirRaton = 1;
    public static int distancia;
    public static float pickedx;
	public static float pickedy;
	public static float pickedz;
    public static Component pickeador;
    public static int cercaniaIndividuo1;
    public void Update(){
		
	// Space logs the total birds and shots to the console.
	if(Input.GetKeyDown("space"))
		Debug.Log(Menu.estadistica_pajaros_totales+" "+Menu.estadistica_tiros_totales);
		for (var i = 0; i < 190; i++) {
			// Live birds yaw 50 degrees/s at 6 units/s, one circle every 7.2 s with a radius of
			// about 6.9 units.
			if(pajaros[i].age>0){
				pajaros[i].entity.transform.Translate (Vector3.forward * 6 * Time.deltaTime);
				pajaros[i].entity.transform.Rotate(Vector3.up*50*Time.deltaTime);
			}
			else{
				// Above y 5 the shot bird tumbles forward; between 5 and 0.5 it gets no scripted
				// motion and keeps falling under the gravity set here.
				if(!(pajaros[i].entity.transform.position.y<=5)){
					//animación
					pajaros[i].entity.animation["Volar"].speed=2;
					pajaros[i].entity.transform.Translate (Vector3.forward * 5 * Time.deltaTime);
					pajaros[i].entity.transform.GetComponent<Rigidbody>().useGravity=true;
					//Fin animación
				 pajaros[i].entity.transform.Rotate (Vector3.right *155* Time.deltaTime);}
				 
				 // On landing, layer 2 (Unity's Ignore Raycast) stops grounded birds from blocking
				 // or taking pellets.
				 if(!(pajaros[i].entity.transform.position.y>=0.5f)){
					 pajaros[i].entity.layer=2;
					 pajaros[i].entity.collider.isTrigger=true;
					 pajaros[i].entity.animation["Volar"].speed=0;
					 pajaros[i].entity.transform.rigidbody.Sleep();
					 Vector3 vector = pajaros[i].entity.transform.position;
					 vector.y = 0.1f;
 					 pajaros[i].entity.transform.position = vector;	

					pajaros[i].entity.transform.Translate (Vector3.forward * 0 * Time.deltaTime);
					 pajaros[i].entity.transform.GetComponent<Rigidbody>().useGravity=false;
					pajaros[i].entity.transform.Rotate (Vector3.right * 0 * Time.deltaTime);
				}
				// contador rises once per frame after death, stops at 10 and never drops in this
				// code, so the block below runs on the one frame it equals 9 and each bird adds to
				// the kill stats at most once.
				if(pajaros[i].contador<10)
					pajaros[i].contador+=1;
				if(pajaros[i].contador==9){
					KongregateAPI.statValue+=1;
					Opciones.pajaros_muertos+=1;
					Menu.estadistica_pajaros_totales+=1;
				}
			}
		}
		if (seguirRaton != 0) {
		if (!Input.GetMouseButtonDown(0)) return;
		if(Opciones.subjuego==1){
			if(arma_cargada==1)
				if(!GameObject.Find("ArmaPre").animation.IsPlaying("Recargar")){
		       	 GameObject.Find("ArmaPre").animation.Play("Disparar");
				audio.Play();
				Opciones.numero_balines-=2;
				Menu.estadistica_tiros_totales+=1;
				tiros_ahora++;
				for(int l=0;l<120;l++){
			        // Integer Random.Range excludes the max, so pixels span x 360..439 and y
			        // 185..264, an 80-pixel square around (400,225).
			        Ray ray1 = Camera.main.ScreenPointToRay (new Vector2 (Random.Range(360,440),Random.Range(185,265)));
			        RaycastHit hit;
			        if (Physics.Raycast (ray1, out hit, 200)) {
			            Debug.DrawLine (ray1.origin, hit.point);
						Vector3 posicion = transform.position;
						posicion.x = hit.point.x;
    		            posicion.y = hit.point.y;
			            posicion.z = hit.point.z;
						transform.position = posicion;
						pickedx=hit.point.x;
						pickedy=hit.point.y;
						pickedz=hit.point.z;
		            	objeto_pickeado = hit.collider.gameObject.name;
						if(objeto_pickeado=="terreno"||objeto_pickeado=="Cube"){
							balas.Add (new bala ("J.R.","Tolkien",60, Instantiate (target1, new Vector3 (hit.point.x, hit.point.y, hit.point.z), Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject,0,0,0));
							numero2+=1;}
		
					}
					// Runs for every ray, hit or miss; repeat hits on one bird just reset its age
					// and replay the sound.
					for(int k=0;k<numerodepajaros;k++)
						if(objeto_pickeado==pajaros[k].entity.name){
							pajaros[k].age=0;
							GameObject.Find("PajaroPrefab").audio.Play();
					}
					// Cleared per ray so a ray that misses does not reuse the previous ray's name
					// and hit that bird again.
					objeto_pickeado="0";
					}
				arma_cargada=0;
				}}
		}
		
    }
    public void Main(){
		numero2=0;
		numerodepajaros=0;
	for (var j = 0; j<190; j++) {
		pajaros.Add (new pajaro ("J.R.","Tolkien",100,Instantiate (target2, new Vector3 (0, 0, 0), transform.rotation) as GameObject));
		numerodepajaros+=1;
		// Spread -193..192 in x and z, height 10..19.
		int randomX = Random.Range(-193, 193);
		Vector3 vector = pajaros[j].entity.transform.position;
 		vector.x = randomX;
		pajaros[j].entity.transform.position = vector;
   		int randomY = Random.Range(10, 20);
		vector = pajaros[j].entity.transform.position;
 		vector.y = randomY;
		pajaros[j].entity.transform.position = vector;	
    	int randomZ = Random.Range(-193, 193);
		vector = pajaros[j].entity.transform.position;
 		vector.z = randomZ;
		pajaros[j].entity.transform.position = vector;
		int randomAngle = Random.Range(0, 360);
		vector = pajaros[j].entity.transform.localEulerAngles;
		vector.y = randomAngle;
		pajaros[j].entity.transform.localEulerAngles = vector;	
			pajaros[j].entity.transform.GetComponent<Rigidbody>().useGravity=false;
		pajaros[j].entity.name="Pajaro"+numerodepajaros;
    }
    }
}
