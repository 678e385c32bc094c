// Stand-in for the MirrorReflection renderer: nothing is drawn here, so it is an empty script that can be enabled or not.
using UnityEngine;

public class MirrorReflection : MonoBehaviour
{
}
