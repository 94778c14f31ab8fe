/*
 * Every frame, locks the cursor only in the escenaFPS scene while Opciones.subjuego is 1, and
 * unlocks it in the Menu scene or on the end screen.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class OcultarMouse : UnityEngine.MonoBehaviour
{
	public OcultarMouse()
	{
	}

	public virtual void Update()
	{
		if (UnityEngine.Application.loadedLevelName == "Menu")
		{
			UnityEngine.Screen.lockCursor = false;
		}
		if (UnityEngine.Application.loadedLevelName == "escenaFPS")
		{
			if (Opciones.subjuego == 1)
			{
				UnityEngine.Screen.lockCursor = true;
			}
			else
			{
				UnityEngine.Screen.lockCursor = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
