/*
 * Groups three Vector3 positions named top, center and bottom.
 */
using UnityEngine;
namespace Invector
{
    public struct BoxPoint
    {
        public Vector3 top;
        public Vector3 center;
        public Vector3 bottom;
    }
}
