/*
 * Drives the coin-toss scene. Each test starts a toss by calling Manager.AddForce, moves time
 * forward with wait, and then checks the logged sounds, the coin's height, the result text and
 * which buttons are shown.
 */
using System;
using Xunit;

namespace Tests
{
    /// <summary>The coin toss: the coin flies, lands, and the face that lies down decides.</summary>
    public class CoinTests
    {
        [Fact]
        public void TossPlaysSoundAndWhereTheCoinLandsTheFaceLyingDownDecides()
        {
            // The saved name means that the menu, if it loads, finds a name and does not move on
            // to the profile screen. After one second the coin must still be above 1, with no
            // result shown yet.
            var app = new App("wuerfel", name: "Anna").Do("Manager.AddForce", "wait 1");
            Assert.Equal("plays Sound", app.Sounds("Audio"));
            Assert.True(app.Object("coin").transform.position.y > 1);
            Assert.Equal("", app.Text("txt"));

            app.Do("wait 6");
            var coin = app.Object("coin").transform;
            Assert.Equal(0, coin.position.y);
            // When the cosine of the x angle is positive, the red face lies down. For example, 0°
            // gives 1, which means red is down and Blue wins, while 180° gives -1, which means Red
            // wins.
            var redLiesDown = Math.Cos(coin.eulerAngles.x * Math.PI / 180) > 0;
            Assert.Equal(redLiesDown ? "Blue wins" : "Red wins", app.Text("txt"));
            Assert.True(app.On("btn") && app.On("exitButton"));

            app.Do("Manager.back2Mainmenue");
            Assert.Contains(app.Scene, new[] { "MainMenu", "Werbung" });
        }

        [Fact]
        public void NextTossClearsTheResultWhileTheCoinIsInTheAir()
        {
            // Seven seconds covers a whole toss, so a result is on screen before the second toss
            // starts.
            var app = new App("wuerfel").Do("Manager.AddForce", "wait 7");
            Assert.NotEqual("", app.Text("txt"));

            app.Do("Manager.AddForce");
            Assert.Equal("", app.Text("txt"));
            Assert.False(app.On("btn") || app.On("exitButton"));
            app.Do("wait 7");
            Assert.NotEqual("", app.Text("txt"));
            Assert.True(app.On("btn"));
        }
    }
}
