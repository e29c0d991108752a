// Stand-in for the EZ Camera Shake package's CameraShakeInstance, written from its callers in src/:
// one shake that fades in, holds or fades out, and gives an offset from Perlin noise.
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShakeInstance
    {
        public Vector3 PositionInfluence = new Vector3(0.25f, 0.25f, 0.25f);
        public Vector3 RotationInfluence = Vector3.one;
        public bool DeleteOnInactive = true;

        readonly float magnitude, roughness;
        float fadeInTime, fadeOutTime, fade, tick = Random.Range(-100f, 100f);
        bool sustain;
        CameraShakeState state;

        // A one-off shake (sustain false) fades out by itself once it has faded in.
        internal CameraShakeInstance(float magnitude, float roughness, float fadeInTime, float fadeOutTime, bool sustain)
        {
            this.magnitude = magnitude;
            this.roughness = roughness;
            this.fadeInTime = fadeInTime;
            this.fadeOutTime = fadeOutTime;
            this.sustain = sustain;
            state = CameraShakeState.FadingIn;
        }

        public CameraShakeState CurrentState { get { return state; } }

        public void StartFadeOut(float fadeOutTime)
        {
            this.fadeOutTime = fadeOutTime;
            sustain = false;
            if (state != CameraShakeState.Inactive) state = CameraShakeState.FadingOut;
        }

        // Advances the fade by one frame and gives this frame's offset.
        public Vector3 UpdateShake()
        {
            if (state == CameraShakeState.FadingIn)
            {
                fade = fadeInTime > 0 ? Mathf.Clamp01(fade + Time.deltaTime / fadeInTime) : 1;
                if (fade >= 1) state = sustain ? CameraShakeState.Sustained : CameraShakeState.FadingOut;
            }
            else if (state == CameraShakeState.FadingOut)
            {
                fade = fadeOutTime > 0 ? Mathf.Clamp01(fade - Time.deltaTime / fadeOutTime) : 0;
                if (fade <= 0) state = CameraShakeState.Inactive;
            }
            tick += Time.deltaTime * roughness;
            Vector3 noise = new Vector3(Mathf.PerlinNoise(tick, 0.3f) - 0.5f, Mathf.PerlinNoise(0.3f, tick) - 0.5f, Mathf.PerlinNoise(tick, tick) - 0.5f);
            return noise * magnitude * fade;
        }
    }
}
