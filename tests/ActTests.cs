/*
 * Drives GAME's match handlers one frame at a time through the Game helper, holding keys in the
 * stub's key table. It checks the event text, the timed rows of the role script, the typhoon
 * events, and the game-over, game-clear and pause menus.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace lifting.Tests
{
    public class ActTests
    {
        static int Balls() { return Game.Get<int>("iＣ使用数"); }
        /// <summary>
        /// Reads the match clock as minutes:seconds:frames, the form of the times expected below.
        /// </summary>
        static string Clock() { return Game.Get<int>("i時間分") + ":" + Game.Get<int>("i時間秒") + ":" + GAME.i時間カウンタ; }

        [Fact]
        public void TheStartEventWritesItsTextAndWaitsForTheDecideKeyBeforePlay()
        {
            Game.NewMatch();
            string[] buffer = Game.Get<string[]>("sテキストバッファ");
            while (!Game.Get<bool>("bキーウェイトフラグ")) GAME.ActEvent();

            // The first sentence spills over three rows of the text buffer before the script waits
            // at its first key mark.
            Assert.Equal("なでしこジャパンの活躍を見て、私もサッカーをしてみ", buffer[0]);
            Assert.Equal("たいなあと思ったのですが、まずは基礎からという事で", buffer[1]);
            Assert.Equal("、リフティング大会に参加してみました", buffer[2]);
            for (int frame = 0; frame < 10; frame++) GAME.ActEvent();
            Assert.True(Game.Get<bool>("bキーウェイトフラグ"));

            Game.Press(Keys.Z, GAME.ActEvent);
            while (!Game.Get<bool>("bキーウェイトフラグ")) GAME.ActEvent();
            Assert.Equal("新記録目指して頑張りましょう！", buffer[3]);
            Assert.Equal(GAME.I状態＿イベント, GAME.iゲーム状態);
            Game.Press(Keys.Z, GAME.ActEvent);
            // After the last key press the script reaches its end within three frames, and
            // EventEnd then starts play.
            for (int frame = 0; frame < 3; frame++) GAME.ActEvent();
            Assert.Equal(GAME.I状態＿プレイ, GAME.iゲーム状態);
        }

        [Fact]
        public void TheRowsOfRoleCsvDropBallsSetTheWindAndStartEventsAtTheirTimes()
        {
            Game.NewMatch();
            Assert.Equal(10, Game.Get<int>("iロール数"));
            List<string> seen = new List<string>();
            for (int frame = 0; frame <= 60 * 60; frame++)
            {
                int balls = Balls(), windSpeed = GAME.i台風風速;
                string clock = Clock();
                // Forcing play each frame lets the scan go on past the rows that start events,
                // without playing those events.
                GAME.iゲーム状態 = GAME.I状態＿プレイ;
                GAME.RolePlay();
                // The new ball is the entry at the old count, so its X is read there.
                if (Balls() != balls) seen.Add(clock + " ball " + GAME.chキャラ[balls].GetX());
                if (GAME.iゲーム状態 != GAME.I状態＿プレイ) seen.Add(clock + " event " + Game.Get<int>("iイベント番号"));
                if (GAME.i台風風速 != windSpeed) seen.Add(clock + " wind " + GAME.i台風風向き + " " + GAME.i台風風速);
                // The clock moves after RolePlay, so each entry carries the time at which its row
                // fired.
                GAME.TimeCount();
            }
            Assert.Equal(new[] {
                "0:1:0 ball 400", "0:6:0 ball 250", "0:12:0 ball 550",
                "0:20:0 event 10", "0:20:0 wind 30 40", "0:26:0 ball 320",
                "0:40:0 event 11", "0:40:0 wind 0 0", "0:45:0 ball 480", "1:0:0 event 80" }, seen);
        }

        [Fact]
        public void TheTyphoonEventsTurnTheWindOnAndOff()
        {
            Game.NewMatch();
            GAME.EventReady(GAME.Iイベント＿台風直撃);
            Game.PlayEvent();
            Assert.True(GAME.b台風フラグ);
            GAME.EventReady(GAME.Iイベント＿台風通過);
            Game.PlayEvent();
            Assert.False(GAME.b台風フラグ);
            Assert.Equal(GAME.I状態＿プレイ, GAME.iゲーム状態);
        }

        [Fact]
        public void ABallThatFallsOutEndsTheMatchAndItsMenuRetries()
        {
            Game.NewMatch();
            GAME.iゲーム状態 = GAME.I状態＿プレイ;
            // A ball placed low at x 50 is left to fall, and the game-over event follows once the
            // ball count drops.
            GAME.CharaAdd(50, 600);
            for (int frame = 0; frame < 100 && GAME.iゲーム状態 == GAME.I状態＿プレイ; frame++) GAME.ActPlay();
            Assert.Equal(GAME.Iイベント＿ゲームオーバー, Game.Get<int>("iイベント番号"));

            Game.PlayEvent();
            Assert.Equal(GAME.I状態＿ゲームオーバー, GAME.iゲーム状態);
            // The menu ignores the key until I最大オーバーカウンタ frames have passed.
            Assert.Equal(Game.Continue, Game.Press(Keys.Z, GAME.ActGameOver));
            for (int frame = 0; frame < 60; frame++) GAME.ActGameOver();
            Assert.Equal(Game.Continue, Game.Press(Keys.Down, GAME.ActGameOver));
            Assert.Equal(Game.Continue, Game.Press(Keys.Up, GAME.ActGameOver));
            // Down then Up leaves the cursor back on 0, which Z returns.
            Assert.Equal(0, Game.Press(Keys.Z, GAME.ActGameOver));
        }

        [Fact]
        public void TheGameClearEventEndsInTheResultAndTheDecideKeyLeavesIt()
        {
            Game.NewMatch();
            GAME.EventReady(GAME.Iイベント＿ゲームクリア);
            Game.PlayEvent();

            Assert.Equal(GAME.I状態＿ゲームクリア, GAME.iゲーム状態);
            Assert.Equal(GAME.IＧＨＰ＿礼, GAME.plプレイヤー.GetState());
            Assert.Equal(1, Balls());
            Assert.True(GAME.bウェーブフラグ);
            // Too early: the result must run I最大クリアカウンタ frames before the key counts.
            Assert.Equal(Game.Continue, Game.Press(Keys.Z, GAME.ActGameClear));
            for (int frame = 0; frame < 120; frame++) GAME.ActGameClear();
            Assert.Equal(1, Game.Press(Keys.Z, GAME.ActGameClear));
        }

        [Fact]
        public void ThePauseMenuGoesBackToPlayOrToTheTitle()
        {
            Game.NewMatch();
            GAME.iゲーム状態 = GAME.I状態＿プレイ;
            // A sets pad bit 0x80 in the stub, the bit this test uses as the pause key.
            Game.Press(Keys.A, GAME.ActPlay);
            Assert.Equal(GAME.I状態＿ポーズ, GAME.iゲーム状態);
            Assert.Equal(Game.Continue, Game.Press(Keys.Z, GAME.ActPause));
            Assert.Equal(GAME.I状態＿プレイ, GAME.iゲーム状態);

            Game.Press(Keys.A, GAME.ActPlay);
            // Up from cursor 0 lands on 1, and Z returns that choice for ActMain to pass on.
            Game.Press(Keys.Up, GAME.ActPause);
            Assert.Equal(1, Game.Press(Keys.Z, GAME.ActPause));
        }
    }
}
