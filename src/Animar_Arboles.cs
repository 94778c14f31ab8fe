/*
 * Tilts the object about X at 1 degree per second while Opciones.tiempo_cesped is below 10 and
 * back while above 10, so it sways every cycle.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class Animar_Arboles : UnityEngine.MonoBehaviour
{
	public Animar_Arboles()
	{
	}

	public virtual void Update()
	{
		if (!(Opciones.tiempo_cesped >= 10))
		{
			this.transform.Rotate(1 * UnityEngine.Time.deltaTime, 0, 0);
		}
		if (!(Opciones.tiempo_cesped <= 10))
		{
			this.transform.Rotate(-1 * UnityEngine.Time.deltaTime, 0, 0);
		}
	}

	public virtual void Main()
	{
	}
}
