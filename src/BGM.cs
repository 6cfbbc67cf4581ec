using DxLibDLL;

namespace lifting
{
    //----------
    class BGM
    {
        //----------
        private int[] iＢＧＭＳＨ = new int[2];
        //----------
        public BGM()
        {
        }
        //----------
        //----------
        public void Load()
        {
            iＢＧＭＳＨ[0] = DX.LoadSoundMem( "sound\\lifting_stage1.ogg" );
            iＢＧＭＳＨ[1] = DX.LoadSoundMem( "sound\\lifting_stage2.ogg" );
        }
        //----------
        public void Play( int iＢＧＭ番号 )
        {
            //----------
            Stop();

            //----------
            DX.PlaySoundMem( iＢＧＭＳＨ[iＢＧＭ番号], DX.DX_PLAYTYPE_LOOP );
        }
        //----------
        public void Play( int iＢＧＭ番号, int i再生位置 )
        {
            //----------
            Stop();

            //----------
            DX.SetCurrentPositionSoundMem( i再生位置, iＢＧＭＳＨ[iＢＧＭ番号] );
            DX.PlaySoundMem( iＢＧＭＳＨ[iＢＧＭ番号], DX.DX_PLAYTYPE_LOOP, DX.FALSE );
        }
        //----------
        public void Stop()
        {
            for ( int i = 0; i < 2; i++ )
            {
                if ( DX.CheckSoundMem( iＢＧＭＳＨ[i] ) == 1 )
                {
                    DX.StopSoundMem( iＢＧＭＳＨ[i] );
                }
            }
        }
        //----------
        public void Stop( int iＢＧＭ番号 )
        {
            DX.StopSoundMem( iＢＧＭＳＨ[iＢＧＭ番号] );
        }
        //----------
        public void SetLoopPosition( int iＢＧＭ番号, int iループ位置 )
        {
            DX.SetLoopSamplePosSoundMem( iループ位置, iＢＧＭＳＨ[iＢＧＭ番号] );
        }
    }
}
