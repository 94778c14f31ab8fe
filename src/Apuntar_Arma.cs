/*
 * Slides the weapon along local X: holding E moves it toward the lower bound, and releasing moves
 * it back to the upper bound.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class Apuntar_Arma : UnityEngine.MonoBehaviour
{
	public Apuntar_Arma()
	{
	}

	public virtual void Update()
	{
		float newX;
		UnityEngine.Vector3 position;
		if (UnityEngine.Input.GetKey("e"))
		{
			// Steps are 0.01 per frame, not scaled by time, so crossing the 0.12 gap between the
			// bounds takes about 12 frames.
			if (!(this.transform.localPosition.x <= 0.01536465f))
			{
				newX = this.transform.localPosition.x - 0.01f;
				position = this.transform.localPosition;
				position.x = newX;
				this.transform.localPosition = position;
			}
		}
		else if (!(this.transform.localPosition.x >= 0.1353647f))
		{
			newX = this.transform.localPosition.x + 0.01f;
			position = this.transform.localPosition;
			position.x = newX;
			this.transform.localPosition = position;
		}
	}

	public virtual void Main()
	{
	}
}
