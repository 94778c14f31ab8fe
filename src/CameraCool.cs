/*
 * Sets per-layer cull distances at start so objects on layer 10 vanish beyond 15 units, while zero
 * entries leave the other layers at the far plane.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class CameraCool : UnityEngine.MonoBehaviour
{
	public CameraCool()
	{
	}

	public virtual void Start()
	{
		float[] distances;
		distances = new float[32];
		distances[10] = 15;
		this.camera.layerCullDistances = distances;
	}

	public virtual void Main()
	{
	}
}
