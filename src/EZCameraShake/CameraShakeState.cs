/*
 * Lifecycle phases of a camera shake; FadingIn is 0, so it is also the default value.
 */
namespace EZCameraShake
{
    public enum CameraShakeState
    {
        FadingIn = 0,
        FadingOut,
        Sustained,
        Inactive
    }
}
