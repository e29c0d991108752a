/*
 * Serializable record pairing a renderer's original and fade materials with their original alpha
 * values.
 */
using UnityEngine;

namespace Invector
{
    [System.Serializable]
    public class FadeMaterials
    {
        public Renderer renderer;
        public Material[] originalMaterials;
        public Material[] fadeMaterials;
        public float[] originalAlpha;
    }
}
