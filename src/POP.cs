/*
 * A floating text popup: Init activates it with a position, text and colour, and Move raises it
 * one pixel per frame until it expires after GAME.Iポップ最大カウンタ frames. Draw renders it only while it
 * is active. Both Move and Draw take the caller's counters by reference, and Move lowers the
 * in-use count when the popup expires.
 */
namespace lifting
{
    //----------
    class POP
    {
        //----------
        public int i使用中フラグ = 0;
        private int iＸ = 0;
        private int iＹ = 0;
        private string s文字 = string.Empty;
        private int i色 = 0;
        private int iカウンタ = 0;
        //----------
        public POP()
        {
        }
        //----------
        //----------
        public int GetValidFlag()
        {
            return i使用中フラグ;
        }
        //----------
        public void SetValidFlag( int wi使用中フラグ )
        {
            i使用中フラグ = wi使用中フラグ;
        }
        //----------
        public void Init( int wiＸ, int wiＹ, string ws文字, int wi色 )
        {
            i使用中フラグ = 1;
            iＸ = wiＸ;
            iＹ = wiＹ;
            s文字 = ws文字;
            i色 = wi色;
            iカウンタ = 0;
        }
        //----------
        public void Move( ref int i処理数, ref int i使用数 )
        {
            if ( i使用中フラグ == 1 )
            {
                //----------
                //----------
                iＹ--;

                //----------
                iカウンタ++;
                if ( iカウンタ >= GAME.Iポップ最大カウンタ )
                {
                    i使用中フラグ = 0;
                    i使用数--;
                }

                //----------
                i処理数++;
            }
        }
        //----------
        public void Draw( ref int i処理数 )
        {
            if ( i使用中フラグ == 1 )
            {
                DxLibDLL.DX.DrawString( iＸ, iＹ, s文字, i色 );

                //----------
                i処理数++;
            }
        }
        //----------
    }
}
