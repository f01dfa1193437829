/*
 * Drives the race-to scoreboard in its portrait and landscape scenes, and its shot clock, through
 * Manager and Shotclcock calls, button clicks, and assignments that fill named input fields. It
 * then reads the texts, panel visibility, button interactability, the Ani animator's klick flag,
 * PlayerPrefs and the logged sounds. The orientation commands load the other scene, and the tests
 * check that the scores, the target and the win check carry over. Shot-clock timing depends on
 * wait moving the clock forward in whole seconds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>The race-to scoreboard, portrait and landscape, and its shot clock.</summary>
    public class ScoreBoardTests
    {
        [Fact]
        public void PortraitScoresWinsStartsAgainAndLeaves()
        {
            var app = new App("ScoreBoard(Hoch)", name: "Anna");
            // Traced score: two plus presses and one minus leave player 1 at 1, and one plus gives
            // player 2 a 1. The target stays at its default of 5.
            app.Do("Manager.PlusButton", "Manager.PlusButton", "click ButtonMinus", "Manager.PlusButton1", "Spieler1 = Ann");
            Assert.Equal(("1", "1", "5"), (app.Text("ErgebnisTxt1"), app.Text("ErgebnisTxt2"), app.Text("ZielText")));
            Assert.False(app.On("SiegPanel"));

            // The target drops to 2 and player 1 scores to 2, which reaches it exactly and shows
            // the win panel. Player 2 never got a name, so the panel shows Player2.
            app.Do("ZielInputField = 2", "Manager.Zielgesetzt", "Manager.PlusButton");
            Assert.True(app.On("SiegPanel"));
            Assert.Equal(("Ann", "Player2", "2", "1"), (app.Text("SiegNameP1"), app.Text("SiegNameP2"), app.Text("SiegP1Text"), app.Text("SiegP2Text")));

            // Starting again hides the panel and resets both scores and the target to 5. Across
            // the whole test, Audio has logged exactly one play, of Sound.
            app.Do("Manager.back2Start");
            Assert.False(app.On("SiegPanel"));
            Assert.Equal(("0", "0", "5"), (app.Text("ErgebnisTxt1"), app.Text("ErgebnisTxt2"), app.Text("ZielText")));
            Assert.Equal("plays Sound", app.Sounds("Audio"));

            // UseToggle shows the shot clock object, and werbung writes that an advertisement was
            // shown.
            app.Do("Manager.UseToggle");
            Assert.True(app.On("Shotclcock"));
            app.Do("Manager.werbung");
            Assert.Contains("advertisement shown", app.Out.ToString());

            // The menu is left with a point on the board, but the stored E1 must read 0
            // afterwards.
            app.Do("Manager.PlusButton", "Manager.BackToMainMenue");
            Assert.Contains(app.Scene, new[] { "MainMenu", "Werbung" });
            Assert.Equal(0, PlayerPrefs.GetInt("E1"));
        }

        [Fact]
        public void LandscapeKeepsScoreBothWaysAndDefaultsNames()
        {
            // A 1:1 score made in portrait must still read 1:1 after the switch to the landscape
            // scene, with the orientation set to landscape-left.
            var app = new App("ScoreBoard(Hoch)", name: "Anna").Do("Manager.PlusButton", "Manager.PlusButton1", "Manager.LandScape");
            Assert.Equal(("ScoreBoard(Quer)", ScreenOrientation.LandscapeLeft), (app.Scene, Screen.orientation));
            Assert.Equal(("1", "1"), (app.Text("ErgebnisTxt1"), app.Text("ErgebnisTxt2")));

            // In landscape, the minus press takes player 2 from 1 to 0, the target becomes 2, and
            // player 1's second point wins 2:0. No names were typed, so the panel shows Spieler 1
            // and Spieler 2.
            app.Do("click ButtonMinus1", "ZielInputField = 2", "Manager.Zielgesetzt", "Manager.PlusButton");
            Assert.True(app.On("SiegPanel"));
            Assert.Equal(("Spieler 1", "Spieler 2", "2", "0"), (app.Text("SiegNameP1"), app.Text("SiegNameP2"), app.Text("SiegP1Text"), app.Text("SiegP2Text")));

            // Going back to portrait after the win still shows the 2:0 score.
            app.Do("Manager.HochFormat");
            Assert.Equal(("ScoreBoard(Hoch)", ScreenOrientation.Portrait), (app.Scene, Screen.orientation));
            Assert.Equal(("2", "0"), (app.Text("ErgebnisTxt1"), app.Text("ErgebnisTxt2")));
            app.Do("Manager.LandScape", "Manager.BackToMainMenue");
            Assert.Contains(app.Scene, new[] { "MainMenu", "Werbung" });
        }

        [Fact]
        public void TypedTargetAndTheResetTargetCarryToTheOtherOrientation()
        {
            // A typed target of 3 shows up after the switch to landscape. Then 4 is typed and
            // Resett brings the target back to 5, and portrait also shows 5. A 4 typed in
            // landscape is again shown in portrait.
            var app = new App("ScoreBoard(Hoch)").Do("ZielInputField = 3", "Manager.Zielgesetzt", "Manager.LandScape");
            Assert.Equal("3", app.Text("ZielText"));
            app.Do("ZielInputField = 4", "Manager.Zielgesetzt", "Manager.Resett", "Manager.HochFormat");
            Assert.Equal("5", app.Text("ZielText"));
            app.Do("Manager.LandScape", "ZielInputField = 4", "Manager.Zielgesetzt", "Manager.HochFormat");
            Assert.Equal("4", app.Text("ZielText"));
        }

        [Fact]
        public void MinusIsDisabledAtZeroForEachPlayer()
        {
            // Player 2 has a point and player 1 does not, so only player 1's minus is disabled.
            // The extra presses at zero leave both scores at 0, and player 2's minus turns
            // disabled once it reaches 0.
            var app = new App("ScoreBoard(Quer)").Do("Manager.PlusButton1");
            Assert.False(app.Get<Button>("ButtonMinus").interactable);
            Assert.True(app.Get<Button>("ButtonMinus1").interactable);
            app.Do("click ButtonMinus", "click ButtonMinus1", "click ButtonMinus1");
            Assert.Equal(("0", "0"), (app.Text("ErgebnisTxt1"), app.Text("ErgebnisTxt2")));
            Assert.False(app.Get<Button>("ButtonMinus1").interactable);
        }

        [Fact]
        public void OnlyTheExactTargetWinsAndAnEmptyFieldKeepsTheTarget()
        {
            // The field is set to 3 and then cleared before Zielgesetzt, so the target stays 5.
            // The klick flag on Ani is still set.
            var app = new App("ScoreBoard(Hoch)").Do("ZielInputField = 3", "ZielInputField =", "Manager.Zielgesetzt");
            Assert.Equal("5", app.Text("ZielText"));
            Assert.True(app.Get<Animator>("Ani").GetBool("klick"));

            // Player 2 has 3 when the target drops to 2, and a fourth point gives 4. That passes
            // the target without a win. Player 1 then reaches exactly 2 and wins.
            app.Do("Manager.PlusButton1", "Manager.PlusButton1", "Manager.PlusButton1", "ZielInputField = 2", "Manager.Zielgesetzt", "Manager.PlusButton1");
            Assert.Equal(("2", "4"), (app.Text("ZielText"), app.Text("ErgebnisTxt2")));
            Assert.False(app.On("SiegPanel"));
            app.Do("Manager.PlusButton", "Manager.PlusButton");
            Assert.True(app.On("SiegPanel"));
        }

        [Fact]
        public void ShotClockCountsDownWithWarningAndLongToneThenStartsOverAtSetTime()
        {
            // The default clock starts at 30, and after 20 seconds it shows 10. No warning has
            // played on ShotClockAudio yet.
            var app = new App("ScoreBoard(Hoch)").Do("Manager.UseToggle", "Shotclcock.StartShotClock", "wait 20");
            Assert.Equal("10", app.Text("ShotClockTxt"));
            Assert.Equal("", app.Sounds("ShotClockAudio"));

            // By second 24 the warning has started, and by second 29 it has stopped. By second 31
            // the time has run out: Audio plays langTut, and the text and slider are back at 30.
            app.Do("wait 4");
            Assert.Equal("plays", app.Sounds("ShotClockAudio"));
            app.Do("wait 5");
            Assert.Equal("plays,stops", app.Sounds("ShotClockAudio"));
            Assert.Equal("", app.Sounds("Audio"));
            app.Do("wait 2");
            Assert.Equal("plays langTut", app.Sounds("Audio"));
            Assert.Equal(("30", 30f), (app.Text("ShotClockTxt"), app.Get<Slider>("ShotClockSlider").value));

            // Starting, waiting 3 seconds and stopping puts the clock straight back to 30. One
            // more second does not move it.
            app.Do("Shotclcock.StartShotClock", "wait 3", "Shotclcock.StopClockStop", "wait 1");
            Assert.Equal(("30", 30f), (app.Text("ShotClockTxt"), app.Get<Slider>("ShotClockSlider").value));
        }

        [Fact]
        public void ShotClockTakesPresetsAndTypedTimesUpTo60()
        {
            // The 60 preset sets both the text and the slider maximum to 60, and sets klick on
            // Ani.
            var app = new App("ScoreBoard(Quer)").Do("Manager.UseToggle", "Shotclcock.SetShotClock60");
            Assert.Equal(("60", 60f), (app.Text("ShotClockTxt"), app.Get<Slider>("ShotClockSlider").maxValue));
            Assert.True(app.Get<Animator>("Ani").GetBool("klick"));

            // A typed 75 is over the 60 limit. The warning panel opens, and both the field and the
            // clock show 60 instead. Stopping then keeps 60 on the text and the slider.
            app.Do("ZeitInputField = 75", "Shotclcock.ZeitGesetzt");
            Assert.True(app.On("AchtungPanel"));
            Assert.Equal(("60", "60"), (app.Text("ZeitInputField"), app.Text("ShotClockTxt")));
            Assert.True(app.Get<Animator>("Ani").GetBool("klick"));
            app.Do("Shotclcock.StopClockStop");
            Assert.Equal(("60", 60f), (app.Text("ShotClockTxt"), app.Get<Slider>("ShotClockSlider").value));
            // After the panel closes, a typed 45 is within the limit. It becomes the text and the
            // slider maximum, and klick is cleared.
            app.Do("Shotclcock.CloseAchtungPanel", "ZeitInputField = 45", "Shotclcock.ZeitGesetzt");
            Assert.False(app.On("AchtungPanel"));
            Assert.Equal(("45", 45f), (app.Text("ShotClockTxt"), app.Get<Slider>("ShotClockSlider").maxValue));
            Assert.False(app.Get<Animator>("Ani").GetBool("klick"));

            // With the 30 preset running, one second later the clock shows 29.
            app.Do("Shotclcock.SetShotClock30", "Shotclcock.StartShotClock", "wait 1");
            Assert.Equal("29", app.Text("ShotClockTxt"));
        }
    }
}
