/*
 * Plays straight pool through Manager calls, where KugelN enters a turn that leaves N balls on the
 * table. It checks points, rest, average, innings, runs, fouls, the ball buttons, the player
 * highlight and the winner panel. Each Theory runs the same turns in the portrait scene and in the
 * landscape scene. Undo (SetKugelBtnBack) is checked after break fouls, re-racks, third fouls and
 * runs below the high run, and orientation switches are checked to carry a game over. PlayerPrefs
 * keys such as SPunkte1, Foul and Foul2 show what was stored.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>Straight pool, portrait (ManageSolo) and landscape (ManagerStraigtQuer). A turn is
    /// scored by tapping the number of balls left on the table.</summary>
    public class StraightPoolTests
    {
        /// <summary>
        /// Both scene names also serve as the InlineData values for every Theory.
        /// </summary>
        const string Portrait = "Straigt(Hoch)", Landscape = "Straigt(Quer)";

        [Fact]
        public void PortraitGameToWinnerPanelWhoseBackButtonStartsANewGame()
        {
            // With a target of 20, leaving 11 of 15 balls scores 4. That gives a rest of 16 and an
            // average of 4 / 1 = 4.0. The table then passes to player 2, who turns green.
            var app = new App(Portrait, name: "Anna").Do("Spieler1 = Ann", "ZielInput = 20", "Manager.InputZiel", "Manager.Kugel11");
            Assert.Equal(("4", "16", "4.0", "1"), (app.Text("PunkteTxt"), app.Text("Rest1Txt"), app.Text("GD1Txt"), app.Text("AufnahmeTxt")));
            Assert.Equal("ooooooooooo....", Balls(app));
            Assert.Equal((Color.white, Color.green), Highlight(app));

            // Player 2 leaves 8 of 11 and scores 3. In inning 2, AlleGelocht credits player 1 with
            // all 8 balls left: 4 + 8 = 12, a run of 8, and a full rack again.
            app.Do("Manager.Kugel8", "Manager.AlleGelocht");
            Assert.Equal(("3", "2", "12", "8"), (app.Text("PunkteP2Txt"), app.Text("AufnahmeTxt"), app.Text("PunkteTxt"), app.Text("SerieTxt")));
            Assert.False(app.On("SiegPanel"));

            // Leaving 7 of the new rack adds 8, which reaches 20 exactly. The panel shows a run of
            // 8 + 8 = 16 and an average of 20 / 2 = 10, and the final points and innings are
            // stored.
            app.Do("Manager.Kugel7");
            Assert.True(app.On("SiegPanel"));
            Assert.Equal(new[] { "Ann", "Player2", "20", "3", "2", "2", "16", "3", "10", "3" }, Panel(app));
            Assert.Equal((20, 3, 2), (PlayerPrefs.GetInt("SPunkte1"), PlayerPrefs.GetInt("SPunkte2"), PlayerPrefs.GetInt("SAufnahme")));

            // The panel's own back2main starts a new game at 0 points in inning 1, with the target
            // back to 100 instead of 20.
            app.Do("SiegPanel.back2main");
            Assert.False(app.On("SiegPanel"));
            Assert.Equal(("0", "0", "100", "1"), (app.Text("PunkteTxt"), app.Text("PunkteP2Txt"), app.Text("ZielTxt"), app.Text("AufnahmeTxt")));

            app.Do("Manager.LoadQuerFormat");
            Assert.Equal(Landscape, app.Scene);
            app.Do("Manager.LoadHochFormat", "Manager.Back2Main");
            Assert.Contains(app.Scene, new[] { "MainMenu", "Werbung" });
        }

        [Fact]
        public void LandscapeResumesThePortraitGameAndPlaysItToTheWinnerPanel()
        {
            // The foul turn leaves 9 of 9, so only the foul counts and player 1 goes from 4 to 3.
            // The landscape scene first shows 0 and only loads the running game on GameIsRunning.
            var app = new App(Portrait, name: "Anna").Do("Spieler1 = Ann", "Spieler2 = Ben", "Manager.Kugel11", "Manager.Kugel9", "Manager.Foulspiel", "Manager.Kugel9", "Manager.LoadQuerFormat");
            Assert.Equal((Landscape, ScreenOrientation.LandscapeLeft, "0"), (app.Scene, Screen.orientation, app.Text("PunkteTxt")));

            app.Do("Manager.GameIsRunning");
            Assert.Equal(("3", "2", "2", "100"), (app.Text("PunkteTxt"), app.Text("PunkteP2Txt"), app.Text("AufnahmeTxt"), app.Text("ZielTxt")));
            Assert.Equal(("4", "2"), (app.Text("HSerieP1Txt"), app.Text("HSerieP2Txt")));
            Assert.Equal((Color.white, Color.green), Highlight(app));

            // Lowering the target to 8 lets player 1's turn of 5 win at 3 + 5 = 8. The expected
            // average is built with the float's own ToString, so it matches however that value is
            // formatted.
            app.Do("Manager.Kugel10", "ZielInput = 8", "Manager.InputZiel", "Manager.Kugel5");
            Assert.True(app.On("SiegPanel"));
            Assert.Equal(new[] { "Ann", "Ben", "8", "7", "3", "3", "5", "5", (8f / 3).ToString(), "3.5" }, Panel(app));

            // The new game resets to 0 and stays landscape-left. A win at target 4 then shows the
            // panel with the orientation at portrait.
            app.Do("SiegPanel.back2main");
            Assert.Equal(("0", ScreenOrientation.LandscapeLeft), (app.Text("PunkteTxt"), Screen.orientation));
            app.Do("ZielInput = 4", "Manager.InputZiel", "Manager.Kugel11");
            Assert.Equal((true, ScreenOrientation.Portrait), (app.On("SiegPanel"), Screen.orientation));
            app.Do("Manager.LoadHochFormat");
            Assert.Equal(Portrait, app.Scene);
        }

        [Theory]
        [InlineData(Portrait)]
        [InlineData(Landscape)]
        public void ReRackKeepsTheShooterAndTheRun(string scene)
        {
            // Kugel1 scores 14 with a run of 14, brings back all 15 balls and keeps player 1 at
            // the table. Leaving 10 then adds 5, for 19 with a high run of 19, and the table
            // passes on.
            var app = new App(scene).Do("Manager.Kugel1");
            Assert.Equal(("14", "14"), (app.Text("PunkteTxt"), app.Text("SerieTxt")));
            Assert.Equal("ooooooooooooooo", Balls(app));
            Assert.Equal((Color.green, Color.white), Highlight(app));

            app.Do("Manager.Kugel10");
            Assert.Equal(("19", "19"), (app.Text("PunkteTxt"), app.Text("HSerieP1Txt")));
            Assert.Equal((Color.white, Color.green), Highlight(app));
        }

        [Theory]
        [InlineData(Portrait)]
        [InlineData(Landscape)]
        public void FoulsCostOneTheThirdInARowSixteenAndACleanTurnEndsTheStreak(string scene)
        {
            // A foul counts 1 and hides FoulBtn until the turn is entered. Kugel15 pots nothing,
            // so only the foul costs 1.
            var app = new App(scene).Do("Manager.Foulspiel");
            Assert.Equal("1", app.Text("Foul1Txt"));
            Assert.False(app.On("FoulBtn"));
            app.Do("Manager.Kugel15");
            Assert.Equal("-1", app.Text("PunkteTxt"));
            Assert.True(app.On("FoulBtn"));
            // Player 2's clean turns sit between player 1's fouls. The third foul in a row costs
            // 16: -1 - 1 - 16 = -18. The foul count then goes back to 0.
            app.Do("Manager.Kugel15", "Manager.Foulspiel", "Manager.Kugel15", "Manager.Kugel15", "Manager.Foulspiel", "Manager.Kugel15");
            Assert.Equal(("-18", "0"), (app.Text("PunkteTxt"), app.Text("Foul1Txt")));

            // Player 2 fouls to -1 with a count of 1. Player 1's clean turn comes next, and player
            // 2's own clean turn then clears the count.
            app.Do("Manager.Foulspiel", "Manager.Kugel15", "Manager.Kugel15");
            Assert.Equal(("-1", "1"), (app.Text("PunkteP2Txt"), app.Text("Foul2Txt")));
            app.Do("Manager.Kugel15");
            Assert.Equal("0", app.Text("Foul2Txt"));
        }

        [Theory]
        [InlineData(Portrait)]
        [InlineData(Landscape)]
        public void UndoOfABreakFoulOrOfTheFirstTurnStartsOver(string scene)
        {
            // A break foul costs 2 and hides AnstossFoulBtn. Undo gives back 0 and shows the
            // button again.
            var app = new App(scene).Do("Manager.AnstossFoul");
            Assert.Equal("-2", app.Text("PunkteTxt"));
            Assert.False(app.On("AnstossFoulBtn"));
            app.Do("Manager.SetKugelBtnBack");
            Assert.Equal("0", app.Text("PunkteTxt"));
            Assert.True(app.On("AnstossFoulBtn"));

            // Undo of the first turn starts over, with 0 points, inning 1, a full rack and player
            // 1 to shoot. By now AnstossSound has been logged three times.
            app.Do("Manager.Kugel11", "Manager.SetKugelBtnBack");
            Assert.Equal(("0", "1"), (app.Text("PunkteTxt"), app.Text("AufnahmeTxt")));
            Assert.Equal("ooooooooooooooo", Balls(app));
            Assert.Equal((Color.green, Color.white), Highlight(app));
            Assert.Equal("plays AnstossSound,plays AnstossSound,plays AnstossSound", app.Sounds("Audio"));
        }

        [Theory]
        [InlineData(Portrait)]
        [InlineData(Landscape)]
        public void AfterTheBreakFoulIsUndoneUndoTakesBackOnlyTheLastTurn(string scene)
        {
            // Once the break foul is undone, player 1 scores 4 and player 2 scores 2, and undo
            // removes only player 2's turn. Without that first undo, player 1 stands at -2 + 4 =
            // 2.
            var app = new App(scene).Do("Manager.AnstossFoul", "Manager.SetKugelBtnBack", "Manager.Kugel11", "Manager.Kugel9", "Manager.SetKugelBtnBack");
            Assert.Equal(("4", "0", "1"), (app.Text("PunkteTxt"), app.Text("PunkteP2Txt"), app.Text("AufnahmeTxt")));
            Assert.Equal((Color.white, Color.green), Highlight(app));

            app = new App(scene).Do("Manager.AnstossFoul", "Manager.Kugel11", "Manager.Kugel9", "Manager.SetKugelBtnBack");
            Assert.Equal(("2", "0", "1"), (app.Text("PunkteTxt"), app.Text("PunkteP2Txt"), app.Text("AufnahmeTxt")));
            Assert.Equal((Color.white, Color.green), Highlight(app));
        }

        [Theory]
        [InlineData(Portrait)]
        [InlineData(Landscape)]
        public void UndoOfARunBelowTheHighRunKeepsTheHighRun(string scene)
        {
            foreach (var turn in new[] { "Manager.Kugel2", "Manager.Kugel1" })
            {
                // Player 1's first turn makes the high run of 10. After a smaller run (3 or 4) is
                // undone, the replayed turn goes 10 + 4 + 4 = 18 with a run of 8, so the high run
                // must still read 10.
                var app = new App(scene).Do("Manager.Kugel5", "Manager.Kugel5", turn, "Manager.SetKugelBtnBack", "Manager.Kugel1", "Manager.Kugel11");
                Assert.Equal(("18", "10"), (app.Text("PunkteTxt"), app.Text("HSerieP1Txt")));
            }
        }

        [Theory]
        [InlineData(Portrait)]
        [InlineData(Landscape)]
        public void UndoTakesBackTheLastTurnOfEitherPlayer(string scene)
        {
            // Undo of player 2's turn puts player 2 back to 0 in inning 1, with 11 balls left and
            // player 2 to shoot. The undo button is hidden afterwards.
            var app = new App(scene).Do("Manager.Kugel11", "Manager.Kugel9", "Manager.SetKugelBtnBack");
            Assert.Equal(("0", "1", "4"), (app.Text("PunkteP2Txt"), app.Text("AufnahmeTxt"), app.Text("PunkteTxt")));
            Assert.Equal("ooooooooooo....", Balls(app));
            Assert.Equal((Color.white, Color.green), Highlight(app));
            Assert.False(app.On("BackBtn"));

            // Player 2 leaves 9 (+2) and player 1 leaves 5 (+4). Undo gives player 1 back 4 with a
            // rest of 96, nine balls, and player 1 to shoot.
            app.Do("Manager.Kugel9", "Manager.Kugel5", "Manager.SetKugelBtnBack");
            Assert.Equal(("4", "96", "2", "2"), (app.Text("PunkteTxt"), app.Text("Rest1Txt"), app.Text("PunkteP2Txt"), app.Text("AufnahmeTxt")));
            Assert.Equal("ooooooooo......", Balls(app));
            Assert.Equal((Color.green, Color.white), Highlight(app));
        }

        [Theory]
        [InlineData(Portrait)]
        [InlineData(Landscape)]
        public void UndoAfterAReRackPutsBackTheBallsThatWereLeft(string scene)
        {
            // The re-rack scored 12. Undo restores 4 points and the 8 balls that were left, with
            // player 1 still at the table.
            var app = new App(scene).Do("Manager.Kugel11", "Manager.Kugel8", "Manager.AlleGelocht");
            Assert.Equal(("12", "ooooooooooooooo"), (app.Text("PunkteTxt"), Balls(app)));
            app.Do("Manager.SetKugelBtnBack");
            Assert.Equal(("4", "oooooooo......."), (app.Text("PunkteTxt"), Balls(app)));
            Assert.Equal((Color.green, Color.white), Highlight(app));
        }

        [Theory]
        [InlineData(Portrait)]
        [InlineData(Landscape)]
        public void UndoOfAThirdFoulGivesSixteenBackOnceAndLeavesTwoFoulsInARow(string scene)
        {
            // Undoing the third foul gives the 16 back once: -18 becomes -2, and both the shown
            // and the stored foul count are 2. A new foul costs 16 again, and undoing a later
            // clean turn leaves -18.
            var app = new App(scene).Do("Manager.Foulspiel", "Manager.Kugel15", "Manager.Kugel15", "Manager.Foulspiel", "Manager.Kugel15", "Manager.Kugel15",
                "Manager.Foulspiel", "Manager.Kugel15", "Manager.SetKugelBtnBack");
            Assert.Equal(("-2", "2", 2), (app.Text("PunkteTxt"), app.Text("Foul1Txt"), PlayerPrefs.GetInt("Foul")));

            app.Do("Manager.Foulspiel", "Manager.Kugel15");
            Assert.Equal("-18", app.Text("PunkteTxt"));
            app.Do("Manager.Kugel11", "Manager.Kugel7", "Manager.SetKugelBtnBack");
            Assert.Equal("-18", app.Text("PunkteTxt"));
        }

        [Theory]
        [InlineData(Portrait)]
        [InlineData(Landscape)]
        public void PlayerTwosUndoStoresPlayerTwosFoulCount(string scene)
        {
            // Undo of player 2's foul turn stores Foul2 as 0, so player 2's next foul shows 1.
            var app = new App(scene).Do("Manager.Kugel15", "Manager.Foulspiel", "Manager.Kugel15", "Manager.SetKugelBtnBack");
            Assert.Equal(("0", 0), (app.Text("PunkteP2Txt"), PlayerPrefs.GetInt("Foul2")));
            app.Do("Manager.Foulspiel", "Manager.Kugel15");
            Assert.Equal("1", app.Text("Foul2Txt"));
        }

        [Fact]
        public void TargetPresetsSetTargetAndRestForBoth()
        {
            var app = new App(Portrait);
            foreach (var target in new[] { "60", "75", "125", "100" })
            {
                // Each preset button sets the target and both players' rest to the same value.
                app.Do("Manager.Button" + target);
                Assert.Equal((target, target, target), (app.Text("ZielTxt"), app.Text("Rest1Txt"), app.Text("Rest2Txt")));
            }
        }

        /// <summary>
        /// Gives one character per ball from 1 to 15: o when it is active, a dot when it is hidden.
        /// </summary>
        static string Balls(App app) => string.Concat(Enumerable.Range(1, 15).Select(i => app.On("Ball" + i) ? "o" : "."));

        /// <summary>
        /// Shows who is to shoot: that player's image is green and the other's is white.
        /// </summary>
        static (Color, Color) Highlight(App app) => (app.Get<Image>("Spieler1").color, app.Get<Image>("Spieler2").color);

        /// <summary>
        /// Reads the panel's ten texts in pairs for player 1 and player 2: names, points, innings,
        /// runs and averages. The SiegPanel/ prefix picks the panel's own child over other objects
        /// with the same name.
        /// </summary>
        static string[] Panel(App app) => new[] { "Spieler1", "Spieler2", "PunkteS1", "PunkteS2", "AufnahmeS1", "AufnahmeS2", "SerieS1", "Series2", "SchnittS1", "SchnittS2" }
            .Select(text => app.Text("SiegPanel/" + text)).ToArray();
    }
}
