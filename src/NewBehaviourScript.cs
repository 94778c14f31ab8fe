using System;
/// <summary>
/// It has no behaviour; attaching it has no effect.
/// </summary>
[Serializable]
public class NewBehaviourScript : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript()
	{
		return;
	}

	public virtual void Update()
	{
		return;
	}

	public virtual void Main()
	{
		return;
	}
}
