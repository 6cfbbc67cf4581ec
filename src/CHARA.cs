/*
 * A pooled ball: Init activates it at a position, and Move advances it each frame under gravity
 * and an optional typhoon wind. HitCheck tests the ball against a rectangle, and Reflect bounces
 * it off that rectangle and awards combo score through GAME. Callers pass shared counters to Move
 * by reference, so Move counts the balls it processes and lowers the in-use count when a ball
 * drops out. After each Reflect the ball is invulnerable for GAME.IＣ最大無敵カウンタ frames, and HitCheck
 * ignores it during that time.
 */
using System;

namespace lifting
{
    class CHARA
    {
        //----------
        public int i使用中フラグ = 0;

        //----------
        private double dＸ = 0;
        private double dＹ = 0;
        private double d速度Ｘ = 0;
        private double d速度Ｙ = 0;
        private bool b無敵フラグ = false;
        private int i無敵カウンタ = 0;
        private int iコンボ数 = 0;
        //----------
        public CHARA()
        {
        }
        //----------
        public int GetValidFlag()
        {
            return i使用中フラグ;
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
        public void SetValidFlag( int wi使用中フラグ )
        {
            i使用中フラグ = wi使用中フラグ;
        }
        //----------
        public void Init( double wdＸ, double wdＹ )
        {
            //----------
            //----------
            i使用中フラグ = 1;

            //----------
            dＸ = wdＸ;
            dＹ = wdＹ;

            //----------
            d速度Ｘ = 0;
            d速度Ｙ = 0;

            //----------
            b無敵フラグ = false;
            i無敵カウンタ = 0;
            iコンボ数 = 0;
        }
        //----------
        public void Move( ref int i処理数, ref int i使用数, double wdＰＸ, double wdＰＹ )
        {
            //----------
            if ( i使用中フラグ == 1 )
            {
                //----------
                //----------
                double d左右 = 0;
                double d上下 = 0;

                //----------
                if ( GAME.b台風フラグ )
                {
                    // The wind direction is in degrees. Its speed is divided by 1000, so the wind
                    // nudges the velocity a little on every frame.
                    d速度Ｘ -= GAME.i台風風速 * Math.Cos( Math.PI * GAME.i台風風向き / 180 ) / 1000.0;
                    d速度Ｙ += GAME.i台風風速 * Math.Sin( Math.PI * GAME.i台風風向き / 180 ) / 1000.0;
                }

                //----------
                d左右 += d速度Ｘ;

                //----------
                d速度Ｙ += GAME.DＣ重力加速度;
                d上下 += d速度Ｙ;

                //----------
                dＸ += d左右;
                dＹ += d上下;

                //----------
                if ( ( dＸ < 16 ) || ( dＸ > 784 ) )
                {
                    d速度Ｘ = -d速度Ｘ;
                }

                //----------
                if ( dＹ > 616 )
                {
                    i使用中フラグ = 0;
                    i使用数--;
                }

                //----------
                if ( b無敵フラグ == true )
                {
                    i無敵カウンタ++;
                    if ( i無敵カウンタ >= GAME.IＣ最大無敵カウンタ )
                    {
                        i無敵カウンタ = 0;
                        b無敵フラグ = false;
                    }
                }

                //----------
                i処理数++;
            }
        }
        //----------
        public bool HitCheck( double wdＸ, double wdＹ, int wiＨサイズＸ, int wiＨサイズＹ )
        {
            //----------
            int[] iＸ = new int[4];
            int[] iＹ = new int[4];

            //----------
            if ( ( i使用中フラグ == 1 ) && ( b無敵フラグ == false ) )
            {
                //----------
                iＸ[0] = (int)( wdＸ - wiＨサイズＸ );
                iＹ[0] = (int)( wdＹ - wiＨサイズＹ );
                iＸ[1] = (int)( wdＸ + wiＨサイズＸ );
                iＹ[1] = (int)( wdＹ - wiＨサイズＹ );
                iＸ[2] = (int)( wdＸ + wiＨサイズＸ );
                iＹ[2] = (int)( wdＹ + wiＨサイズＹ );
                iＸ[3] = (int)( wdＸ - wiＨサイズＸ );
                iＹ[3] = (int)( wdＹ + wiＨサイズＹ );

                //----------
                if ( FUNC.HitCheckRC( iＸ, iＹ, wiＨサイズＸ * 2, wiＨサイズＹ * 2, (int)dＸ, (int)dＹ, GAME.IＣ実半径 ) )
                {
                    return true;
                }
            }

            //----------
            return false;
        }
        //----------
        public void Reflect( double wdＸ, double wdＹ, double wd速度Ｘ, double wd速度Ｙ, int wi反射係数, int wiスコア )
        {
            //----------
            double dθ = 0;
            double d速度 = 0;
            int iスコア = 0;

            //----------
            dθ = Math.Atan2( dＹ - wdＹ, dＸ - wdＸ );
            if ( dθ > Math.PI )
            {
                dθ = Math.PI * 2 - dθ;
            }

            //----------
            d速度 = Math.Sqrt( Math.Pow( d速度Ｘ, 2 ) + Math.Pow( d速度Ｙ, 2 ) ) * wi反射係数 / 100.0;
            d速度Ｘ = d速度 * Math.Cos( dθ );
            d速度Ｙ = d速度 * Math.Sin( dθ );

            //----------
            d速度Ｘ += wd速度Ｘ;
            if ( wd速度Ｙ < 0 )
            {
                d速度Ｙ += wd速度Ｙ;
            }
            if ( d速度Ｙ > GAME.DＣ最低反射速度Ｙ )
            {
                d速度Ｙ = GAME.DＣ最低反射速度Ｙ;
            }

            //----------
            b無敵フラグ = true;
            i無敵カウンタ = 0;

            //----------
            iコンボ数++;
            // Only Init resets the combo count. The first touch counts a touched ball, and later
            // touches show a yellow combo popup instead.
            if ( iコンボ数 == 1 )
            {
                GAME.TouchBallAdd();
            }
            else
            {
                GAME.PopAdd( (int)dＸ + 16, (int)dＹ + 20, iコンボ数.ToString() + " Combo!", DxLibDLL.DX.GetColor( 255, 255, 0 ) );
            }

            //----------
            if ( ( iコンボ数 % GAME.Iウェーブ間隔 ) == 0 )
            {
                GAME.WaveReady();
            }

            //----------
            GAME.LiftingAdd( iコンボ数 );
            // For example, base score 10, I接触ボールスコア 5, two touched balls and combo 3 give
            // (10+5*2)*3 = 60.
            iスコア = ( wiスコア + GAME.I接触ボールスコア * GAME.i接触ボール数 ) * iコンボ数;
            GAME.ScoreAdd( iスコア );
            GAME.PopAdd( (int)dＸ + 16, (int)dＹ, iスコア.ToString() + " Point", DxLibDLL.DX.GetColor( 255, 255, 255 ) );
        }
        //----------
        public void Draw()
        {
            //----------
            int iコマ番号 = 0;

            //----------
            if ( i使用中フラグ == 1 )
            {
                // Each sprite frame stays on screen for ten ticks of GAME.iアニメカウンタ.
                iコマ番号 = GAME.iアニメカウンタ / 10;
                DxLibDLL.DX.DrawGraph( (int)( dＸ - GAME.IＣＣＨサイズ ), (int)( dＹ - GAME.IＣＣＨサイズ ), GAME.iキャラＧＨ[iコマ番号], DxLibDLL.DX.TRUE );
            }
        }
    }
}
