/*
 * Sets each bird's Volar animation to six times speed every physics step; hp is one value shared
 * by all birds.
 */
using System;
[Serializable]
public class PajaroScript : UnityEngine.MonoBehaviour
{
	public static int hp = 100;

	public PajaroScript()
	{
	}

	public virtual void Create()
	{
	}

	public virtual void FixedUpdate()
	{
		this.animation["Volar"].speed = 6;
	}

	public virtual void Main()
	{
	}
}
