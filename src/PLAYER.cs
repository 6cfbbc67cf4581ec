/*
 * Moves the player figure one frame at a time. Move applies horizontal input, jumping, sliding and
 * gravity, clamps the position, and advances the run, kick and kick-cooldown timers. Kick starts a
 * kick only when neither a kick nor its cooldown is active. GetState turns the flags into a sprite
 * index, and both Draw and the left-bound clamp in Move use it. Init should run before the first
 * Move, because otherwise the facing stays 0.
 */
namespace lifting
{
    //----------
    class PLAYER
    {
        //----------
        private double dＸ = 0;
        private double dＹ = 0;
        private double d速度Ｙ = 0;
        /// <summary>
        /// The facing is -1 or 1 and multiplies the slide speed. It keeps its last value while the
        /// player stands still.
        /// </summary>
        private int i向き = 0;
        private bool b走フラグ = false;
        private int i走カウンタ = 0;
        private bool b跳フラグ = false;
        private bool b下降フラグ = false;
        private bool b蹴フラグ = false;
        private int i蹴カウンタ = 0;
        private bool b蹴待フラグ = false;
        private int i蹴待カウンタ = 0;
        private bool b滑フラグ = false;
        private int i滑カウンタ = 0;
        //----------
        public PLAYER()
        {
        }
        //----------
        public double GetX()
        {
            return dＸ;
        }
        //----------
        public double GetY()
        {
            return dＹ;
        }
        //----------
        public double GetVY()
        {
            return d速度Ｙ;
        }
        //----------
        public int GetMuki()
        {
            return i向き;
        }
        //----------
        public int GetState()
        {
            // The order of priority is clear, slide, kick, jump (rising or falling), run, then
            // stand. For example, a kick made during a jump shows the kick sprite.
            if ( GAME.iゲーム状態 == GAME.I状態＿ゲームクリア )
            {
                return GAME.IＧＨＰ＿礼; // 勝利
            }
            else if ( b滑フラグ == true )
            {
                return GAME.IＧＨＰ＿滑り; // 滑
            }
            else if ( b蹴フラグ == true )
            {
                return GAME.IＧＨＰ＿蹴り; // 蹴
            }
            else if ( b跳フラグ == true )
            {
                if ( b下降フラグ == true )
                {
                    return GAME.IＧＨＰ＿下降; // 降
                }
                return GAME.IＧＨＰ＿上昇; // 跳
            }
            else if ( b走フラグ == true )
            {
                // The run counter wraps at IＰ最大走カウンタ, and its first 10 counts show one run frame
                // while the rest show the other.
                if ( i走カウンタ < 10 )
                {
                    return GAME.IＧＨＰ＿走り１; // 走１
                }
                return GAME.IＧＨＰ＿走り２; // 走２
            }
            return GAME.IＧＨＰ＿棒立ち; // 立
        }
        //----------
        public void Init( double wdＸ, double wdＹ )
        {
            dＸ = wdＸ;
            dＹ = wdＹ;
            d速度Ｙ = 0;
            i向き = 1; // 右向き
            b走フラグ = false;
            i走カウンタ = 0;
            b跳フラグ = false;
            b下降フラグ = false;
            b蹴フラグ = false;
            i蹴カウンタ = 0;
            b蹴待フラグ = false;
            i蹴待カウンタ = 0;
            b滑フラグ = false;
            i滑カウンタ = 0;
        }
        public void Move( int wi左右フラグ, int wi上下フラグ, bool wbジャンプフラグ )
        {
            //----------
            //----------
            double d左右 = 0;   // 左右移動量
            double d上下 = 0;   // 上下移動量

            // Both flags are worked out again on every frame, so they are cleared before the input
            // is read.
            b走フラグ = false;
            b下降フラグ = false;

            //----------
            //----------
            if ( b滑フラグ == true )
            {
                // A slide moves at 1.5 times walking speed in the facing direction and ignores
                // input. If the slide ends on this frame, input is read on the same frame.
                d左右 = i向き * GAME.DＰ移動速度 * 1.5;
                i滑カウンタ++;
                if ( i滑カウンタ >= GAME.IＰ最大滑カウンタ )
                {
                    b滑フラグ = false;
                    i滑カウンタ = 0;
                }
            }

            //----------
            if ( b滑フラグ == false )
            {
                //----------
                if ( wi左右フラグ != 0 )
                {
                    d左右 = wi左右フラグ * GAME.DＰ移動速度;
                    i向き = wi左右フラグ;
                    b走フラグ = true;
                }

                //----------
                if ( ( b跳フラグ == false ) && ( wbジャンプフラグ == true ) )
                {
                    d速度Ｙ = -GAME.DＰジャンプ力;
                    b跳フラグ = true;
                }

                //----------
                if ( ( b跳フラグ == false ) && ( wi上下フラグ == 1 ) )
                {
                    b滑フラグ = true;
                    i滑カウンタ = 0;
                }

                //----------
                if ( ( b跳フラグ == true ) && ( wbジャンプフラグ == false ) )
                {
                    if ( d速度Ｙ < 0 )
                    {
                        d速度Ｙ += GAME.DＰ重力加速度 / 2;
                        if ( d速度Ｙ > 0 ) d速度Ｙ = 0;
                    }
                }
            }

            //----------
            //----------
            d速度Ｙ += GAME.DＰ重力加速度;

            //----------
            d上下 = d速度Ｙ;

            //----------
            if ( d上下 >= 0 )
            {
                b下降フラグ = true;
            }

            //----------
            //----------
            dＸ += d左右;
            // The left bound is the half-width of the current sprite, which is looked up through
            // GetState.
            if ( dＸ < GAME.IＰ実ＨサイズＸ[GetState()] )
            {
                dＸ = GAME.IＰ実ＨサイズＸ[GetState()];
            }
            if ( dＸ > 768 )
            {
                dＸ = 768;
            }

            //----------
            dＹ += d上下;
            // Reaching 538 clamps Y and ends the jump, which allows a new jump or a slide on the
            // next frame.
            if ( dＹ > 538 )
            {
                dＹ = 538;
                b跳フラグ = false;
            }

            //----------
            if ( b走フラグ == true )
            {
                i走カウンタ++;
                if ( i走カウンタ >= GAME.IＰ最大走カウンタ )
                {
                    i走カウンタ = 0;
                }
            }

            //----------
            if ( b蹴フラグ == true )
            {
                // A finished kick starts a cooldown of IＰ最大蹴待カウンタ frames. Kick is ignored until
                // that cooldown ends.
                i蹴カウンタ++;
                if ( i蹴カウンタ >= GAME.IＰ最大蹴カウンタ )
                {
                    b蹴フラグ = false;
                    i蹴カウンタ = 0;
                    b蹴待フラグ = true;
                    i蹴待カウンタ = 0;
                }
            }
            else
            {
                //----------
                if ( b蹴待フラグ == true )
                {
                    i蹴待カウンタ++;
                    if ( i蹴待カウンタ >= GAME.IＰ最大蹴待カウンタ )
                    {
                        b蹴待フラグ = false;
                        i蹴待カウンタ = 0;
                    }
                }
            }
        }
        //----------
        public void Kick()
        {
            if ( ( b蹴フラグ == false ) && ( b蹴待フラグ == false ) )
            {
                b蹴フラグ = true;
                i蹴カウンタ = 0;
            }
        }
        //----------
        public void Draw()
        {
            //----------
            int i状態 = GetState();

            //----------
            if ( i向き == -1 )
            {
                DxLibDLL.DX.DrawGraph( (int)( dＸ - GAME.IＰＣＨサイズ ), (int)( dＹ - GAME.IＰＣＨサイズ ),
                    GAME.iプレイヤーＧＨ[i状態], DxLibDLL.DX.TRUE );
            }
            else
            {
                DxLibDLL.DX.DrawTurnGraph( (int)( dＸ - GAME.IＰＣＨサイズ ), (int)( dＹ - GAME.IＰＣＨサイズ ), 
                    GAME.iプレイヤーＧＨ[i状態], DxLibDLL.DX.TRUE );
            }
        }
    }
}
