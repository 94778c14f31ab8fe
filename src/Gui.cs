/*
 * Draws the match HUD of time, hits and cartridges unless the end screen is up, and runs the
 * reload counter shared with Picking and Animar_Arma.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class Gui : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture barras;

	public UnityEngine.Texture barras2;

	public UnityEngine.Texture puntero;

	public UnityEngine.Texture puntero2;

	public UnityEngine.Texture migui;

	public static float cargando_arma;

	public Gui()
	{
	}

	static Gui()
	{
	}

	public virtual void OnGUI()
	{
		if (Opciones.subjuego != 2)
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect(15, 43, 100, 300), this.migui);
			UnityEngine.GUI.Label(new UnityEngine.Rect(25, 65, 400, 20), "Time Left " + Opciones.timeLeft);
			UnityEngine.GUI.Label(new UnityEngine.Rect(25, 85, 400, 20), "Bird Hits  " + Opciones.pajaros_muertos);
			UnityEngine.GUI.Label(new UnityEngine.Rect(25, 105, 400, 20), "Cartridges  " + Opciones.numero_balines);
		}
		if (Picking.arma_cargada == 0)
		{
			// The counter gains 9 times the frame time on each OnGUI call, and OnGUI runs several
			// times a frame; once past 76 it resets and the weapon is marked loaded.
			if (!(Gui.cargando_arma >= 77))
			{
				Gui.cargando_arma += 9 * UnityEngine.Time.deltaTime;
			}
			else
			{
				Gui.cargando_arma = 0;
			}
			if (!(Gui.cargando_arma <= 76))
			{
				Gui.cargando_arma = 0;
				Picking.arma_cargada = 1;
			}
		}
		else
		{
			// A loaded weapon holds the counter at 0, so Animar_Arma stays out of its reload
			// window.
			Gui.cargando_arma = 0;
		}
	}

	public virtual void Main()
	{
	}
}
