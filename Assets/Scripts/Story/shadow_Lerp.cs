/*
 * Each frame closes deltaTime×20 of the gap to shdowPosition, about a third of it at 60 fps.
 */
using System;
using UnityEngine;
[Serializable]
public class shadow_Lerp : MonoBehaviour
{
	public Transform shdowPosition;

	public virtual void Update()
	{
		transform.position = Vector3.Lerp(transform.position, shdowPosition.transform.position, Time.deltaTime * 20);
	}
}
