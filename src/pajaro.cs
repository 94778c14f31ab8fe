/*
 * Record for a bird GameObject with two strings and an age; the borrar and contador counters both
 * start at 0.
 */
using System;
using UnityEngine;
[Serializable]
public class pajaro
{
	public string name;

	public string real_name;

	public int age;

	public GameObject entity;

	public int borrar;

	public int contador;

	public pajaro(string a, string b, int c, GameObject myEntity)
	{
		this.name = a;
		this.real_name = b;
		this.age = c;
		this.entity = myEntity;
		this.borrar = 0;
		this.contador = 0;
	}
}
