/*
 * Holds the match-wide state as statics shared with Gui, Menu, OcultarMouse, Animar_Arboles and
 * Picking: cartridges, bird hits, the mode flag subjuego and the countdown. Update advances the
 * shared sway timer and runs the countdown. Once the end screen sets contarstats, Update submits
 * stats to the host page and saves the totals. OnGUI draws that end screen, and its RESTART button
 * resets the counters and loads the Menu scene.
 */
using System;
using UnityEngine;
[Serializable]
public class Opciones : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Cartridges left; the end screen reports 200 minus this as used, so 173 left shows 27.
	/// </summary>
	public static int numero_balines = 200;

	public static int tiempo = 2;

	public static int pajaros_muertos;

	/// <summary>
	/// 1 while playing, 2 on the end screen.
	/// </summary>
	public static int subjuego = 1;

	public static float endTime;

	public static int timeLeft;

	/// <summary>
	/// Climbs from 0 to 20 at 3 per second, about 6.7 seconds a lap; Animar_Arboles sways on each
	/// half.
	/// </summary>
	public static float tiempo_cesped;

	public Texture hscore;

	public static int contarstats;

	public static int contador_spec;

	public Opciones()
	{
	}

	public virtual void Start()
	{
		// The countdown ends 60 seconds after this component starts.
		Opciones.endTime = UnityEngine.Time.time + 60;
	}

	public virtual void Update()
	{
		// For this one fixed username, the score and the saved totals are zeroed every frame.
		if (KongregateAPI.username == "SamplePlayer01")
		{
			KongregateAPI.statValue = 0;
			UnityEngine.PlayerPrefs.SetInt("Tiros Totales", 0);
			UnityEngine.PlayerPrefs.SetInt("Pajaros Totales", 0);
		}
		if (!(Opciones.tiempo_cesped >= 20))
		{
			Opciones.tiempo_cesped += 3 * UnityEngine.Time.deltaTime;
		}
		else
		{
			Opciones.tiempo_cesped = 0;
		}
		// contador_spec climbs once per Update to 10 after the end screen appears, so the submit
		// block at 5 runs once per round; RESTART sets both back to 0.
		if ((Opciones.contarstats == 1) && (Opciones.contador_spec < 10))
		{
			Opciones.contador_spec = Opciones.contador_spec + 1;
		}
		if (Opciones.contador_spec == 5)
		{
			// The stat score goes out only when Picking.tiros_ahora has reached statValue.
			if (Picking.tiros_ahora >= KongregateAPI.statValue)
			{
				UnityEngine.Application.ExternalCall("kongregate.stats.submit", new object[] { KongregateAPI.stat, KongregateAPI.statValue });
			}
			UnityEngine.Application.ExternalCall("kongregate.stats.submit", new object[] { "Total Shoots", Menu.estadistica_tiros_totales });
			UnityEngine.Application.ExternalCall("kongregate.stats.submit", new object[] { "Total Bird Hits", Menu.estadistica_pajaros_totales });
			UnityEngine.PlayerPrefs.SetInt("Tiros Totales", Menu.estadistica_tiros_totales);
			UnityEngine.PlayerPrefs.SetInt("Pajaros Totales", Menu.estadistica_pajaros_totales);
		}
		Opciones.tiempo = Opciones.tiempo + 1;
		// timeLeft is cut to whole seconds; at 0 or below the match switches to the end screen and
		// the countdown stops updating.
		if (Opciones.timeLeft > 0)
		{
			Opciones.timeLeft = ((int)(Opciones.endTime - UnityEngine.Time.time));
		}
		else
		{
			Opciones.subjuego = 2;
		}
	}

	public virtual void OnGUI()
	{
		if (Opciones.subjuego == 2)
		{
			UnityEngine.GameObject.Find("LOGOTUENTI").GetComponent<UnityEngine.GUITexture>().enabled = true;
			UnityEngine.GameObject.Find("LOGOFACEBOOK").GetComponent<UnityEngine.GUITexture>().enabled = true;
			// Set on every call while the end screen shows; Update uses it to start the submit
			// counter.
			Opciones.contarstats = 1;
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 125, UnityEngine.Screen.height / 2 - 200 + 80, 400, 400), this.hscore);
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 125, UnityEngine.Screen.height / 2 - 200 + 80, 400, 500), "Congratulations, you've hit " + Opciones.pajaros_muertos + "  birds. \n And you used to do " + (200 - Opciones.numero_balines) + " cartridges. \n TRY AGAIN or JOIN in the Bird Hunt Page \n Thanks for play Bird Hunt 2011 GalnoVio");
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 115 + 100 - 80 - 16, UnityEngine.Screen.height / 2 + 150 - 110 - 10 + 80 - 150 + 92, 230, 50), "RESTART"))
			{
				// Every shared counter returns to its start value before Menu loads, and timeLeft
				// gets a positive value so Update counts down rather than ending the match.
				Picking.tiros_ahora = 0;
				UnityEngine.Screen.lockCursor = false;
				Opciones.timeLeft = 120;
				Opciones.subjuego = 1;
				Opciones.pajaros_muertos = 0;
				Opciones.numero_balines = 200;
				Opciones.contarstats = 0;
				Opciones.contador_spec = 0;
				KongregateAPI.statValue = 0;
				UnityEngine.Application.LoadLevel("Menu");
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 115 + 100 - 80 - 16 + 111 - 50 - 74, UnityEngine.Screen.height / 2 + 150 - 110 - 10 + 80 - 30 - 109 + 160 - 20 + 3, 100, 20), "Facebook"))
			{
				UnityEngine.Application.OpenURL("http://social-page.example/birdhunt");
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 115 + 100 - 80 - 16 + 111 - 50 + 50 + 31, UnityEngine.Screen.height / 2 + 150 - 110 - 10 + 80 - 30 - 109 + 160 - 20 + 3, 100, 20), "Tuenti"))
			{
				UnityEngine.Application.OpenURL("http://social-page2.example/birdhunt");
			}
		}
		// The player name is drawn on every pass, not only on the end screen.
		UnityEngine.GUI.Label(new UnityEngine.Rect(750, 440, 400, 500), KongregateAPI.username);
	}

	public virtual void Main()
	{
		Opciones.timeLeft = 60;
	}
}
