using DxLibDLL;

namespace lifting
{
    //----------
    class SE
    {
        //----------
        private int[] iＳＥＳＨ = new int[10];
        private bool[] bＳＥフラグ = new bool[10];
        //----------
        public SE()
        {
            for ( int i = 0; i < 10; i++ )
            {
                bＳＥフラグ[i] = false;
            }
        }
        //----------
        //----------
        public void Load()
        {
            iＳＥＳＨ[0] = DX.LoadSoundMem( "sound\\select.wav" );
            iＳＥＳＨ[1] = DX.LoadSoundMem( "sound\\decide.wav" );
            iＳＥＳＨ[2] = DX.LoadSoundMem( "sound\\lifting.wav" );
            iＳＥＳＨ[3] = DX.LoadSoundMem( "sound\\kick.wav" );
            iＳＥＳＨ[4] = DX.LoadSoundMem( "sound\\cheer.ogg" );
        }
        //----------
        public void FlagOn( int iＳＥ番号 )
        {
            bＳＥフラグ[iＳＥ番号] = true;
        }
        //----------
        public void Play()
        {
            for ( int i = 0; i < 10; i++ ) 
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
            for ( int i = 0; i < 10; i++ ) 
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
            DX.StopSoundMem( iＳＥＳＨ[iＳＥ番号] );
        }
    }
}
