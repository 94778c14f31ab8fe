/*
 * Runs a bird-shooting mode: Main spawns 100 birds at random spots, and Update circles live birds,
 * drops shot ones to the ground and, on a left click, casts one ray from a fixed screen point.
 * Hits on terrain leave a spawned mark, and hits on a bird set its age to 0. Firing reads and
 * clears Picking.arma_cargada, so the loaded state is shared with the Picking class.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable()] 
public class Picking2 : MonoBehaviour {
	public static int arma_cargada=1;
	public static string objeto_pickeado="0";
    public GameObject target1;
    public static object myObjeto1;
    public GameObject target2;
    public static int numero2;
    public static int numerodepajaros;
    /// <summary>
    /// Marks left by shots on terrain, one entry per hit; numero2 counts them.
    /// </summary>
    public Boo.Lang.List<bala2> balas = new Boo.Lang.List<bala2>();
    /// <summary>
    /// Filled by Main; Update indexes 0 to 99 directly, so it must hold at least 100 entries before
    /// the first frame.
    /// </summary>
    public Boo.Lang.List<pajaro2> pajaros = new Boo.Lang.List<pajaro2>();
	public int seguirRaton = 1;
    public static int distancia;
    public static float pickedx;
	public static float pickedy;
	public static float pickedz;
    public static Component pickeador;
    public static int cercaniaIndividuo1;
    public void Update(){
				
		for (var i = 0; i < 100; i++) {
		// Age above 0 means alive: moving forward 6 units/s while yawing 9 degrees/s flies a
		// circle, one turn every 40 s.
		if(pajaros[i].age>0){
		pajaros[i].entity.transform.Translate (Vector3.forward * 6 * Time.deltaTime);
		pajaros[i].entity.transform.Rotate(Vector3.up*9*Time.deltaTime);}
		else{
			// Shot birds above y 1 get gravity and pitch at 155 degrees/s, tumbling as they drop.
			if(!(pajaros[i].entity.transform.position.y<=1)){
				pajaros[i].entity.animation["Volar"].speed=2;
				pajaros[i].entity.transform.Translate (Vector3.forward * 6 * Time.deltaTime);
				pajaros[i].entity.transform.GetComponent<Rigidbody>().useGravity=true;
			pajaros[i].entity.transform.Rotate (Vector3.right *155* Time.deltaTime);}
			// Below y 0.5 the bird is parked: layer 2 is Unity's Ignore Raycast layer, so later
			// shots pass it, and y is pinned to 0.1 with gravity off.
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
			pajaros[i].entity.transform.Rotate (Vector3.right * 0 * Time.deltaTime);}
		}		
		}
		if (seguirRaton != 0) {
		if (!Input.GetMouseButtonDown(0)) return;
		if(Opciones.subjuego==1){
		if(Picking.arma_cargada==1){
		if(!GameObject.Find("ArmaPre").animation.IsPlaying("Recargar")){
        GameObject.Find("ArmaPre").animation.Play("Disparar");
		audio.Play();
		Opciones.numero_balines-=1;
        // Always the same pixel (400,225), whatever the mouse position; hits beyond 200 units are
        // ignored.
        Ray ray1 = Camera.main.ScreenPointToRay (new Vector2 (400,225));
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
			balas.Add (new bala2 ("J.R.","Tolkien",60, Instantiate (target1, new Vector3 (hit.point.x, hit.point.y, hit.point.z), Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject,0,0,0));
			numero2+=1;}
			// Main names birds Pajaro1 to Pajaro100, so a name match finds the bird hit; this runs
			// only when the ray hit something.
			for(int k=0;k<numerodepajaros;k++)
		if(objeto_pickeado==pajaros[k].entity.name)
		{
			pajaros[k].age=0;
			KongregateAPI.statValue+=1;
			Opciones.pajaros_muertos+=1;
			GameObject.Find("PajaroPrefab").audio.Play();
		}
		}}
		// The weapon is marked unloaded after each shot.
		Picking.arma_cargada=0;}
		
		
		}
		
		}
    }
    public void Main(){
		numero2=0;
		numerodepajaros=0;
		
		for (var j = 0; j<100; j++) {
		// Each bird starts with age 100 at the origin, then has x, y, z and yaw replaced one at a
		// time.
		pajaros.Add (new pajaro2 ("J.R.","Tolkien",100,Instantiate (target2, new Vector3 (0, 0, 0), transform.rotation) as GameObject));
		numerodepajaros+=1;
		// Integer Random.Range excludes its max, so x and z fall in -33..32, y in 30..59 and yaw
		// in 0..359.
		int randomX = Random.Range(-33, 33);
		Vector3 vector = pajaros[j].entity.transform.position;
 		vector.x = randomX;
		pajaros[j].entity.transform.position = vector;
   		int randomY = Random.Range(30, 60);
		vector = pajaros[j].entity.transform.position;
 		vector.y = randomY;
		pajaros[j].entity.transform.position = vector;	
    	int randomZ = Random.Range(-33, 33);
		vector = pajaros[j].entity.transform.position;
 		vector.z = randomZ;
		pajaros[j].entity.transform.position = vector;
		int randomAngle = Random.Range(0, 360);
		vector = pajaros[j].entity.transform.localEulerAngles;
		vector.y = randomAngle;
		pajaros[j].entity.transform.localEulerAngles = vector;	
	    pajaros[j].entity.transform.GetComponent<Rigidbody>().useGravity=false;
		// Uses the count after incrementing, so index 0 is named Pajaro1; shot matching relies on
		// these names.
		pajaros[j].entity.name="Pajaro"+numerodepajaros;
    }
    }
}

[System.Serializable()] 
public class bala2{
	
    public string name;
    public string real_name;
    public int age;
    public GameObject entity;
    public int posX;
    public int posY;
    public int posZ;
	public int borrar;
	public bala2(string a,string b, int c, GameObject myEntity,int posXX,int posYY,int posZZ){
    name=a;
    real_name=b;
    age=c;
    entity=myEntity;
	posX=posXX;
	posY=posYY;
	posZ=posZZ;
	borrar=0;
    }
}

[System.Serializable()] 
public class pajaro2{
	
    public string name;
    public string real_name;
    public int age;
    public GameObject entity;
	public int borrar;

	public pajaro2(string a,string b, int c, GameObject myEntity){
    name=a;
    real_name=b;
    age=c;
    entity=myEntity;
	borrar=0;
    }
}
