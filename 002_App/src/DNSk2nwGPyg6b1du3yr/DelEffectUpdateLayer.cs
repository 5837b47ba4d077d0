/*
 * Runs one key frame of a delete effect. It first calls the base EffectAnimation step, then clones
 * the clip from J72cJnF62(), sets its apg value from WD12wgVA6() and its ENU0jykY2 flag to true,
 * and branches on arn(). On the arn() path, when BQWFan187() is true a second clone is handed to
 * XnI3fTALD()'s list through HXb2qnjr2, and at EndFrameIndex the WD12wgVA6() value is recorded as
 * an int in OQKNysC28().teWlQ4HBS(). Otherwise the first clone is handed to OQKNysC28()'s list,
 * and only once vEoW9966S() reaches EndFrameIndex.
 */
using System;
using gkdUEP12Zkb3hWFWPU6;
using YdecXXJ6fCAXSiqlfg4;
using Q87g2vw29NEj3jK8j8d;
using ABqUA7BQ3YIi1FrRKmW;
using V7qDPbwctrYgivtYCQB;
using oRWaJ5J3WTDr7NZrRq2;

namespace DNSk2nwGPyg6b1du3yr
{
	/// <summary>
	/// 消去エフェクト
	/// Delete Effect Info
	/// </summary>
	internal sealed class DelEffectUpdateLayer : EffectAnimation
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
		internal DelEffectUpdateLayer( EffectDefinition effect, MovieClipInstance baseMovieClip, ushort depth, KeyFrame keyFrame, int startFrameIndex, int rate, Converter parentConverter, bool startVisible )
            : base( effect, baseMovieClip, depth, keyFrame, startFrameIndex, rate, parentConverter, startVisible )
		{
            CahYUoTOw = effect;

        } // DelEffectUpdateLayer
//--------------------------- Methods -------------------------

        /// <summary>
        /// 座標修正情報の消去処理
        /// </summary>
        public override void ApplyFrame(KeyFrame c)
        {
            // The base step runs before any of the checks below, so they see whatever it changes
            // for this frame.
            base.ApplyFrame( c );

            // The result of Clone is used rather than the object J72cJnF62() returns, and the null
            // check guards the cast result before any call on it.
            MovieClipInstance e = (MovieClipInstance)(J72cJnF62().Clone());
            if (e != null)
            {

                e.apg(WD12wgVA6());
                e.ENU0jykY2(true);

                if (arn())
                {
                    if (BQWFan187())
                    {
                        // This is a separate clone from e; it gets only the apg value and not the
                        // ENU0jykY2 flag before it is handed on.
                        MovieClipInstance d = (MovieClipInstance)(J72cJnF62().Clone());
                        if (d != null) 
                        {
                            d.apg(WD12wgVA6());
                            XnI3fTALD().dbcsWHRQc().HXb2qnjr2( d );
                        }
                    }

                    // The WD12wgVA6() value is recorded only on the effect's last frame, when
                    // vEoW9966S() equals EndFrameIndex; earlier frames add nothing.
                    if (vEoW9966S() == EndFrameIndex)
                    {
                        OQKNysC28().teWlQ4HBS().Add((int)WD12wgVA6());
                    }

                }
                else
                {
                    // Without arn(), nothing is handed on until the end frame; there both flags
                    // are set to true on e before it goes to OQKNysC28()'s list.
                    if (vEoW9966S() == EndFrameIndex)
                    {
                        e.OWiL1ix6w(true);
                        e.edSxFbF1q(true);
                        OQKNysC28().dbcsWHRQc().HXb2qnjr2( e );
                    }
                }
            }
          
            return;
        } // End of ApplyFrame
} // End of Class DelEffectUpdateLayer
}
