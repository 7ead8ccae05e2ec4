/*
 * Empty component; adding it forces an AudioSource onto its object.
 */
using UnityEngine;


[RequireComponent( typeof( AudioSource ) )]
public class AudioRecorderUIManager : MonoBehaviour
{

}
