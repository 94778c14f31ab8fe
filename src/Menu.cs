/*
 * Runs the title and menu screens as a state machine on submenu, drawn on each OnGUI call. State 0
 * shows a splash with title music, and Update moves to state 1 after about seven seconds. State
 * 1's button jumps to state 4. States 2 and 3 also lead to state 4, and state 3 adds a choice of
 * air carbine and matching pellets. State 4 shows a loading image, then loads the escenaFPS scene.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class Menu : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// 0 splash, 1 start screen, 2 and 3 selection screens, 4 loading; other values draw nothing.
	/// </summary>
	public int submenu;

	/// <summary>
	/// 0 none chosen, 1 the .22 carbine, 2 the .177 carbine.
	/// </summary>
	public int arma_select;

	/// <summary>
	/// 0 none; 1 and 2 belong to carbine 1 and 3 and 4 to carbine 2; cleared to 0 whenever the
	/// carbine changes.
	/// </summary>
	public int municion_select;

	public Texture2D textureToDisplay;

	public Texture2D textureToDisplay2;

	public Texture2D textureToDisplay3;

	public Texture2D textureToDisplay4;

	public Texture2D textureToDisplay5;

	public Texture2D textureToDisplay6;

	public Texture2D textureToDisplay7;

	public Texture2D textureToDisplay8;

	public Texture2D textureToDisplay9;

	public Texture2D textureToDisplay10;

	public int cont;

	/// <summary>
	/// Lifetime totals are read once from PlayerPrefs when the class initialises, and are 0 if
	/// never saved; Opciones submits them and writes them back.
	/// </summary>
	public static int estadistica_tiros_totales = UnityEngine.PlayerPrefs.GetInt("Tiros Totales");

	public static int estadistica_pajaros_totales = UnityEngine.PlayerPrefs.GetInt("Pajaros Totales");

	/// <summary>
	/// Splash timer rising 3 per second and stopping near 100.
	/// </summary>
	public float cont_presentacion;

	public int cont_musica_menu;

	public int cont_musica_menu2;

	public Menu()
	{
		this.cont = 1;
	}

	public virtual void Update()
	{
		if (!(this.cont_presentacion >= 100))
		{
			this.cont_presentacion += 3 * UnityEngine.Time.deltaTime;
		}
		// The 20 to 21 band is reached about 6.7 seconds in and lasts about a third of a second,
		// so at normal frame rates it catches at least one frame. Past it, Update no longer forces
		// state 1.
		if ((this.cont_presentacion > 20) && (this.cont_presentacion < 21))
		{
			this.submenu = 1;
		}
	}

	public virtual void OnGUI()
	{
		if (this.submenu == 0)
		{
			// The flags make each clip start once, because OnGUI is called several times per
			// frame.
			if (this.cont_musica_menu2 == 0)
			{
				UnityEngine.GameObject.Find("Titulo").audio.Play();
				this.cont_musica_menu2 = 1;
			}
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, -3, 1000, 1000), this.textureToDisplay);
		}
		if (this.submenu == 1)
		{
			if (this.cont_musica_menu == 0)
			{
				this.audio.Play();
				this.cont_musica_menu = 1;
			}
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, -3, 1000, 1000), this.textureToDisplay2);
			// The offsets fold to width/2 - 102 and height/2 + 153, so on an 800 by 600 screen the
			// button's corner is at 298, 453.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 115 + 163 - 43 - 118 + 11, UnityEngine.Screen.height / 2 - 125 + 4 + 32 - 10 + 100 + 152, 230, 20), "Click Here to Start"))
			{
				this.submenu = 4;
			}
		}
		if (this.submenu == 2)
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, -3, 1000, 1000), this.textureToDisplay3);
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 115 + 170 - 16 + 8 + 166 - 32 + 40 - 10, UnityEngine.Screen.height / 2 - 10 + 210 - 26 - 18 - 73 + 57 + 20 - 42, 130, 40), "GO TO HUNT"))
			{
				this.submenu = 4;
			}
		}
		if (this.submenu == 3)
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, -3, 1000, 1000), this.textureToDisplay2);
			UnityEngine.GUI.Label(new UnityEngine.Rect(200, 180, 400, 400), this.textureToDisplay4);
			// A carbine button shows only while the other carbine or none is chosen, so the
			// current choice is never offered again; choosing clears the pellet pick.
			if (this.arma_select == 2 || 0 == this.arma_select)
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 115 + 100, UnityEngine.Screen.height / 2 - 110, 230, 20), "Air Carbine Norica Dream Rider 5,5 | .22"))
				{
					this.arma_select = 1;
					this.municion_select = 0;
				}
			}
			if (this.arma_select == 1 || 0 == this.arma_select)
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 115 + 100, UnityEngine.Screen.height / 2 + 40 - 110, 230, 20), "Air Carbine Norica Dream Rider 4,5 | .177"))
				{
					this.arma_select = 2;
					this.municion_select = 0;
				}
			}
			// Pellet buttons and previews follow the chosen carbine, so one carbine's pellets are
			// never kept with the other.
			if (this.arma_select == 1)
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 115 + 100, UnityEngine.Screen.height / 2 + 80 - 110, 230, 20), "100 Pellets Gamo 5,5 | .22 | 0.930g"))
				{
					this.municion_select = 1;
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 115 + 100, UnityEngine.Screen.height / 2 + 120 - 110, 230, 20), "100 Pellets Norica 5,5 | .22 | 0.855g"))
				{
					this.municion_select = 2;
				}
			}
			if (this.arma_select == 2)
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 115 + 100, UnityEngine.Screen.height / 2 + 80 - 110, 230, 20), "100 Pellets Jumbo ammo 4,5 | .117 | 0.49g"))
				{
					this.municion_select = 3;
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 115 + 100, UnityEngine.Screen.height / 2 + 120 - 110, 230, 20), "100 Pellets Gamo ammo 4,5 | .117 | 0.53g"))
				{
					this.municion_select = 4;
				}
			}
			if (this.arma_select == 1)
			{
				UnityEngine.GUI.Label(new UnityEngine.Rect(0, 180, 160, 160), this.textureToDisplay5);
			}
			if (this.arma_select == 2)
			{
				UnityEngine.GUI.Label(new UnityEngine.Rect(0, 180, 160, 160), this.textureToDisplay6);
			}
			if (this.arma_select == 1)
			{
				if (this.municion_select == 1)
				{
					UnityEngine.GUI.Label(new UnityEngine.Rect(0, 380, 160, 160), this.textureToDisplay7);
				}
				if (this.municion_select == 2)
				{
					UnityEngine.GUI.Label(new UnityEngine.Rect(0, 380, 160, 160), this.textureToDisplay8);
				}
			}
			if (this.arma_select == 2)
			{
				if (this.municion_select == 3)
				{
					UnityEngine.GUI.Label(new UnityEngine.Rect(0, 380, 160, 160), this.textureToDisplay9);
				}
				if (this.municion_select == 4)
				{
					UnityEngine.GUI.Label(new UnityEngine.Rect(0, 380, 160, 160), this.textureToDisplay10);
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 115 + 100, UnityEngine.Screen.height / 2 + 150 - 110, 230, 20), "Go to Hunt"))
			{
				this.submenu = 4;
			}
		}
		if (this.submenu == 4)
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, -3, 1000, 1000), this.textureToDisplay4);
			// GUI.color stays black for everything drawn after it in the same pass.
			UnityEngine.GUI.color = UnityEngine.Color.black;
			// cont counts OnGUI calls, not time, and several come per frame, so the 290-call wait
			// is shorter than 290 frames. It stops at 400, and LoadLevel repeats on each call past
			// 290 until the scene changes.
			if (this.cont < 400)
			{
				this.cont = this.cont + 1;
			}
			if (this.cont > 290)
			{
				UnityEngine.Application.LoadLevel("escenaFPS");
			}
		}
	}

	public virtual void Main()
	{
	}
}
