/*
 * Bundles a guide's metadata, one step's metadata and a step index; the constructor stores all
 * three, then calls Execute.
 */
using UnityEngine;

public class GuideStep
{
    public int mStep;
    public GuideMetaData mData;
    GuideStepMetaData mStepData;
    public GuideStep(GuideMetaData data, GuideStepMetaData stepData, int step = 0)
    {
        mData = data;
        mStepData = stepData;
        mStep = step;
        Execute();

    }
    public void Execute()
    {
    }

    public void NextStepOrOver(GameObject obj)
    {
    }
}
