using System.Reflection;
using System.Windows.Forms;
using DxLibDLL;
using Xunit;

// GAME keeps the whole game in static fields: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace lifting.Tests
{
    // Reaches GAME's private members, and plays a frame with keys held, as the window's key events would.
    static class Game
    {
        /// <summary>
        /// Public and NonPublic, so GAME's private static fields and methods are reached too.
        /// </summary>
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static;

        static Game()
        {
            // Runs once for the whole test run, before any test touches GAME.
            Call("GAMELoad");
            GAME.kcキーコンフィグ.init();
        }

        public static object Call(string method) { return typeof(GAME).GetMethod(method, Flags).Invoke(null, null); }
        public static T Get<T>(string field) { return (T)typeof(GAME).GetField(field, Flags).GetValue(null); }

        public static int Continue { get { return Get<int>("Iアクト続行"); } }

        // A new match, as Main starts it.
        public static void NewMatch() { Assert.Equal(0, Call("ActInit")); }

        public static void Hold(params Keys[] keys)
        {
            // Cleared first, so keys from an earlier frame are not still held.
            System.Array.Clear(DX.KeyTable, 0, DX.KeyTable.Length);
            foreach (Keys key in keys) DX.KeyTable[(int)key] = true;
            // Without this call the next frame would not see the keys set in the table.
            GAME.KeyInput();
        }

        // One frame with the key pressed, then the key let go.
        public static T Press<T>(Keys key, System.Func<T> frame)
        {
            Hold(key);
            T result = frame();
            // Released afterwards, so the key is not still down in the frames that follow.
            Hold();
            return result;
        }
        /// <summary>
        /// Wraps the Action to return 0, so both overloads share one path.
        /// </summary>
        public static void Press(Keys key, System.Action frame) { Press(key, () => { frame(); return 0; }); }

        // Plays the event out, pressing the decide key at each ▼, until another state begins.
        public static void PlayEvent()
        {
            // The 2000-frame cap ends a stuck event instead of hanging the test.
            for (int frame = 0; frame < 2000 && GAME.iゲーム状態 == GAME.I状態＿イベント; frame++)
            {
                if (Get<bool>("bキーウェイトフラグ")) Press(Keys.Z, GAME.ActEvent);
                else GAME.ActEvent();
            }
        }
    }
}
