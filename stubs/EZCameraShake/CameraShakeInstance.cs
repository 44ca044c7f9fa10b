// Replaces the EZ Camera Shake plugin's shake: noise whose size follows Magnitude and whose pace follows Roughness.
using System;
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShakeInstance
    {
        public float Magnitude;
        public float Roughness;
        public Vector3 PositionInfluence;
        public Vector3 RotationInfluence;

        readonly float fadeInDuration;
        readonly float seed = UnityEngine.Random.Range(0f, 100f);
        float fadeOutDuration;
        float fade;
        float tick;

        internal CameraShakeInstance(float magnitude, float roughness, float fadeInTime)
        {
            Magnitude = magnitude;
            Roughness = roughness;
            fadeInDuration = fadeInTime;
            fade = fadeInTime > 0 ? 0 : 1;
            CurrentState = fadeInTime > 0 ? CameraShakeState.FadingIn : CameraShakeState.Sustained;
        }

        internal CameraShakeState CurrentState { get; private set; }

        public void StartFadeOut(float fadeOutTime)
        {
            fadeOutDuration = fadeOutTime;
            CurrentState = fadeOutTime > 0 ? CameraShakeState.FadingOut : CameraShakeState.Inactive;
        }

        // The offset for this frame, each axis between -Magnitude and Magnitude times the fade.
        internal Vector3 UpdateShake(float deltaTime)
        {
            if (CurrentState == CameraShakeState.FadingIn && (fade += deltaTime / fadeInDuration) >= 1)
            {
                fade = 1;
                CurrentState = CameraShakeState.Sustained;
            }
            else if (CurrentState == CameraShakeState.FadingOut && (fade -= deltaTime / fadeOutDuration) <= 0)
            {
                fade = 0;
                CurrentState = CameraShakeState.Inactive;
            }
            tick += deltaTime * Roughness;
            return new Vector3(Noise(0), Noise(1), Noise(2)) * (Magnitude * fade);
        }

        float Noise(int axis)
        {
            float p = tick + seed + axis * 31.7f;
            // Two sines per axis give a smooth wave between -1 and 1, where the plugin samples
            // Perlin noise.
            return (MathF.Sin(p * 1.3f) + MathF.Sin(p * 2.9f + 1.7f)) / 2;
        }
    }
}
