/*
 * Four phases a camera shake can be in, including Inactive.
 */
namespace EZCameraShake {
	public enum CameraShakeState {
		FadingIn,
		FadingOut,
		Sustained,
		Inactive
	}
}
