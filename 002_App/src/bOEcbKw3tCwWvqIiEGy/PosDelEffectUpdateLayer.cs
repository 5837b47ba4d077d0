/*
 * Applies one frame of a moving delete effect. Each call clones the clip from J72cJnF62(), scales
 * it on X by a rate tied to the frame's offset vEoW9966S() minus RWfdwba8L() within Duration, sets
 * its alpha multiplier, and adds it to the given key frame's list. arn() picks the direction: with
 * it the rate and alpha fall across the effect, and without it they rise. On the first frame, when
 * arn() and BQWFan187() are both true, a further clone goes to XnI3fTALD()'s list and the
 * WD12wgVA6() value is added to c.teWlQ4HBS().
 */
using System;
using gkdUEP12Zkb3hWFWPU6;
using YdecXXJ6fCAXSiqlfg4;
using Q87g2vw29NEj3jK8j8d;
using ABqUA7BQ3YIi1FrRKmW;
using V7qDPbwctrYgivtYCQB;
using oRWaJ5J3WTDr7NZrRq2;
using o1NnnMlxvGYIOisXLjY;

namespace bOEcbKw3tCwWvqIiEGy
{
	/// <summary>
	/// Delete Position Effect Info
	/// </summary>
	internal sealed class PosDelEffectUpdateLayer : EffectAnimation
	{
//--------------------------- Constructors ---------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="effect">エフェクト</param>
        /// <param name="baseMovieClip">有効オブジェクト</param>
        /// <param name="depth">デプス値</param>
        /// <param name="keyFrame">スタートキーフレーム</param>
        /// <param name="startFrameIndex">開始フレーム位置</param>
		/// <param name="rate">タイム比</param>
        /// <param name="parentConverter">親コンバータ</param>
        /// <param name="startVisible">スタート表示属性</param>
		internal PosDelEffectUpdateLayer( EffectDefinition effect, MovieClipInstance baseMovieClip, ushort depth, KeyFrame keyFrame, int startFrameIndex, int rate, Converter parentConverter, bool startVisible )
            : base( effect, baseMovieClip, depth, keyFrame, startFrameIndex, rate, parentConverter, startVisible )
		{
            CahYUoTOw = effect;

        } // PosDelEffectUpdateLayer


//--------------------------- Methods -------------------------

        /// <summary>
        /// 座標修正情報の消去処理
        /// </summary>
        public override void ApplyFrame(KeyFrame c)
        {
            base.ApplyFrame( c );

            MovieClipInstance spriteTempMovieClip = (MovieClipInstance)(J72cJnF62().Clone());
            spriteTempMovieClip.apg(WD12wgVA6());
            spriteTempMovieClip.ENU0jykY2(true);

            // This block runs only on the first frame of the effect, where the offset is 0.
            if (vEoW9966S() == RWfdwba8L() && arn() && BQWFan187())
            {
                MovieClipInstance deleteMovieClip = (MovieClipInstance)(J72cJnF62().Clone());
                deleteMovieClip.apg(WD12wgVA6());
                XnI3fTALD().dbcsWHRQc().HXb2qnjr2(deleteMovieClip);
                c.teWlQ4HBS().Add((int)WD12wgVA6());
            }

            // Example: with Duration 10 and n = 4, b = (int)(255 * 5 / 10f) = 127. When n + 1
            // equals Duration, b reaches 255.
            int n = vEoW9966S() - RWfdwba8L(); // 単独エフェクトフレーム数
            int b = (int)(255 * (n + 1) / (float)Duration); // 単独エフェクト alphaMultiplier算出

            // Only the effect's first frame sets edSxFbF1q(true) on the clone.
            if (vEoW9966S() == RWfdwba8L())
            {
                spriteTempMovieClip.edSxFbF1q(true);
            }
			
            // トゥイーンのX軸移動量の算出
            float effectRate;
            // Example with Duration 10: at n = 4 the fraction is 0.1 * 5 = 0.5, so effectRate is
            // 0.5 either way; at n = 1 it is 0.8 with arn() and 0.2 without.
            if (arn())
            {
                effectRate = 1.0f - (1.0f / Duration * (vEoW9966S() - RWfdwba8L() + 1));
            }
            else
            {
                effectRate = (1.0f / Duration * (vEoW9966S() - RWfdwba8L() + 1));
            }
            float[,] matrix;
            // X is scaled by effectRate and shifted by Left * (1 - effectRate) * 20. At effectRate
            // 1 the shift is zero and the matrix is the identity; the shift grows as effectRate
            // falls.
            matrix = new float[3, 3]
            {
				{effectRate, 0.0f, (spriteTempMovieClip.MgOMsYKOs().P5qJoD9Ug().Left * (1f-effectRate)) * 20.0f},
				{0.0f, 1.0f, 0.0f},
				{0.0f, 0.0f, 1.0f}
            };
			
            if (arn())
            {
                // With arn() the alpha multiplier is 0x100 - b, so it falls as b rises, for
                // example 129 when b is 127; without arn() it is b itself.
                spriteTempMovieClip.oSNc2PakkC(new ColorMultiplier(0x100, 0x100, 0x100, 0x100 - b));
            }
            else
            {
                // Colorcomb
                spriteTempMovieClip.oSNc2PakkC(new ColorMultiplier(0x100, 0x100, 0x100, b));
            }

            spriteTempMovieClip.NUyciShjZc( new Matrix( matrix ) );

            spriteTempMovieClip.apg(WD12wgVA6());
            c.dbcsWHRQc().HXb2qnjr2(spriteTempMovieClip);

            // On the end frame, OWiL1ix6w(true) is set after the clone has already been added to
            // c's list.
            if (vEoW9966S() == EndFrameIndex)
            {
                spriteTempMovieClip.OWiL1ix6w(true);
            }
            return;
        } // End of ApplyFrame
} // End of Class PosDelEffectUpdateLayer
}
