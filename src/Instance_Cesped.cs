/*
 * Fills a 126-unit square at ground level with 330 copies of the scene object named Cesped. Each
 * copy gets a random X, Z and yaw and is kept in an author2 record. Main resets the static copy
 * count.
 */
using System;
using Boo.Lang;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class Instance_Cesped : UnityEngine.MonoBehaviour
{
	public static int i = 1;

	public int distancia;

	public int contador_Mcesped;

	public GameObject targe;

	public static object myObjeto1;

	public static int numero;

	public List<author2> books;

	public Instance_Cesped()
	{
		this.books = new List<author2>();
	}

	public virtual void Start()
	{
		int index;
		author2 grass;
		int randomX;
		int randomZ;
		int randomAngle;
		Vector3 position;
		Vector3 angles;
		for (index = 0; index < 330; index = index + 1)
		{
			// GameObject.Find runs on every pass and needs an active object named Cesped, or
			// Instantiate gets null and throws. The record stores 10 and -38 as posY and posZ, but
			// the placement below sets the transform directly.
			grass = new author2("J.R.", "Tolkien", 60, UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Cesped"), new Vector3(0, 0, 0), Quaternion.identity), 0, 10, -38);
			this.books.Add(grass);
			Instance_Cesped.numero = Instance_Cesped.numero + 1;
			// Integer Random.Range excludes 63, so X and Z fall in -63 to 62.
			randomX = UnityEngine.Random.Range(-63, 63);
			position = this.books[index].entitylow.transform.position;
			position.x = randomX;
			this.books[index].entitylow.transform.position = position;
			position = this.books[index].entitylow.transform.position;
			position.y = 0;
			this.books[index].entitylow.transform.position = position;
			randomZ = UnityEngine.Random.Range(-63, 63);
			position = this.books[index].entitylow.transform.position;
			position.z = randomZ;
			this.books[index].entitylow.transform.position = position;
			randomAngle = UnityEngine.Random.Range(0, 360);
			angles = this.books[index].entitylow.transform.localEulerAngles;
			angles.y = randomAngle;
			this.books[index].entitylow.transform.localEulerAngles = angles;
			angles = this.books[index].entitylow.transform.localEulerAngles;
			angles.x = 0;
			this.books[index].entitylow.transform.localEulerAngles = angles;
		}
	}

	public virtual void Main()
	{
		Instance_Cesped.numero = 0;
	}
}
