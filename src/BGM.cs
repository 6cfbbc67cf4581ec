/*
 * Loads the two stage music tracks into DxLib sound handles, indexed by music number, and plays
 * one track at a time. Both Play overloads call Stop() first, and Stop() halts every handle that
 * reports it is playing, so starting a track silences the previous one. Load must run before Play,
 * Stop or SetLoopPosition, because they all index the handle array that Load fills.
 */
using DxLibDLL;

namespace lifting
{
    //----------
    class BGM
    {
        //----------
        private int[] iＢＧＭＳＨ = new int[GAME.IＢＧＭＳＨ最大数];
        //----------
        public BGM()
        {
        }
        //----------
        //----------
        public void Load()
        {
            iＢＧＭＳＨ[GAME.IＢＧＭ＿ＢＧＭ１] = DX.LoadSoundMem( GAME.S音フォルダ + "lifting_stage1.ogg" );
            iＢＧＭＳＨ[GAME.IＢＧＭ＿ＢＧＭ２] = DX.LoadSoundMem( GAME.S音フォルダ + "lifting_stage2.ogg" );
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
            // The FALSE third argument keeps the position set just above instead of rewinding the
            // sound to its start.
            DX.PlaySoundMem( iＢＧＭＳＨ[iＢＧＭ番号], DX.DX_PLAYTYPE_LOOP, DX.FALSE );
        }
        //----------
        public void Stop()
        {
            for ( int i = 0; i < GAME.IＢＧＭＳＨ最大数; i++ )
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
