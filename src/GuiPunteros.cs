/*
 * Draws cursorImage as a fixed 100 by 20 label in the top-left corner on every GUI pass.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class GuiPunteros : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture cursorImage;

	public GuiPunteros()
	{
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.Label(new UnityEngine.Rect(10, 10, 100, 20), this.cursorImage);
	}

	public virtual void Main()
	{
	}
}
