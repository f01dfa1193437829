/*
 * Covers the menu-level screens. It checks where the main menu sends a user with or without a
 * saved name, that profile fields come back after a reload, the countdown that guards the back
 * button on the Werbung screen, the dropdown screen, and the nine ball buttons of the Undo2 scene.
 * Actions outside the app, such as opening a link or quitting, are checked through the text
 * written to Out and through Engine.QuitRequested.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>Main menu, profile, paid-version screen, test screen and the nine ball buttons.</summary>
    public class ScreenTests
    {
        [Fact]
        public void MainMenuWithoutSavedNameGoesToProfile()
        {
            // The store is emptied and no name is given, so the main menu changes to the profile
            // scene as it starts.
            var app = new App("MainMenu");
            Assert.Equal("PersoBereich", app.Scene);
        }

        [Fact]
        public void MainMenuShowsNameSlidesPanelOpensScenesLinksAndExits()
        {
            var app = new App("MainMenu", name: "Anna");
            Assert.Equal("Anna", app.Text("Name"));
            app.Do("Manager.SetMenuePanel");
            Assert.True(app.Get<Animator>("Ani").GetBool("klick"));
            // After the panel toggle has been pressed twice and the shop link followed, klick
            // reads false.
            app.Do("Manager.SetMenuePanel", "Manager.link2Shop");
            Assert.False(app.Get<Animator>("Ani").GetBool("klick"));
            Assert.Contains("open URL: https://play.google.com/store/apps/details?id=", app.Out.ToString());

            // Select is lazy, so each load and button call runs while Assert.Equal enumerates.
            // Every method starts from a freshly loaded main menu, and its scene lines up one to
            // one with the expected list.
            var opened = new[] { "klickScoreBoard", "klickPersoBereich", "klickHausTurnier", "klickStraigt", "klickGps", "klickWuerfel", "testing" }
                .Select(method => app.Do("load MainMenu", "Manager." + method).Scene);
            Assert.Equal(new[] { "ScoreBoard(Hoch)", "PersoBereich", "Hausturnier", "Straigt(Hoch)", "gps", "wuerfel", "testing" }, opened);

            app.Do("load MainMenu", "Manager.exitApp");
            Assert.True(Engine.QuitRequested);
            Assert.Contains("app quits", app.Out.ToString());
        }

        [Fact]
        public void ProfileSetterSavesItsOwnFieldAndScreenShowsThem()
        {
            var app = new App("PersoBereich");
            var fields = new[]
            {
                ("NamenEingabe", "setSpielerName", "NamenText"), ("GebEingeben", "setSpielerGeb", "GebText"),
                ("SpielQueueEingeben", "setPlayerSpielQueue", "SpielQueueText"), ("BreakQueueEingeben", "setPlayerBreakQueue", "BreakQueueText"),
                ("StraigtSerieEingeben", "setPlayerStraight", "StraigtSerieText"), ("NeunBallEingeben", "setPlayerNeunBall", "NeunBallText")
            };
            // Each input gets its setter's name plus an exclamation mark, and then that setter
            // runs. A setter that saved some other field's input would show the wrong text after
            // the reload.
            foreach (var (input, setter, _) in fields) app.Do($"{input} = {setter}!", "Manager." + setter);
            app.Do("Manager.BackToMainMenu");
            Assert.Equal("MainMenu", app.Scene);

            // Reloading the scene means the texts can only show values that were read back from
            // storage.
            app.Do("load PersoBereich");
            Assert.All(fields, f => Assert.Equal(f.Item2 + "!", app.Text(f.Item3)));
        }

        [Fact]
        public void PaidVersionScreenCountsDownBeforeBackWorks()
        {
            var app = new App("Werbung", name: "Anna");
            // The countdown starts at 6. At 3 the back click leaves the scene unchanged. After 6
            // seconds the button is interactable and leads to the main menu.
            Assert.Equal("6", app.Text("TimeText"));
            app.Do("wait 3", "click backBtn");
            Assert.Equal("3", app.Text("TimeText"));
            Assert.Equal("Werbung", app.Scene);

            app.Do("wait 3", "Manager.link2Shop");
            Assert.Contains("open URL: https://play.google.com/store/apps/details?id=", app.Out.ToString());
            Assert.True(app.Get<Button>("backBtn").interactable);
            app.Do("click backBtn");
            Assert.Equal("MainMenu", app.Scene);
        }

        [Fact]
        public void TestScreenAddsTypedOptionCopiesOptionsAndFillsInput()
        {
            // Typing neu into inpu and calling dropdown adds it as a fourth option after the three
            // preset ones.
            var app = new App("testing", name: "Anna").Do("inpu = neu", "dropi = 1", "Manager.dropdown");
            Assert.Equal(new[] { "Option A", "Option B", "Option C", "neu" }, app.Get<Dropdown>("dropi").options.Select(o => o.text));

            // Index 3 copies neu into txt. Index 2 then shows Option C, and tesing writes it into
            // the input field over the typed x.
            app.Do("dropi = 3", "Manager.dropdown");
            Assert.Equal("neu", app.Text("txt"));
            app.Do("dropi = 2", "Manager.dropdown", "inpu = x", "Manager.tesing");
            Assert.Equal("Option C", app.Text("txt"));
            Assert.Equal("Option C", app.Text("inpu"));

            app.Do("Manager.back2Main");
            Assert.Equal("MainMenu", app.Scene);
        }

        [Fact]
        public void NineBallButtonsHideAboveCountAndBackReturnsToCountBefore()
        {
            // The traced counts are: 5 shows five balls and 3 shows three. Back returns to five.
            // Kugel1 shows all nine. Back after Kugel2 also shows nine, and so does Back in a
            // fresh scene.
            var app = new App("Undo2").Do("Manager.Kugel5");
            Assert.Equal("ooooo....", Balls(app));
            app.Do("Manager.Kugel3");
            Assert.Equal("ooo......", Balls(app));
            app.Do("Manager.Back");
            Assert.Equal("ooooo....", Balls(app));
            app.Do("Manager.Kugel1");
            Assert.Equal("ooooooooo", Balls(app));
            app.Do("Manager.Kugel2", "Manager.Back");
            Assert.Equal("ooooooooo", Balls(app));
            Assert.Equal("ooooooooo", Balls(new App("Undo2").Do("Manager.Back")));
        }

        /// <summary>
        /// Gives one character per ball from 1 to 9: o when it is active in the hierarchy, a dot
        /// when it is hidden.
        /// </summary>
        static string Balls(App app) => string.Concat(Enumerable.Range(1, 9).Select(i => app.On("Ball" + i) ? "o" : "."));
    }
}
