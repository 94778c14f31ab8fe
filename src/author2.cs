/*
 * Like author, but the constructor stores its object argument in entitylow and leaves entity null;
 * Instance_Cesped keeps one record per grass copy.
 */
using System;
using UnityEngine;
[Serializable]
public class author2
{
	public string name;

	public string real_name;

	public int age;

	public GameObject entity;

	public GameObject entitylow;

	public int posX;

	public int posY;

	public int posZ;

	public int borrar;

	public author2(string a, string b, int c, object myEntityLow, int posXX, int posYY, int posZZ)
	{
		this.name = a;
		this.real_name = b;
		this.age = c;
		// The argument is cast because Object.Instantiate returns a plain object.
		this.entitylow = (GameObject)myEntityLow;
		this.posX = posXX;
		this.posY = posYY;
		this.posZ = posZZ;
		this.borrar = 0;
	}
}
