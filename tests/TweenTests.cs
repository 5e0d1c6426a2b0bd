/*
 * Drives two tween components frame by frame through the engine's step loop and checks their
 * positions at given times. One test covers a position tween that moves a separate target along a
 * straight path plus a curved offset and fires its finish event once. The other covers a billboard
 * that slides back to its set position over about a second and stays still while DOTween's time
 * scale is zero.
 */
using DG.Tweening;
using UnityEngine;
using Xunit;

public class TweenTests : GameTest
{
    static void Near(Vector3 expected, Vector3 actual)
    {
        // Positions are compared within a thousandth of a unit, since float interpolation will not
        // match exactly.
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, "expected " + expected + " but was " + actual);
    }

    [Fact]
    public void PositionExtMovesItsTargetAlongTheOffsetCurveAndFinishesOnce()
    {
        var target = new GameObject("target");
        var tween = new GameObject("tween").AddComponent<TweenPositionExt>();
        tween.mOperationTarget = target.transform;
        tween.from = new Vector3(0f, 0f, 0f);
        tween.to = new Vector3(100f, 50f, 0f);
        tween.mPositionOffset = new Vector3(0f, 40f, 0f);
        tween.duration = 1f;
        int finished = 0;
        EventDelegate.Add(tween.onFinished, () => finished++);

        // A quarter of the way: on the line from "from" to "to", lifted by the offset as the curve gives it.
        while (Time.unscaledTime < 0.25f * tween.duration) Engine.Step();
        float f = tween.tweenFactor;
        // Compared to three decimal places, because the factor grows linearly with unscaled time.
        Assert.Equal(Time.unscaledTime / tween.duration, f, 3);
        Near(tween.from * (1f - f) + tween.to * f + tween.mPositionOffset * tween.mPositionOffsetCurve.Evaluate(f), target.transform.position);
        Assert.Equal(0, finished);

        RunUntil(() => finished > 0);
        // Time advances in whole frames, so the finish may land up to half a frame early or one
        // and a half frames late.
        Assert.InRange(Time.unscaledTime, tween.duration - 0.5f * Engine.FrameTime, tween.duration + 1.5f * Engine.FrameTime);
        Near(tween.to + tween.mPositionOffset * tween.mPositionOffsetCurve.Evaluate(1f), target.transform.position);
        // The tween's own object stays at the origin; only the target moves.
        Near(Vector3.zero, tween.transform.position);
        for (int i = 0; i < 10; i++) Engine.Step();
        Assert.Equal(1, finished);
        Assert.False(tween.enabled);
    }

    [Fact]
    public void BillboardSlidesInByDOTweenAndWakesOnComplete()
    {
        var board = new GameObject("board").AddComponent<UIBattleBillboard>();
        board.transform.position = new Vector3(0f, 100f, 0f);
        Engine.Step();
        Assert.False(board.enabled);
        Near(new Vector3(0f, 600f, 0f), board.transform.position);

        // The pause panel's freeze: no tween moves while DOTween's time scale is zero.
        DOTween.timeScale = 0f;
        try
        {
            for (int i = 0; i < 60; i++) Engine.Step();
            Near(new Vector3(0f, 600f, 0f), board.transform.position);
        }
        finally
        {
            // DOTween's time scale is global, so it is set back even if the frozen check fails.
            DOTween.timeScale = 1f;
        }

        float start = Time.time;
        RunUntil(() => board.enabled);
        Assert.InRange(Time.time - start, 1f - 0.5f * Engine.FrameTime, 1f + 1.5f * Engine.FrameTime);
        Near(new Vector3(0f, 100f, 0f), board.transform.position);
    }
}
