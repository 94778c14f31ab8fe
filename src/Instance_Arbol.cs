/*
 * Scatters 220 copies of the lluvia prefab at height 10 when it starts, then moves the first ten
 * of them on each physics step. Each copy is wrapped in an author record, and its age picks the
 * motion. A positive age drifts the copy forward at 6 units per second. Otherwise the copy pitches
 * and falls under gravity, but only while this spawner sits above height 3.
 */
using System;
using Boo.Lang;
using UnityEngine;
[Serializable]
public class Instance_Arbol : UnityEngine.MonoBehaviour
{
	public static int i = 1;

	public GameObject lluvia;

	public static object myObjeto1;

	public static int numero;

	public List<author> books;

	public Instance_Arbol()
	{
		this.books = new List<author>();
	}

	public virtual void Start()
	{
		int index;
		author tree;
		int randomX;
		int randomZ;
		int randomAngle;
		Vector3 position;
		Vector3 angles;
		for (index = 0; index < 220; index = index + 1)
		{
			tree = new author("J.R.", "Tolkien", 100, (GameObject)UnityEngine.Object.Instantiate(this.lluvia, new Vector3(0, 0, 0), this.transform.rotation), 0, 0, 0);
			this.books.Add(tree);
			// The field is static, so it counts copies made by every spawner.
			Instance_Arbol.numero = Instance_Arbol.numero + 1;
			// Integer Random.Range excludes its upper bound, so X and Z land in -33 to 32.
			randomX = UnityEngine.Random.Range(-33, 33);
			position = this.books[index].entity.transform.position;
			position.x = randomX;
			this.books[index].entity.transform.position = position;
			position = this.books[index].entity.transform.position;
			position.y = 10;
			this.books[index].entity.transform.position = position;
			randomZ = UnityEngine.Random.Range(-33, 33);
			position = this.books[index].entity.transform.position;
			position.z = randomZ;
			this.books[index].entity.transform.position = position;
			randomAngle = UnityEngine.Random.Range(0, 360);
			angles = this.books[index].entity.transform.localEulerAngles;
			angles.y = randomAngle;
			this.books[index].entity.transform.localEulerAngles = angles;
			// The prefab must carry a Rigidbody or this lookup yields null and throws; gravity
			// starts off so copies hover at height 10.
			this.books[index].entity.transform.GetComponent<Rigidbody>().useGravity = false;
		}
	}

	public virtual void FixedUpdate()
	{
		int index;
		// Only records 0 to 9 of the 220 are handled here; the rest are not touched by this loop.
		for (index = 0; index < 10; index = index + 1)
		{
			if (this.books[index].age <= 0)
			{
				if (!(this.transform.position.y <= 3))
				{
					this.books[index].entity.transform.Translate(Vector3.forward * 6 * UnityEngine.Time.deltaTime);
					this.books[index].entity.transform.GetComponent<Rigidbody>().useGravity = true;
					this.books[index].entity.transform.Rotate(Vector3.right * 55 * UnityEngine.Time.deltaTime);
				}
				else
				{
					this.books[index].entity.transform.Translate(Vector3.forward * 0 * UnityEngine.Time.deltaTime);
					this.books[index].entity.transform.Rotate(Vector3.right * 0 * UnityEngine.Time.deltaTime);
				}
			}
			else
			{
				this.books[index].entity.transform.Translate(Vector3.forward * 6 * UnityEngine.Time.deltaTime);
			}
		}
	}

	public virtual void Main()
	{
	}
}
