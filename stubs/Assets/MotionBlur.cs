// Stand-in for the MotionBlur image effect: a renderer's work, not rebuilt. The scripts only
// switch it on and off, so the stand-in is the component alone.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
}
