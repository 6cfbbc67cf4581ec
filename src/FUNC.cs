/*
 * Tests whether a circle touches an axis-aligned rectangle.
 */
namespace lifting
{
    //----------
    class FUNC
    {
        //----------
        public static bool HitCheckRC( int[] wiＸ, int[] wiＹ, int wi幅, int wi高さ, int wiＣＸ, int wiＣＹ, int wi半径 )
        {
            //----------
            int i近Ｘ = wiＣＸ;
            int i近Ｙ = wiＣＹ;

            //----------
            if ( i近Ｘ < wiＸ[0] ) i近Ｘ = wiＸ[0];
            // Clamping the centre into the box gives its nearest point, and the hit compares that
            // distance squared with the radius squared: box 0 to 10 across, centre (13,5), radius
            // 3 gives (10,5), 9 ≤ 9, a hit.
            if ( i近Ｘ > wiＸ[0] + wi幅 ) i近Ｘ = wiＸ[0] + wi幅;
            if ( i近Ｙ < wiＹ[0] ) i近Ｙ = wiＹ[0];
            if ( i近Ｙ > wiＹ[0] + wi高さ ) i近Ｙ = wiＹ[0] + wi高さ;

            //----------
            return ( wiＣＸ - i近Ｘ ) * ( wiＣＸ - i近Ｘ ) + ( wiＣＹ - i近Ｙ ) * ( wiＣＹ - i近Ｙ ) <= wi半径 * wi半径;
        }
    }
}
