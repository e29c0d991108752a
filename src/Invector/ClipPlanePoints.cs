/*
 * Four Vector3 corners of a plane: upper or lower, left or right.
 */
using UnityEngine;
namespace Invector
{
    public struct ClipPlanePoints
    {
        public Vector3 UpperLeft;
        public Vector3 UpperRight;
        public Vector3 LowerLeft;
        public Vector3 LowerRight;
    }
}
