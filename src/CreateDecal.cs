/*
 * Lifts its object 0.01 units on the first Update only: the counter rises 0.1 per frame and
 * reaches 0.2 on the second one.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class CreateDecal : UnityEngine.MonoBehaviour
{
	public float contador1;

	public CreateDecal()
	{
	}

	public virtual void Update()
	{
		if (!(this.contador1 >= 5))
		{
			this.contador1 = this.contador1 + 0.1f;
		}
		if (!(this.contador1 >= 0.2f))
		{
			this.transform.Translate(UnityEngine.Vector3.up * 0.01f);
		}
	}

	public virtual void Main()
	{
		this.contador1 = 0;
	}
}
