using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves its object through the world positions in _pathPoints over duration, at an even speed along
/// the whole path, then runs onFinished. The caller fills the points, sets duration and calls InitData.
/// </summary>
public class TweenPath : UITweener
{
    public List<Vector3> _pathPoints = new List<Vector3>();

    // Path length from the first point up to each point.
    private List<float> mLengths = new List<float>();

    /// <summary>
    /// Measures the path and plays it from the first point.
    /// </summary>
    public void InitData()
    {
        Measure();
        ResetToBeginning();
        PlayForward();
    }

    private void Measure()
    {
        mLengths.Clear();
        float length = 0f;
        for (int i = 0; i < _pathPoints.Count; i++)
        {
            if (i > 0)
            {
                length += Vector3.Distance(_pathPoints[i - 1], _pathPoints[i]);
            }
            mLengths.Add(length);
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (_pathPoints.Count == 0)
        {
            return;
        }
        if (mLengths.Count != _pathPoints.Count)
        {
            Measure();
        }

        // The segment holding the travelled distance is found, and the position lerped inside it.
        float distance = factor * mLengths[mLengths.Count - 1];
        int i = 1;
        while (i < mLengths.Count - 1 && mLengths[i] < distance)
        {
            i++;
        }
        if (i >= mLengths.Count)
        {
            transform.position = _pathPoints[0];
            return;
        }
        float segment = mLengths[i] - mLengths[i - 1];
        float t = segment > 0f ? (distance - mLengths[i - 1]) / segment : 1f;
        transform.position = Vector3.LerpUnclamped(_pathPoints[i - 1], _pathPoints[i], t);
    }
}
