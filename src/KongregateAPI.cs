/*
 * Links the game to the host web page's API and holds the player identity that other scripts read.
 * Awake keeps one surviving instance across scene loads. Start asks the page, through JavaScript,
 * to start its API and call OnKongregateAPILoaded with the user's details, which fill userId,
 * username and gameAuthToken. Opciones reads username and statValue to decide what to submit.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
[Serializable]
public class KongregateAPI : UnityEngine.MonoBehaviour
{
	public bool debugmode;

	public bool isKongregate;

	public int userId;

	public string gameAuthToken;

	public bool primaryScript;

	/// <summary>
	/// This score goes out under the stat name; Opciones resets it to 0 on restart.
	/// </summary>
	public static int statValue;

	/// <summary>
	/// Stays Guest until the page reports a user.
	/// </summary>
	public static string username = "Guest";

	public static string stat = "BirdHitS";

	public KongregateAPI()
	{
		this.debugmode = true;
		this.gameAuthToken = String.Empty;
	}

	public virtual void OnKongregateAPILoaded(object userInfoString)
	{
		object parts;
		this.isKongregate = true;
		UnityEngine.Debug.Log("ON KONG");
		// The page sends one string of id, name and token joined by a bar; "7|player|xyz" gives
		// userId 7, username "player" and token "xyz".
		parts = UnityScript.Lang.UnityRuntimeServices.Invoke(userInfoString, "Split", new object[] { "|"[0] }, typeof(UnityEngine.MonoBehaviour));
		this.userId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] { Boo.Lang.Runtime.RuntimeServices.GetSlice(parts, String.Empty, new object[] { 0 }) }, typeof(UnityEngine.MonoBehaviour)));
		KongregateAPI.username = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetSlice(parts, String.Empty, new object[] { 1 }), typeof(string)));
		this.gameAuthToken = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetSlice(parts, String.Empty, new object[] { 2 }), typeof(string)));
	}

	public virtual void Awake()
	{
		bool found;
		KongregateAPI[] scripts;
		int index;
		found = false;
		// If any instance is already marked primary, this whole object is destroyed. Otherwise
		// this one becomes primary, so a scene holding another copy ends up with one.
		scripts = UnityEngine.Object.FindObjectsOfType(typeof(KongregateAPI)) as KongregateAPI[];
		for (index = 0; index < scripts.Length; index = index + 1)
		{
			if (scripts[index].primaryScript)
			{
				found = true;
			}
		}
		if (found)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			this.primaryScript = true;
		}
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	public virtual void Start()
	{
		// The script's guard skips initAPI when the page defines no support object, as when the
		// game runs outside that page.
		UnityEngine.Application.ExternalEval("if(typeof(kongregateUnitySupport) != 'undefined'){ kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');}");
	}

	public virtual void Main()
	{
	}
}
