// A stand-in for DxLib for .NET (DxLibDLL.DX), on Windows Forms and System.Drawing: only the members that
// LIFTING IN TYPHOON calls. There is no audio device: it plays no sound, but prints each sound it would play.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DxLibDLL
{
    public static class DX
    {
        public const int TRUE = 1;
        public const int FALSE = 0;
        public const int DX_SCREEN_BACK = -2;
        public const int KEY_INPUT_ESCAPE = 0x01;
        public const int DX_INPUT_KEY_PAD1 = 0x1001;
        public const int PAD_INPUT_DOWN = 0x1;
        public const int PAD_INPUT_LEFT = 0x2;
        public const int PAD_INPUT_RIGHT = 0x4;
        public const int PAD_INPUT_UP = 0x8;
        public const int PAD_INPUT_1 = 0x10;
        public const int PAD_INPUT_2 = 0x20;
        public const int PAD_INPUT_3 = 0x40;
        public const int PAD_INPUT_4 = 0x80;
        public const int PAD_INPUT_5 = 0x100;
        public const int PAD_INPUT_6 = 0x200;
        public const int PAD_INPUT_7 = 0x400;
        public const int PAD_INPUT_8 = 0x800;
        public const int PAD_INPUT_9 = 0x1000;
        public const int PAD_INPUT_10 = 0x2000;
        public const int DX_PLAYTYPE_BACK = 1;
        public const int DX_PLAYTYPE_LOOP = 3;
        public const int DX_BLENDMODE_NOBLEND = 0;
        public const int DX_BLENDMODE_ALPHA = 1;

        // The keys held, indexed by their Keys code: the window's key events fill it; tests may write it.
        public static readonly bool[] KeyTable = new bool[256];
        // The default keyboard pad: the key of each pad bit, from bit 0 (PAD_INPUT_DOWN) to bit 13 (PAD_INPUT_10).
        static readonly Keys[] padKeys = { Keys.Down, Keys.Left, Keys.Right, Keys.Up, Keys.Z, Keys.X, Keys.C,
                                           Keys.A, Keys.S, Keys.D, Keys.Q, Keys.W, Keys.Escape, Keys.Space };

        static string windowText = string.Empty;
        static int windowMode = TRUE, colorBitDepth = 16, drawScreen = DX_SCREEN_BACK, waitVSyncFlag = TRUE, useDXArchiveFlag = FALSE;
        static string dxArchiveExtension = "dxa";
        static Form window;
        static bool windowClosed;
        static readonly Stopwatch clock = Stopwatch.StartNew();

        static Bitmap backBuffer = new Bitmap(640, 480);
        static Graphics screen = Graphics.FromImage(backBuffer);
        static readonly List<Bitmap> graphs = new List<Bitmap>();
        static float[] bright = { 1, 1, 1 };
        static float blendAlpha = 1;
        static Font font = new Font(FontFamily.GenericSansSerif, 16, GraphicsUnit.Pixel);

        static readonly List<StreamReader> files = new List<StreamReader>();

        class Sound
        {
            public string Path;
            public bool Playing;
            public int Position;
            public int LoopPosition;
        }
        static readonly List<Sound> sounds = new List<Sound>();

        //---------- the window
        public static void SetMainWindowText(string text) { windowText = text; }
        /// <summary>
        /// The flag is only stored: the stub always opens a window, while DxLib goes full screen
        /// when the flag is FALSE.
        /// </summary>
        public static void ChangeWindowMode(int flag) { windowMode = flag; }
        public static void SetGraphMode(int width, int height, int bitDepth)
        {
            colorBitDepth = bitDepth;
            backBuffer = new Bitmap(width, height);
            screen = Graphics.FromImage(backBuffer);
        }
        public static void SetDrawScreen(int screenType) { drawScreen = screenType; }
        /// <summary>
        /// Only stored: ScreenFlip here never waits for the vertical blank, which DxLib does when
        /// this flag is TRUE.
        /// </summary>
        public static void SetWaitVSyncFlag(int flag) { waitVSyncFlag = flag; }
        /// <summary>
        /// Only stored: LoadGraph and the file reads here never look inside a DX archive, unlike
        /// DxLib with this flag on.
        /// </summary>
        public static void SetUseDXArchiveFlag(int flag) { useDXArchiveFlag = flag; }
        public static void SetDXArchiveExtension(string extension) { dxArchiveExtension = extension; }

        public static int DxLib_Init()
        {
            window = new Form { Text = windowText, ClientSize = backBuffer.Size, FormBorderStyle = FormBorderStyle.FixedSingle, MaximizeBox = false, KeyPreview = true };
            window.KeyDown += (sender, e) => HoldKey(e.KeyCode, true);
            window.KeyUp += (sender, e) => HoldKey(e.KeyCode, false);
            window.FormClosed += (sender, e) => windowClosed = true;
            window.Show();
            Application.DoEvents();
            return 0;
        }
        public static void DxLib_End()
        {
            if (window != null) window.Close();
        }
        public static int ProcessMessage()
        {
            if (window != null) Application.DoEvents();
            return windowClosed ? -1 : 0;
        }
        public static int GetNowCount() { return (int)clock.ElapsedMilliseconds; }
        public static void WaitTimer(int milliseconds)
        {
            int start = GetNowCount();
            while (GetNowCount() - start < milliseconds && ProcessMessage() == 0) Thread.Sleep(1);
        }

        //---------- drawing
        public static void ClearDrawScreen() { screen.Clear(Color.Black); }
        public static void ScreenFlip()
        {
            if (window == null || windowClosed) return;
            using (Graphics shown = window.CreateGraphics()) shown.DrawImageUnscaled(backBuffer, 0, 0);
        }
        public static int LoadGraph(string path)
        {
            string file = FilePath(path);
            if (!File.Exists(file)) return -1;
            using (Bitmap loaded = new Bitmap(file)) graphs.Add(new Bitmap(loaded));
            return graphs.Count - 1;
        }
        public static int DerivationGraph(int x, int y, int width, int height, int handle)
        {
            Bitmap image = Graph(handle);
            if (image == null) return -1;
            graphs.Add(image.Clone(new Rectangle(x, y, width, height), PixelFormat.Format32bppArgb));
            return graphs.Count - 1;
        }
        public static void DrawGraph(int x, int y, int handle, int trans)
        {
            Bitmap image = Graph(handle);
            if (image != null) Draw(image, trans, new PointF(x, y), new PointF(x + image.Width, y), new PointF(x, y + image.Height));
        }
        public static void DrawTurnGraph(int x, int y, int handle, int trans)
        {
            Bitmap image = Graph(handle);
            if (image != null) Draw(image, trans, new PointF(x + image.Width, y), new PointF(x, y), new PointF(x + image.Width, y + image.Height));
        }
        public static void DrawExtendGraph(int x1, int y1, int x2, int y2, int handle, int trans)
        {
            Bitmap image = Graph(handle);
            if (image != null) Draw(image, trans, new PointF(x1, y1), new PointF(x2, y1), new PointF(x1, y2));
        }
        public static void DrawRotaGraph(int x, int y, double scale, double angle, int handle, int trans)
        {
            Bitmap image = Graph(handle);
            if (image == null) return;
            float cos = (float)(scale * Math.Cos(angle)), sin = (float)(scale * Math.Sin(angle));
            float halfWidth = image.Width / 2f, halfHeight = image.Height / 2f;
            PointF Corner(float dx, float dy) => new PointF(x + dx * cos - dy * sin, y + dx * sin + dy * cos);
            Draw(image, trans, Corner(-halfWidth, -halfHeight), Corner(halfWidth, -halfHeight), Corner(-halfWidth, halfHeight));
        }
        public static void SetDrawBright(int red, int green, int blue) { bright = new[] { red / 255f, green / 255f, blue / 255f }; }
        /// <summary>
        /// Only the alpha mode is honoured here; any other mode, such as DxLib's additive blending,
        /// draws unblended.
        /// </summary>
        public static void SetDrawBlendMode(int blendMode, int param) { blendAlpha = blendMode == DX_BLENDMODE_ALPHA ? param / 255f : 1; }
        public static void ChangeFont(string fontName) { font = new Font(fontName, font.Size, GraphicsUnit.Pixel); }
        public static void SetFontSize(int size) { font = new Font(font.FontFamily, size, GraphicsUnit.Pixel); }
        public static void DrawString(int x, int y, string text, int color)
        {
            Color tinted = Color.FromArgb((int)(255 * blendAlpha), (int)((color >> 16 & 0xff) * bright[0]), (int)((color >> 8 & 0xff) * bright[1]), (int)((color & 0xff) * bright[2]));
            screen.CompositingMode = CompositingMode.SourceOver;
            using (SolidBrush brush = new SolidBrush(tinted)) screen.DrawString(text, font, brush, x, y);
        }
        public static int GetColor(int red, int green, int blue) { return red << 16 | green << 8 | blue; }

        // The image with its top left, top right and bottom left corners at dest, tinted and blended as set.
        static void Draw(Bitmap image, int trans, params PointF[] dest)
        {
            ColorMatrix matrix = new ColorMatrix { Matrix00 = bright[0], Matrix11 = bright[1], Matrix22 = bright[2], Matrix33 = blendAlpha };
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                screen.CompositingMode = trans == TRUE ? CompositingMode.SourceOver : CompositingMode.SourceCopy;
                screen.DrawImage(image, dest, new RectangleF(0, 0, image.Width, image.Height), GraphicsUnit.Pixel, attributes);
            }
        }
        static Bitmap Graph(int handle) { return handle >= 0 && handle < graphs.Count ? graphs[handle] : null; }

        //---------- the keyboard
        static void HoldKey(Keys key, bool held)
        {
            if ((int)key < KeyTable.Length) KeyTable[(int)key] = held;
        }
        /// <summary>
        /// Only Escape is recognised, and every other key code gives 0 here, while DxLib checks any
        /// key.
        /// </summary>
        public static int CheckHitKey(int keyCode)
        {
            return keyCode == KEY_INPUT_ESCAPE && KeyTable[(int)Keys.Escape] ? 1 : 0;
        }
        public static int GetJoypadInputState(int inputType)
        {
            int pad = 0;
            if (inputType != DX_INPUT_KEY_PAD1) return pad;
            for (int bit = 0; bit < padKeys.Length; bit++)
            {
                if (KeyTable[(int)padKeys[bit]]) pad |= 1 << bit;
            }
            return pad;
        }

        //---------- files, read as Shift_JIS; a backslash in a path is a folder separator
        static string FilePath(string path) { return path.Replace('\\', Path.DirectorySeparatorChar); }
        public static int FileRead_size(string path)
        {
            string file = FilePath(path);
            return File.Exists(file) ? (int)new FileInfo(file).Length : -1;
        }
        public static int FileRead_open(string path)
        {
            files.Add(new StreamReader(FilePath(path), Encoding.GetEncoding("Shift_JIS")));
            return files.Count - 1;
        }
        /// <summary>
        /// bufferSize is ignored and the whole line is copied, while DxLib reads no more than the
        /// buffer holds.
        /// </summary>
        public static int FileRead_gets(StringBuilder buffer, int bufferSize, int handle)
        {
            string line = files[handle].ReadLine();
            if (line == null) return -1;
            buffer.Length = 0;
            buffer.Append(line);
            return line.Length;
        }
        public static int FileRead_eof(int handle)
        {
            return files[handle].EndOfStream ? TRUE : FALSE;
        }
        public static void FileRead_close(int handle)
        {
            files[handle].Dispose();
        }

        //---------- sound
        static Sound FindSound(int handle) { return handle >= 0 && handle < sounds.Count ? sounds[handle] : null; }
        public static int LoadSoundMem(string path)
        {
            sounds.Add(new Sound { Path = path });
            return sounds.Count - 1;
        }
        /// <summary>
        /// playType and topPositionFlag are ignored, and the sound stays marked as playing until
        /// StopSoundMem. In DxLib a sound played once stops at its end, so CheckSoundMem then gives
        /// 0.
        /// </summary>
        public static void PlaySoundMem(int handle, int playType, int topPositionFlag = TRUE)
        {
            Sound sound = FindSound(handle);
            if (sound == null) return;
            sound.Playing = true;
            Console.WriteLine("PlaySoundMem " + sound.Path);
        }
        public static int CheckSoundMem(int handle)
        {
            Sound sound = FindSound(handle);
            return sound != null && sound.Playing ? 1 : 0;
        }
        public static void StopSoundMem(int handle)
        {
            Sound sound = FindSound(handle);
            if (sound != null) sound.Playing = false;
        }
        public static void SetCurrentPositionSoundMem(int position, int handle)
        {
            Sound sound = FindSound(handle);
            if (sound != null) sound.Position = position;
        }
        public static void SetLoopSamplePosSoundMem(int position, int handle)
        {
            Sound sound = FindSound(handle);
            if (sound != null) sound.LoopPosition = position;
        }
    }
}
