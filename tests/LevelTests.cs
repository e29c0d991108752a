/*
 * Scene tests for the level-flow scripts. Each test builds one script on a fresh GameObject,
 * usually through Wired so that its GameObject, Animator and Material fields exist and start
 * inactive. It then drives the script with single frames, timed runs, key presses or direct calls.
 * Finally it checks which objects are active, what PlayerPrefs hold and which level is loaded. Ad
 * calls are checked through the console text that Logged captures.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    /// <summary>
    /// Stores the saved level before the script exists, activates the task marker and lets one
    /// frame pass. It then sends a trigger entry from a collider tagged task. The returned script
    /// is mid-transition, so callers advance time to see the result.
    /// </summary>
    static taskScript TaskSpot(string savedLevel)
    {
        PlayerPrefs.SetString("saveLevel", savedLevel);
        taskScript task = Wired(new GameObject("player").AddComponent<taskScript>());
        task.taskplace.SetActive(true);
        Host.Frame(Frame);
        task.gameObject.SendMessage("OnTriggerEnter", Tagged("task"));
        return task;
    }

    [Fact]
    public void MissionPanelOpensAtTheTaskSpot()
    {
        // An empty saved level selects the default taskPanel, unlike the mapped levels in the next
        // test; the trigger hides the marker and starts the fade at once.
        taskScript task = TaskSpot("");
        Assert.False(task.taskplace.activeSelf);
        Assert.True(task.fadeInOutPanel.activeSelf);
        // The camera switch falls between 1.15 and 1.25 s after the trigger, and the panel opens
        // with it. The fade is gone by 2.75 s in total.
        Host.Run(1.15f);
        Assert.False(task.taskCamera.activeSelf);
        Host.Run(0.1f);
        Assert.True(task.taskCamera.activeSelf);
        Assert.True(task.taskPanel.activeSelf);
        Host.Run(1.5f);
        Assert.False(task.fadeInOutPanel.activeSelf);
        Assert.True(task.taskPanel.activeSelf);
    }

    [Fact]
    public void MissionPanelFollowsTheSavedLevel()
    {
        // Each row pairs a saved level with the panel field expected for it; NewJumper4 has no
        // row.
        string[,] panels = { { "NewJumper5", "taskpanel2" }, { "NewJumper6", "taskpanel3" }, { "NewJumper7", "taskpanel4" },
            { "NewJumper8", "taskpanel5" }, { "NewJumper1", "taskpanel6" }, { "NewJumper2", "taskpanel7" }, { "NewJumper3", "taskpanel8" } };
        for (int i = 0; i < panels.GetLength(0); i++)
        {
            // Each pass adds a new player object to the same scene, and earlier ones stay, so the
            // assertions read only this pass's fields.
            taskScript task = TaskSpot(panels[i, 0]);
            Host.Run(1.25f);
            // Field finds the panel by name through reflection, and the level name is the
            // assertion message, so a failure names its row.
            Assert.True(Field(task, panels[i, 1]).activeSelf, panels[i, 0]);
            Assert.False(task.taskPanel.activeSelf, panels[i, 0]);
        }
    }

    [Fact]
    public void ScoreCountsHitsAndLoadsTheSavedScore()
    {
        // The saved score of 1000 is read within 0.55 s and copied both to totalScore and to the
        // text.
        scoreSystem score = Wired(new GameObject("score").AddComponent<scoreSystem>());
        score.mainScore = score.gameObject.AddComponent<Text>();
        PlayerPrefs.SetInt("scoreSaved", 1000);
        Host.Run(0.55f);
        Assert.Equal(1000, PlayerPrefs.GetInt("totalScore"));
        Assert.Equal("1000", score.mainScore.text);

        // A hit is signalled by a PlayerPrefs string equal to its own key. One frame later the 100
        // badge shows, the text reads 1100 and the key has been emptied.
        PlayerPrefs.SetString("body_100", "body_100");
        Host.Frame(Frame);
        Assert.True(score.One00.activeSelf);
        Assert.Equal("1100", score.mainScore.text);
        Assert.Equal("", PlayerPrefs.GetString("body_100"));
        // A head hit adds 500, so 1100 + 500 = 1600, saved both under scoreSaved and in the static
        // that the constructor zeroes.
        PlayerPrefs.SetString("head_500", "head_500");
        Host.Frame(Frame);
        Assert.True(score.five00.activeSelf);
        Assert.Equal(1600, PlayerPrefs.GetInt("scoreSaved"));
        Assert.Equal(1600, scoreSaved.score);
        Host.Run(1.05f);
        Assert.False(score.five00.activeSelf);
        Assert.False(score.One00.activeSelf);
    }

    [Fact]
    public void MenuShowsTheCoins()
    {
        // Not wired, because only its Text is needed; the totalScore of 250 appears as text after
        // one frame.
        getCoins_Menu menu = new GameObject("coins").AddComponent<getCoins_Menu>();
        menu.Score = menu.gameObject.AddComponent<Text>();
        PlayerPrefs.SetInt("totalScore", 250);
        Host.Frame(Frame);
        Assert.Equal("250", menu.Score.text);
    }

    [Fact]
    public void CutscenesHandOverToThePlayerCamera()
    {
        cameraShowScene2 scene2 = Wired(new GameObject("scene2").AddComponent<cameraShowScene2>());
        cameraShowScene3 scene3 = Wired(new GameObject("scene3").AddComponent<cameraShowScene3>());
        camerashowsene4 scene4 = Wired(new GameObject("scene4").AddComponent<camerashowsene4>());
        camerashowscene5 scene5 = Wired(new GameObject("scene5").AddComponent<camerashowscene5>());
        // Only scenes 2 to 4 get their first camera and sound switched on; scene 5 gets nothing,
        // yet its second camera is expected by 4.05 s.
        foreach (GameObject on in new[] { scene2.cam1, scene2.trafficSound, scene3.cam1, scene3.cam1Sound, scene4.cam1, scene4.cam1Sound })
            on.SetActive(true);

        // Run totals are 4.05, 6.05, 8.05, 9.05, 14.85 and 15.05 s. Scene 4 hands over by 6.05 s
        // and scene 3 by 8.05 s. Scene 2 turns on its second camera between 8.05 and 9.05 s and
        // its player camera between 14.85 and 15.05 s.
        Host.Run(4.05f);
        Assert.True(scene3.cam2.activeSelf);
        Assert.True(scene5.secondCAM.activeSelf);
        Host.Run(2);
        Assert.True(scene4.playerCam.activeSelf);
        Assert.False(scene4.cam1.activeSelf);
        Assert.False(scene4.cam1Sound.activeSelf);
        // The handover also puts the animator that Wired created into the uiProblemAnim state.
        Assert.True(scene4.uianim.GetCurrentAnimatorStateInfo(0).IsName("uiProblemAnim"));
        Host.Run(2);
        Assert.True(scene3.mainCamera.activeSelf);
        Assert.False(scene3.cam2.activeSelf);
        Assert.True(scene3.minimapCircle.activeSelf);
        Assert.False(scene2.cam2.activeSelf);
        Host.Run(1);
        Assert.True(scene2.cam2.activeSelf);
        Host.Run(5.8f);
        Assert.False(scene2.playerCam.activeSelf);
        Host.Run(0.2f);
        Assert.True(scene2.playerCam.activeSelf);
        Assert.True(scene2.canvas.activeSelf);
        Assert.True(scene2.music.activeSelf);
        Assert.False(scene2.cam1.activeSelf);
        Assert.False(scene2.trafficSound.activeSelf);
        Assert.True(scene2.animui.GetCurrentAnimatorStateInfo(0).IsName("uiProblemAnim"));
    }

    [Fact]
    public void LevelClearsWhenNoEnemyCounts()
    {
        EnemyCount count = Wired(new GameObject("count").AddComponent<EnemyCount>());
        // Wired leaves cam1 inactive, so it is switched on here to show the clear turning it off.
        count.cam1.SetActive(true);
        // A plain object tagged Count is the only enemy, and it is counted within 0.1 s.
        GameObject enemy = new GameObject("enemy") { tag = "Count" };
        Host.Run(0.1f);
        Assert.Equal(1, EnemyCount.enemyCount);
        Assert.True(count.cam1.activeSelf);
        Assert.False(count.homePanel.activeSelf);

        // Deactivating the enemy, without destroying it, drops the count to zero and shows the
        // home panel.
        enemy.SetActive(false);
        Host.Run(0.1f);
        Assert.Equal(0, EnemyCount.enemyCount);
        Assert.False(count.cam1.activeSelf);
        Assert.True(count.cam2.activeSelf);
        Assert.True(count.homePanel.activeSelf);
        // A home panel closed by hand stays closed for the next 0.1 s even though the count is
        // still zero.
        count.homePanel.SetActive(false);
        Host.Run(0.1f);
        Assert.False(count.homePanel.activeSelf);
    }

    [Fact]
    public void TutorialShowsOnTheFirstRunOnly()
    {
        tutorialOff tutorial = Wired(new GameObject("tutorial").AddComponent<tutorialOff>());
        // First run: the tutorial appears between 0.95 and 1.05 s, sets first to 2 and closes
        // within 4 more seconds.
        Host.Run(0.95f);
        Assert.False(tutorial.tuts.activeSelf);
        Host.Run(0.1f);
        Assert.True(tutorial.tuts.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("first"));
        Host.Run(4);
        Assert.False(tutorial.tuts.activeSelf);

        // The second script finds first already at 2, so its tutorial stays hidden.
        tutorialOff again = Wired(new GameObject("tutorial").AddComponent<tutorialOff>());
        Host.Run(2);
        Assert.False(again.tuts.activeSelf);
    }

    [Fact]
    public void ExitPromptShowsAnAdAndQuits()
    {
        exitscript exit = Wired(new GameObject("exit").AddComponent<exitscript>());
        Host.Frame(Frame);
        // Escape is pressed after one frame has run, and the following frame logs the ad call and
        // opens the panel.
        Host.PressKey(KeyCode.Escape);
        Assert.Contains("Appodeal.show(3)", Logged(() => Host.Frame(Frame)));
        Assert.True(exit.exitPanel.activeSelf);
        exit.No();
        Assert.False(exit.exitPanel.activeSelf);
        // yes ends in a quit request rather than a level load.
        exit.yes();
        Assert.True(Host.quitRequested);
    }

    [Fact]
    public void LeavingTheLevelGoesToTheMainMenu()
    {
        exityesno exit = Wired(new GameObject("exit").AddComponent<exityesno>());
        exit.exitpanel.SetActive(true);
        exit.No();
        Assert.False(exit.exitpanel.activeSelf);
        // timeScale is set to 0 first, so the test can show yes restoring it to 1 before MainMenu
        // loads.
        Time.timeScale = 0;
        Assert.Contains("Appodeal.show(128)", Logged(exit.yes));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void GoStartsTheMission()
    {
        goButton go = Wired(new GameObject("go").AddComponent<goButton>());
        go.taskPanel.SetActive(true);
        go.taskCamera.SetActive(true);
        Assert.Contains("Appodeal.show(3)", Logged(go.go));
        Assert.False(go.taskPanel.activeSelf);
        Assert.False(go.taskCamera.activeSelf);
        Assert.Equal("NewJumper5", Application.loadedLevelName);
    }

    [Fact]
    public void SaveRemembersTheLevelAndGoesBack()
    {
        // yes writes the loaded level name into saveLevel, the key that TaskSpot's mapping reads,
        // then loads NewJumper.
        Application.LoadLevel("NewJumper6");
        yesSave save = new GameObject("save").AddComponent<yesSave>();
        Assert.Contains("Appodeal.show(3)", Logged(save.yes));
        Assert.Equal("NewJumper6", PlayerPrefs.GetString("saveLevel"));
        Assert.Equal("NewJumper", Application.loadedLevelName);
    }

    [Fact]
    public void TasksMenuGoesToTheLevel()
    {
        // Paused time is restored to 1 as the tasks menu loads NewJumper.
        Time.timeScale = 0;
        new GameObject("tasks").AddComponent<taskMenuGo>().tasks();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("NewJumper", Application.loadedLevelName);
    }

    [Fact]
    public void SkipButtonShowsAfterTwelveSeconds()
    {
        skipButtonEnable skip = Wired(new GameObject("skip").AddComponent<skipButtonEnable>());
        // The button appears between 11.9 and 12.1 s after the script is created.
        Host.Run(11.9f);
        Assert.False(skip.skipButton.activeSelf);
        Host.Run(0.2f);
        Assert.True(skip.skipButton.activeSelf);
    }
}
