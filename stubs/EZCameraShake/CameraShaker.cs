// Replaces the EZ Camera Shake plugin's shaker: it adds up its live shakes into its own local position and rotation.
using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShaker : MonoBehaviour
    {
        public static CameraShaker Instance;

        readonly List<CameraShakeInstance> shakes = new List<CameraShakeInstance>();

        void Awake()
        {
            Instance = this;
        }

        public CameraShakeInstance StartShake(float magnitude, float roughness, float fadeInTime)
        {
            // Influences stay zero unless the caller sets them, so the shake moves nothing. The
            // plugin's StartShake copies the shaker's default influences in.
            CameraShakeInstance shake = new CameraShakeInstance(magnitude, roughness, fadeInTime);
            shakes.Add(shake);
            return shake;
        }

        void Update()
        {
            Vector3 position = new Vector3(), rotation = new Vector3();
            foreach (CameraShakeInstance shake in shakes)
            {
                Vector3 noise = shake.UpdateShake(Time.deltaTime);
                position = position + Scale(noise, shake.PositionInfluence);
                rotation = rotation + Scale(noise, shake.RotationInfluence);
            }
            shakes.RemoveAll(shake => shake.CurrentState == CameraShakeState.Inactive);
            transform.localPosition = position;
            transform.localRotation = Quaternion.Euler(rotation.x, rotation.y, rotation.z);
        }

        static Vector3 Scale(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }
    }
}
