/*
 * Keeps the mapping from game actions to DxLib pad input bits, and loads and saves it as
 * KeyConfig.csv in GAME.Sアザーフォルダ using Shift_JIS. init reads the file and copies iキー into i保存キー as
 * a snapshot. Set rebinds one entry, Reset restores the snapshot to discard edits, and
 * SaveKeyConfigData writes the file and refreshes the snapshot. GetValidKeyNum reports 5, but all
 * 10 entries are stored and saved.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace lifting
{
    //----------
    class KEYCONFIG
    {
        //----------
        private string[] Sボタン名 = { "決定", "キャンセル", "ジャンプ", "キック", "ポーズ", "", "", "", "", "", "" };
        public int[] iキー = new int[10];
        /// <summary>
        /// This snapshot of iキー is taken after a successful load and after each save, and Reset
        /// copies it back.
        /// </summary>
        public int[] i保存キー = new int[10];
        private const int Iキー数 = 10;
        private const int I有効キー数 = 5;
        //----------
        public KEYCONFIG()
        {
        }
        //----------
        public int GetValidKeyNum()
        {
            return I有効キー数;
        }
        //----------
        public string GetButtonName( int i番号 )
        {
            return Sボタン名[i番号];
        }
        //----------
        public int init()
        {
            //----------
            //----------
            if ( ReadKeyConfigData() == -1 )
            {
                return -1;
            }

            //----------
            Backup();

            //----------
            return 0;
        }
        //----------
        private void Backup()
        {
            for ( int i = 0; i < Iキー数; i++ )
            {
                i保存キー[i] = iキー[i];
            }
        }
        //----------
        public int Set( int i番号, int i入力 )
        {
            //----------
            if ( ( i入力 & DxLibDLL.DX.PAD_INPUT_1 ) != 0 )
            {
                iキー[i番号] = DxLibDLL.DX.PAD_INPUT_1;
            }
            //----------
            else if ( ( i入力 & DxLibDLL.DX.PAD_INPUT_2 ) != 0 )
            {
                iキー[i番号] = DxLibDLL.DX.PAD_INPUT_2;
            }
            //----------
            else if ( ( i入力 & DxLibDLL.DX.PAD_INPUT_3 ) != 0 )
            {
                iキー[i番号] = DxLibDLL.DX.PAD_INPUT_3;
            }
            //----------
            else if ( ( i入力 & DxLibDLL.DX.PAD_INPUT_4 ) != 0 )
            {
                iキー[i番号] = DxLibDLL.DX.PAD_INPUT_4;
            }
            //----------
            else if ( ( i入力 & DxLibDLL.DX.PAD_INPUT_5 ) != 0 )
            {
                iキー[i番号] = DxLibDLL.DX.PAD_INPUT_5;
            }
            //----------
            else if ( ( i入力 & DxLibDLL.DX.PAD_INPUT_6 ) != 0 )
            {
                iキー[i番号] = DxLibDLL.DX.PAD_INPUT_6;
            }
            //----------
            else if ( ( i入力 & DxLibDLL.DX.PAD_INPUT_7 ) != 0 )
            {
                iキー[i番号] = DxLibDLL.DX.PAD_INPUT_7;
            }
            //----------
            else if ( ( i入力 & DxLibDLL.DX.PAD_INPUT_8 ) != 0 )
            {
                iキー[i番号] = DxLibDLL.DX.PAD_INPUT_8;
            }
            //----------
            else if ( ( i入力 & DxLibDLL.DX.PAD_INPUT_9 ) != 0 )
            {
                iキー[i番号] = DxLibDLL.DX.PAD_INPUT_9;
            }
            //----------
            else if ( ( i入力 & DxLibDLL.DX.PAD_INPUT_10 ) != 0 )
            {
                iキー[i番号] = DxLibDLL.DX.PAD_INPUT_10;
            }
            else
            {
                return -1;
            }

            //----------
            return 0;
        }
        //----------
        public void Reset()
        {
            for ( int i = 0; i < Iキー数; i++ )
            {
                iキー[i] = i保存キー[i];
            }
        }
        //----------
        public int GetButtonNo( int i番号 )
        {
            // Maps the stored bit back to a button number from 1 to 10, so PAD_INPUT_4 gives 4.
            // Any other value gives -1, including 0 for an entry the file never filled.
            switch ( iキー[i番号] )
            {
                case DxLibDLL.DX.PAD_INPUT_1:
                    return 1;
                case DxLibDLL.DX.PAD_INPUT_2:
                    return 2;
                case DxLibDLL.DX.PAD_INPUT_3:
                    return 3;
                case DxLibDLL.DX.PAD_INPUT_4:
                    return 4;
                case DxLibDLL.DX.PAD_INPUT_5:
                    return 5;
                case DxLibDLL.DX.PAD_INPUT_6:
                    return 6;
                case DxLibDLL.DX.PAD_INPUT_7:
                    return 7;
                case DxLibDLL.DX.PAD_INPUT_8:
                    return 8;
                case DxLibDLL.DX.PAD_INPUT_9:
                    return 9;
                case DxLibDLL.DX.PAD_INPUT_10:
                    return 10;
            }
            return -1;
        }
        //----------
        private int ReadKeyConfigData()
        {
            //----------
            string[] Sデータリスト;
            int i番号 = 0;

            //----------
            for ( int i = 0; i < Iキー数; i++ )
            {
                // Clearing first means any entry the file does not supply stays 0.
                iキー[i] = 0;
            }

            //----------
            try
            {
                //----------
                using ( FileStream fs = new FileStream( GAME.Sアザーフォルダ + "KeyConfig.csv", FileMode.Open, FileAccess.Read ) )
                using ( StreamReader sr = new StreamReader( fs, Encoding.GetEncoding( "Shift_JIS" ) ) )
                {
                    // Each line is split on commas. The first column is only tested for being
                    // empty or starting with '#', and the second column is parsed as the key
                    // value. Values are stored in file order, not by the number in the first
                    // column.
                    while ( sr.Peek() != -1 )
                    {
                        //----------
                        string s行データ = sr.ReadLine();
                        Sデータリスト = s行データ.Split( ',' );

                        //----------
                        if ( Sデータリスト[0].Replace( "\"", string.Empty ) == string.Empty )
                        {
                            break;
                        }
                        if ( Sデータリスト[0].Replace( "\"", string.Empty ).Substring( 0, 1 ) == "#" )
                        {
                            continue;
                        }
                        //----------
                        iキー[i番号] = int.Parse( Sデータリスト[1] );
                        //----------
                        i番号++;
                    }
                }
            }
            catch ( System.IO.FileNotFoundException )
            {
                //----------
                //----------
                iキー[0] = DxLibDLL.DX.PAD_INPUT_1;
                iキー[1] = DxLibDLL.DX.PAD_INPUT_1;
                iキー[2] = DxLibDLL.DX.PAD_INPUT_2;
                iキー[3] = DxLibDLL.DX.PAD_INPUT_3;
                iキー[4] = DxLibDLL.DX.PAD_INPUT_4;
                iキー[5] = DxLibDLL.DX.PAD_INPUT_7;
                iキー[6] = DxLibDLL.DX.PAD_INPUT_6;
                iキー[7] = DxLibDLL.DX.PAD_INPUT_7;
                iキー[8] = DxLibDLL.DX.PAD_INPUT_8;
                iキー[9] = DxLibDLL.DX.PAD_INPUT_9;

                // Returning 0 lets init succeed with these defaults. Nothing is written to disk
                // until SaveKeyConfigData runs.
                return 0;
            }
            catch ( Exception e )
            {
                // Any other failure shows the exception in a message box and returns -1, and iキー
                // may be left partly filled.
                MessageBox.Show( "キーコンフィグデータ読み込み失敗\n" + e.ToString(), "エラー" );
                return -1;
            }
            //----------

            //----------

            //----------
            return 0;
        }
        //----------
        public int SaveKeyConfigData()
        {
            //----------
            try
            {
                //----------
                using ( FileStream fs = new FileStream( GAME.Sアザーフォルダ + "KeyConfig.csv", FileMode.Create, FileAccess.Write ) )
                using ( StreamWriter sw = new StreamWriter( fs, Encoding.GetEncoding( "Shift_JIS" ) ) )
                {
                    //----------
                    sw.WriteLine( "#番号,値,備考" );

                    //----------
                    for ( int i = 0; i < Iキー数; i++ )
                    {
                        // Writes all ten entries as index, value and name, under the '#' header
                        // line that the reader skips. FileMode.Create replaces any existing file.
                        sw.WriteLine( i.ToString() + "," + iキー[i].ToString() + "," + Sボタン名[i] );
                    }
                }
            }
            catch ( Exception e )
            {
                MessageBox.Show( "キーコンフィグデータ書き込み失敗\n" + e.ToString(), "エラー" );
                return -1;
            }
            //----------

            //----------

            //----------
            Backup();

            //----------
            return 0;
        }
    }
}
