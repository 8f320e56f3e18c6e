/*
 * Checks the scene's scripts through the Scene class, with clicks sent as messages to the manager
 * object and frames as Update rounds. xUnit builds a new instance for each test, and the Scene
 * constructor clears the static object list, so each test starts from a freshly built scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// One class: the scripts keep static instances, so these must not run side by side.
public class SceneTests
{
    readonly Scene scene = new Scene();

    void Click(string button) => scene.manager.SendMessage(button);

    void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            scene.Frame();
        }
    }

    /// <summary>
    /// Results come in creation order, which the array comparisons below depend on.
    /// </summary>
    float[] ShadowsX() => Object.FindObjectsOfType<GameObject>().Where(o => o.name == "Mur(Clone)").Select(o => o.transform.position.x).ToArray();

    void AssertPlaying(string song)
    {
        // Comparing tuples checks the clip name and the play flag in one assertion.
        Assert.Equal((song, true), (scene.murAnim.clip.name, scene.murAnim.isPlaying));
        Assert.Equal((song, true), (scene.audioSource.clip.name, scene.audioSource.isPlaying));
    }

    [Fact]
    public void SongStartsItsDanceAndMusic()
    {
        // AssertPlaying needs isPlaying, which also requires enabled, so the clicks that follow
        // must enable the source.
        Assert.False(scene.audioSource.enabled);
        Click("Maojiao");
        AssertPlaying("Maojiao");
        Click("Weifeng");
        AssertPlaying("Weifeng");
    }

    [Fact]
    public void JinitaimeiRaisesTheStageAndAnotherSongSinksIt()
    {
        Click("Jinitaimei");
        scene.Frame();
        // One frame moves the stage 0.5; forty more at that rate could reach 0.5, so -0.1 is where
        // it stops, and forty frames also cover the 19.9 back down to -20.
        Assert.Equal(-19.5f, scene.stage.position.y);
        Frames(40);
        Assert.Equal(-0.1f, scene.stage.position.y);
        Click("Taoyuan");
        Frames(40);
        Assert.Equal(-20f, scene.stage.position.y);
    }

    [Fact]
    public void YingliuAddsOnePairOfShadowsBesideMur()
    {
        scene.mur.transform.position = new Vector3(1, 0);
        Click("Yingliu");
        Click("Yingliu");
        Frames(200);
        // Two clicks still leave one pair, at Mur's x of 1 minus and plus 0.5.
        Assert.Equal(new[] { 0.5f, 1.5f }, ShadowsX());
        Click("OrangeJustice");
        scene.Frame();
        Assert.Empty(ShadowsX());
        Click("Yingliu");
        // After clearing, a click adds the pair again without waiting for a frame.
        Assert.Equal(2, ShadowsX().Length);
    }

    [Fact]
    public void PagesTurnOneAtATimeAndStayAtEitherEnd()
    {
        Click("LeftButton");
        Assert.True(scene.pages[0].activeSelf);
        for (int i = 0; i < 4; i++)
        {
            Click("RightButton");
        }
        scene.Frame();
        // Four clicks right from page 0 stop at index 2, checked after one frame.
        Assert.Equal(new[] { false, false, true }, scene.pages.Select(page => page.activeSelf));
        Assert.Equal("2", scene.pageText.text);
    }

    [Fact]
    public void CameraFollowsMurHeldOnTheGround()
    {
        scene.mur.transform.position = new Vector3(2, 3, 4);
        scene.Frame();
        Assert.Equal(new Vector3(2, 0, 4), scene.mur.transform.position);
        // Mur keeps x and z but y drops to 0; the camera follows at (2, 0, 4) + (0, 1, -10) = (2,
        // 1, -6).
        Assert.Equal(new Vector3(2, 1, -6), scene.mainCamera.transform.position);
    }

    [Fact]
    public void ExitAppAsksToQuit()
    {
        Click("ExitApp");
        // quitRequested is static and the Scene constructor never resets it, so it stays set for
        // the rest of the process.
        Assert.True(Application.quitRequested);
    }
}
