// Stand-in for the EZ Camera Shake package's CameraShaker, written from its callers in src/: it sits
// on the camera and moves it off its rest pose by the sum of its live shakes.
using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShaker : MonoBehaviour
    {
        public static CameraShaker Instance;

        readonly List<CameraShakeInstance> shakes = new List<CameraShakeInstance>();
        Vector3 restPosition, restRotation;

        void Awake()
        {
            Instance = this;
        }

        void Start()
        {
            restPosition = transform.localPosition;
            restRotation = transform.localEulerAngles;
        }

        // Fades in, then out, then is Inactive and dropped.
        public CameraShakeInstance ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
        {
            CameraShakeInstance shake = new CameraShakeInstance(magnitude, roughness, fadeInTime, fadeOutTime, false);
            shakes.Add(shake);
            return shake;
        }

        // Fades in and holds until StartFadeOut.
        public CameraShakeInstance StartShake(float magnitude, float roughness, float fadeInTime)
        {
            CameraShakeInstance shake = new CameraShakeInstance(magnitude, roughness, fadeInTime, 0, true);
            shakes.Add(shake);
            return shake;
        }

        void Update()
        {
            Vector3 position = Vector3.zero, rotation = Vector3.zero;
            for (int i = shakes.Count - 1; i >= 0; i--)
            {
                CameraShakeInstance shake = shakes[i];
                if (shake.CurrentState == CameraShakeState.Inactive)
                {
                    if (shake.DeleteOnInactive) shakes.RemoveAt(i);
                    continue;
                }
                Vector3 offset = shake.UpdateShake();
                position += new Vector3(offset.x * shake.PositionInfluence.x, offset.y * shake.PositionInfluence.y, offset.z * shake.PositionInfluence.z);
                rotation += new Vector3(offset.x * shake.RotationInfluence.x, offset.y * shake.RotationInfluence.y, offset.z * shake.RotationInfluence.z);
            }
            transform.localPosition = restPosition + position;
            transform.localEulerAngles = restRotation + rotation;
        }
    }
}
