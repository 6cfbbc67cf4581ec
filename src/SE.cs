/*
 * Loads the sound effects into DxLib handles indexed by effect number and plays them either at
 * once or deferred. FlagOn marks an effect during a frame, and the parameterless Play then starts
 * every marked effect and clears its mark. This way several requests for the same effect in one
 * frame play it only once. In both cases an effect that is already playing is stopped and started
 * again. Load must run before any play or stop call.
 */
using DxLibDLL;

namespace lifting
{
    //----------
    class SE
    {
        //----------
        private int[] iＳＥＳＨ = new int[GAME.IＳＥＳＨ最大数];
        private bool[] bＳＥフラグ = new bool[GAME.IＳＥＳＨ最大数];
        //----------
        public SE()
        {
            for ( int i = 0; i < GAME.IＳＥＳＨ最大数; i++ )
            {
                bＳＥフラグ[i] = false;
            }
        }
        //----------
        //----------
        public void Load()
        {
            iＳＥＳＨ[GAME.IＳＥ＿セレクト] = DX.LoadSoundMem( GAME.S音フォルダ + "select.wav" );
            iＳＥＳＨ[GAME.IＳＥ＿決定] = DX.LoadSoundMem( GAME.S音フォルダ + "decide.wav" );
            iＳＥＳＨ[GAME.IＳＥ＿リフティング] = DX.LoadSoundMem( GAME.S音フォルダ + "lifting.wav" );
            iＳＥＳＨ[GAME.IＳＥ＿キック] = DX.LoadSoundMem( GAME.S音フォルダ + "kick.wav" );
            iＳＥＳＨ[GAME.IＳＥ＿歓声] = DX.LoadSoundMem( GAME.S音フォルダ + "cheer.ogg" );
        }
        //----------
        public void FlagOn( int iＳＥ番号 )
        {
            bＳＥフラグ[iＳＥ番号] = true;
        }
        //----------
        public void Play()
        {
            for ( int i = 0; i < GAME.IＳＥＳＨ最大数; i++ ) 
            {
                if ( bＳＥフラグ[i] == true ) 
                {
                    //----------
                    if ( DX.CheckSoundMem( iＳＥＳＨ[i] ) == 1 ) 
                    {
                        DX.StopSoundMem( iＳＥＳＨ[i] );
                    }

                    //----------
                    DX.PlaySoundMem( iＳＥＳＨ[i], DX.DX_PLAYTYPE_BACK );

                    //----------
                    bＳＥフラグ[i] = false;
                }
            }
        }
        //----------
        public void Play( int iＳＥ番号 )
        {
            //----------
            if ( DX.CheckSoundMem( iＳＥＳＨ[iＳＥ番号] ) == 1 )
            {
                DX.StopSoundMem( iＳＥＳＨ[iＳＥ番号] );
            }

            //----------
            DX.PlaySoundMem( iＳＥＳＨ[iＳＥ番号], DX.DX_PLAYTYPE_BACK );
        }
        //----------
        public void Stop()
        {
            for ( int i = 0; i < GAME.IＳＥＳＨ最大数; i++ ) 
            {
                if ( DX.CheckSoundMem( iＳＥＳＨ[i] ) == 1 ) 
                {
                    DX.StopSoundMem( iＳＥＳＨ[i] );
                }
            }
        }
        //----------
        public void Stop( int iＳＥ番号 )
        {
            // Unlike Stop(), this stops the handle without first checking whether it is playing.
            DX.StopSoundMem( iＳＥＳＨ[iＳＥ番号] );
        }
    }
}
