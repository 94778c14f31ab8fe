/*
 * Has only empty Update and Main, so attaching it changes nothing.
 */
using System;
[Serializable]
public class NewBehaviourScript : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
