/*
 * An empty MonoBehaviour; attaching it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class drageMesh : MonoBehaviour
{
}
