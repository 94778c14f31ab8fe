/*
 * Mirrors author field for field: the constructor copies each argument in order and starts borrar
 * at 0.
 */
using System;
using UnityEngine;
[Serializable]
public class bala
{
	public string name;

	public string real_name;

	public int age;

	public GameObject entity;

	public int posX;

	public int posY;

	public int posZ;

	public int borrar;

	public bala(string a, string b, int c, GameObject myEntity, int posXX, int posYY, int posZZ)
	{
		this.name = a;
		this.real_name = b;
		this.age = c;
		this.entity = myEntity;
		this.posX = posXX;
		this.posY = posYY;
		this.posZ = posZZ;
		this.borrar = 0;
	}
}
