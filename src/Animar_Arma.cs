/*
 * Picks the weapon's animation each frame from the shared reload counter and the WASD keys: reload
 * wins, walking plays unless firing or reloading, and idle fills the rest.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class Animar_Arma : UnityEngine.MonoBehaviour
{
	public Animar_Arma()
	{
	}

	public virtual void Create()
	{
	}

	public virtual void Update()
	{
		// Gui.cargando_arma climbs toward 77 during a reload, so the reload clip plays only over
		// the middle stretch, from 28 to 60.
		if (!(Gui.cargando_arma <= 28) && !(Gui.cargando_arma >= 60))
		{
			this.animation.Play("Recargar");
			this.animation["Recargar"].speed = 0.3f;
		}
		if (!this.animation.IsPlaying("Disparar") && !this.animation.IsPlaying("Andar") && !this.animation.IsPlaying("Recargar"))
		{
			this.animation.Play("Estatico");
			this.animation["Estatico"].speed = 0.05f;
		}
		if (!this.animation.IsPlaying("Disparar") && !this.animation.IsPlaying("Recargar") && (UnityEngine.Input.GetKey("w") || UnityEngine.Input.GetKey("s") || UnityEngine.Input.GetKey("a") || UnityEngine.Input.GetKey("d")))
		{
			this.animation.Play("Andar");
			this.animation["Andar"].speed = 0.6f;
		}
	}

	public virtual void Main()
	{
	}
}
