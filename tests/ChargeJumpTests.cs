/*
 * Tests the charge-jump button components ShakeDemo, shakeDemo2 and shakedemo3, and
 * EZCameraShake's CameraShaker, using simulated time. Each jump test gets its component from
 * ChargeButton, presses it with OnPointerDown, moves time forward with Host.Run and releases it
 * with OnPointerUp. It then checks the charge bar fills, the material fades, where the character
 * lands, the PlayerPrefs keys and the camera shake. PlayerPrefs and statics such as
 * EnemyCount.enemyCount and jumpNowTrafficScript.testing are shared state, so the tests set them
 * before charging, and some steps check that a release puts a stored key back to 0.
 */
using EZCameraShake;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ChargeJumpTests : SceneTest
{
    /// <summary>
    /// Returns the fillAmount of the Image on a bar object; the charge bars are checked through
    /// this value.
    /// </summary>
    static float Fill(GameObject bar) { return bar.GetComponent<Image>().fillAmount; }

    [Fact]
    public void ChargeJump()
    {
        // The enemy count is a static, so each test sets it before charging; the second test uses
        // 0 for the case where no enemy is left.
        EnemyCount.enemyCount = 1;
        ShakeDemo demo = ChargeButton<ShakeDemo>("NewJumper");
        GameObject camera = demo.main_cam_shaker;
        // Camera position before the press, used to show that the shake moves the camera and that
        // it comes back to this point at the end.
        Vector3 rest = camera.transform.position;

        demo.OnPointerDown(new PointerEventData());
        Host.Run(4);
        // Four seconds of charge leave alpha at 1 - 0.21 × 4 = 0.16, compared to two decimal
        // places.
        Assert.Equal(1 - 0.21f * 4, demo.body.color.a, 2);
        Assert.Equal(1 - 0.21f * 4, demo.cap.color.a, 2);
        // The fade is also checked on the shoes and head materials, not only on the colours.
        Assert.Equal(3000, demo.shoes.renderQueue);
        Assert.Equal(2, demo.head.GetFloat("_Mode"));
        Assert.True(camera.GetComponent<CameraShaker>().enabled);
        Assert.True(camera.GetComponent<MotionBlur>().enabled);
        Assert.NotEqual(rest, camera.transform.position);
        // At 4 s the first bar is at 0.75 and the second is shown at 0.8, while the third is still
        // hidden; the jump key holds 2 at this point.
        Assert.Equal(0.75f, Fill(demo.loadingbar1));
        Assert.True(demo.loadingBar2.activeSelf);
        Assert.Equal(0.8f, Fill(demo.loadingBar2), 2);
        Assert.False(demo.loadingBar3.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("jump"));

        demo.OnPointerUp(new PointerEventData());
        GameObject[] eight = { demo.firstDestination, demo.secndDes, demo.thirddes, demo.fourthDes, demo.FifthDes, demo.SixthDes, demo.SevenDes, demo.EightDeS };
        // The test only asserts that the character is on one of the eight destinations, so it does
        // not fix which one the jump picks.
        Assert.Contains(eight, d => d.transform.position == demo.jumperCharacter.transform.position);
        Assert.True(demo.whooshSound.activeSelf);
        Assert.False(camera.GetComponent<MotionBlur>().enabled);
        // 1.05 s gives a margin past the one-second mark, by which the whoosh must be off and the
        // second bar empty.
        Host.Run(1.05f);
        Assert.False(demo.whooshSound.activeSelf);
        Assert.Equal(0, Fill(demo.loadingBar2));
        Host.Run(1);
        // About 2 s after release the fade is undone: the eyes are opaque, the renderQueue is back
        // to -1 and the alpha-blend keyword is off.
        Assert.Equal(1, demo.eyes.color.a);
        Assert.Equal(-1, demo.pent.renderQueue);
        Assert.False(demo.hand.IsKeywordEnabled("_ALPHABLEND_ON"));
        Host.Run(0.2f);
        // At 2.25 s after release the camera is back at its rest position and the shaker is
        // disabled.
        Assert.Equal(rest, camera.transform.position);
        Assert.False(camera.GetComponent<CameraShaker>().enabled);
    }

    [Fact]
    public void ChargeJumpKeysFollowTrafficEnemiesAndCharge()
    {
        // By the traffic in NewJumper1 and past 90: destination1 = 4 and jump = 0 take it to the ninth.
        EnemyCount.enemyCount = 1;
        ShakeDemo demo = ChargeButton<ShakeDemo>("NewJumper1");
        GameObject traffic = new GameObject("traffic zone");
        traffic.AddComponent<jumpNowTrafficScript>();
        Collider player = Tagged("Player");
        // The character enters the traffic zone with the Player-tagged collider before the press,
        // so the charge runs in the traffic state that the destination1 key belongs to.
        traffic.SendMessage("OnTriggerEnter", player);
        Transform character = demo.jumperCharacter.transform;
        demo.OnPointerDown(new PointerEventData());
        // Five seconds take the charge past 90: the third bar shows and the second holds 0.9.
        Host.Run(5);
        Assert.Equal(4, PlayerPrefs.GetInt("destination1"));
        Assert.Equal(0, PlayerPrefs.GetInt("jump"));
        Assert.True(demo.loadingBar3.activeSelf);
        Assert.Equal(0.9f, Fill(demo.loadingBar2));
        demo.OnPointerUp(new PointerEventData());
        Assert.Equal(demo.ninthdes.transform.position, character.position);
        Assert.Equal(0, PlayerPrefs.GetInt("destination1"));
        // jumpNowTrafficScript.testing is static, so the test checks that leaving the zone puts it
        // back to 0 before the next phase.
        traffic.SendMessage("OnTriggerExit", player);
        Assert.Equal(0, jumpNowTrafficScript.testing);
        Host.Frame(Frame);

        // No enemy left, in a level away from the traffic: destination = 3 takes it to the ninth.
        EnemyCount.enemyCount = 0;
        // LoadLevel here only changes the active level name, so the same demo object keeps running
        // under NewJumper5.
        Application.LoadLevel("NewJumper5");
        // Moving the character to zero lets the next assert tell a jump apart from no movement.
        character.position = Vector3.zero;
        demo.OnPointerDown(new PointerEventData());
        Host.Run(4);
        Assert.Equal(3, PlayerPrefs.GetInt("destination"));
        Assert.Equal(0, PlayerPrefs.GetInt("jump"));
        demo.OnPointerUp(new PointerEventData());
        Assert.Equal(demo.ninthdes.transform.position, character.position);
        Assert.Equal(0, PlayerPrefs.GetInt("destination"));
        Host.Frame(Frame);

        // A release before 75 stores nothing, so the character stays.
        character.position = Vector3.zero;
        demo.OnPointerDown(new PointerEventData());
        // By the comment above, two seconds of charge stay below 75.
        Host.Run(2);
        demo.OnPointerUp(new PointerEventData());
        Assert.Equal(Vector3.zero, character.position);
        Assert.False(demo.whooshSound.activeSelf);
    }

    [Fact]
    public void BusChargeJump()
    {
        shakeDemo2 demo = ChargeButton<shakeDemo2>("NewJumper");
        demo.OnPointerDown(new PointerEventData());
        Host.Run(4);
        // The bus fades to 0.6 after 4 s, not to ShakeDemo's 0.16.
        Assert.Equal(0.6f, demo.tyre4.color.a, 2);
        Assert.Equal(0.6f, demo.body.color.a, 2);
        Assert.Equal(3000, demo.bodybus.renderQueue);
        Assert.Equal(0.8f, Fill(demo.loadingBar2), 2);
        demo.OnPointerUp(new PointerEventData());
        Assert.Equal(demo.firstDestination.transform.position, demo.jumperCharacter.transform.position);
        Assert.True(demo.bus.activeSelf);
        // The bus variant records the jump under the save key rather than jump.
        Assert.Equal(2, PlayerPrefs.GetInt("save"));
        Host.Run(1);
        Assert.Equal(1, demo.tyre1.color.a);
        Assert.Equal(-1, demo.bodybus.renderQueue);
        Host.Run(1.2f);
        // The shake is expected to have settled, with the camera at the origin, 2.2 s after
        // release.
        Assert.Equal(Vector3.zero, demo.main_cam_shaker.transform.position);
    }

    [Fact]
    public void JumpSwapsInTheRealCharacter()
    {
        shakedemo3 demo = ChargeButton<shakedemo3>("NewJumper");
        // thisCharacter is switched on first so that its switch-off at release can be seen.
        demo.thisCharacter.SetActive(true);
        demo.OnPointerDown(new PointerEventData());
        Host.Run(4);
        Assert.Equal(0.6f, demo.bodybus.color.a, 2);
        demo.OnPointerUp(new PointerEventData());
        Assert.Equal(demo.firstDestination.transform.position, demo.jumperCharacter.transform.position);
        Assert.True(demo.RealCharacter.activeSelf);
        Assert.True(demo.realCharathings.activeSelf);
        Assert.True(demo.bus.activeSelf);
        Assert.False(demo.thisCharacter.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("save"));
        Host.Run(2.2f);
        Assert.Equal(Vector3.zero, demo.main_cam_shaker.transform.position);
    }

    [Fact]
    public void BusJumpsMissPast90()
    {
        shakeDemo2 bus = ChargeButton<shakeDemo2>("NewJumper");
        // Both components write the save key, so the single check for 0 covers both missed jumps.
        shakedemo3 swap = ChargeButton<shakedemo3>("NewJumper");
        swap.thisCharacter.SetActive(true);
        bus.OnPointerDown(new PointerEventData());
        swap.OnPointerDown(new PointerEventData());
        // Five seconds push both charges past 90, and at that charge the jump does not reach the
        // first destination.
        Host.Run(5);
        bus.OnPointerUp(new PointerEventData());
        swap.OnPointerUp(new PointerEventData());
        Assert.NotEqual(bus.firstDestination.transform.position, bus.jumperCharacter.transform.position);
        Assert.NotEqual(swap.firstDestination.transform.position, swap.jumperCharacter.transform.position);
        Assert.False(bus.bus.activeSelf);
        Assert.True(swap.thisCharacter.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("save"));
    }

    [Fact]
    public void CameraShake()
    {
        GameObject camera = new GameObject("Main Camera");
        // A rest point away from the origin makes the return-to-rest checks meaningful.
        Vector3 rest = new Vector3(1, 2, 3);
        camera.transform.position = rest;
        camera.AddComponent<CameraShaker>();
        // One frame runs before CameraShaker.Instance is used.
        Host.Frame(Frame);

        // Magnitude 2 and roughness 5, with a 0.1 s fade-in and a 0.5 s fade-out.
        CameraShakeInstance once = CameraShaker.Instance.ShakeOnce(2, 5, 0.1f, 0.5f);
        Assert.Equal(CameraShakeState.FadingIn, once.CurrentState);
        Host.Run(0.05f);
        Assert.NotEqual(rest, camera.transform.position);
        // At 0.15 s the 0.1 s fade-in is over, and a one-shot shake then goes straight to fading
        // out.
        Host.Run(0.1f);
        Assert.Equal(CameraShakeState.FadingOut, once.CurrentState);
        // At 0.65 s the 0.5 s fade-out is also over, and the camera is back at rest.
        Host.Run(0.5f);
        Assert.Equal(CameraShakeState.Inactive, once.CurrentState);
        Assert.Equal(rest, camera.transform.position);

        // This shake fades in over 0.1 s and then holds until something tells it to fade out.
        CameraShakeInstance held = CameraShaker.Instance.StartShake(1, 1, 0.1f);
        // Keeps the instance after it goes inactive, so its state can still be read.
        held.DeleteOnInactive = false;
        Host.Run(2);
        Assert.Equal(CameraShakeState.Sustained, held.CurrentState);
        Assert.NotEqual(rest, camera.transform.position);
        held.StartFadeOut(0.2f);
        Assert.Equal(CameraShakeState.FadingOut, held.CurrentState);
        // 0.3 s is past the 0.2 s fade-out.
        Host.Run(0.3f);
        Assert.Equal(CameraShakeState.Inactive, held.CurrentState);
        Assert.Equal(rest, camera.transform.position);
    }
}
