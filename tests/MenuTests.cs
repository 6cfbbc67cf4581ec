/*
 * Checks the title menu's answer for each choice of keys, and the key configuration's set, reset,
 * save and reload, with input from the stub's key table.
 */
using System.IO;
using System.Windows.Forms;
using DxLibDLL;
using Xunit;

namespace lifting.Tests
{
    public class MenuTests
    {
        int Title(params Keys[] keys)
        {
            Game.Hold();
            Game.Call("TitleInit");
            // The keys go straight into the stub's table, so TitleMain sees them held when it
            // reads the pad.
            foreach (Keys key in keys) DX.KeyTable[(int)key] = true;
            return (int)Game.Call("TitleMain");
        }

        [Fact]
        public void TheTitleMenuAnswersTheChoiceMadeWithTheKeys()
        {
            Assert.Equal(0, Title(Keys.Z));
            Assert.Equal(1, Title(Keys.Down, Keys.Z));
            // Up from the first entry gives 2, the last choice.
            Assert.Equal(2, Title(Keys.Up, Keys.Z));
        }

        [Fact]
        public void TheKeyConfigSetsResetsAndSavesTheKeys()
        {
            KEYCONFIG keyConfig = new KEYCONFIG();
            Assert.Equal(0, keyConfig.init());
            try
            {
                Game.Hold(Keys.C);
                Assert.Equal(0, keyConfig.Set(1, DX.GetJoypadInputState(DX.DX_INPUT_KEY_PAD1)));
                // C is pad bit 0x40, which GetButtonNo reports as button 3.
                Assert.Equal(3, keyConfig.GetButtonNo(1));
                Game.Hold(Keys.Left);
                // Left, a direction, is refused with -1, and entry 0 still reports button 1.
                Assert.Equal(-1, keyConfig.Set(0, DX.GetJoypadInputState(DX.DX_INPUT_KEY_PAD1)));
                Assert.Equal(1, keyConfig.GetButtonNo(0));

                keyConfig.Reset();
                Assert.Equal(1, keyConfig.GetButtonNo(1));

                keyConfig.Set(4, DX.PAD_INPUT_5);
                Assert.Equal(0, keyConfig.SaveKeyConfigData());
                KEYCONFIG readBack = new KEYCONFIG();
                Assert.Equal(0, readBack.init());
                Assert.Equal(5, readBack.GetButtonNo(4));
                Assert.Equal(2, readBack.GetButtonNo(2));
            }
            finally
            {
                // Removes the file that the save wrote.
                File.Delete(@"other\KeyConfig.csv");
                Game.Hold();
            }
        }
    }
}
