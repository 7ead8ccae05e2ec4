using UnityEngine;

/// <summary>
/// Adds the ability to set the render queue for multiple materials that use a single renderer.
/// </summary>

[AddComponentMenu("Rendering/SetRenderQueue")]
public class SetRenderQueue : MonoBehaviour
{
	[SerializeField] protected int[] m_queues = new int[] { 3000 };

	protected void Awake ()
	{
		var mats = GetComponent<Renderer>().materials;
		for (var i = 0; i < mats.Length && i < m_queues.Length; ++i)
			mats[i].renderQueue = m_queues[i];
	}
}
