/*
 * Mirrors a model and orients a particle effect once, in Start. A model flagged for rollover gets
 * its local X scale negated. The particle object is turned 180 degrees about Y or reset to no
 * rotation, then moved 100 units back along local Z. SetRollover and SetRotate only change the
 * flags, so they matter only when called before Start.
 */
using UnityEngine;

public class AutoRollover : MonoBehaviour
{
    public enum eObjectType
    {
        Model,
        Particle
    }

    public Transform mModelObject;
    public bool mModelRollover;
    public bool mModelRotate;//暂时没用到
    public Transform mParticleObject;
    public bool mParticleRollover;
    public bool mParticleRotate;
	

    void Start()
    {
        if (null != mModelObject)
        {
			if(mModelRollover)
			{
				// Negating X mirrors the model left to right, e.g. a scale of (1,1,1) becomes
				// (-1,1,1).
				mModelObject.localScale = new Vector3(mModelObject.localScale.x * -1, mModelObject.localScale.y, mModelObject.localScale.z);
			}else{
				mModelObject.localScale = mModelObject.localScale;
			}
        }
		if(null != mParticleObject)
		{
			if(mParticleRotate)
			{
				mParticleObject.localRotation = Quaternion.Euler(0,180,0);
			}else{
				mParticleObject.localRotation = Quaternion.Euler(0,0,0);
			}
            
            // The offset is added to the current local position, so a local Z of 5 becomes -95.
            mParticleObject.localPosition += Vector3.forward * (-100f);
		}
    }

    public void SetRollover(eObjectType type, bool bRollover)
    {
        if (type == eObjectType.Model)
        {
            mModelRollover = bRollover;            
        }
        else if (type == eObjectType.Particle)
        {
            mParticleRollover = bRollover;
        }
    }

    public void SetRotate(eObjectType type, bool bRotate)
    {
        if (type == eObjectType.Model)
        {
            mModelRotate = bRotate;
        }
        else if (type == eObjectType.Particle)
        {
            mParticleRotate = bRotate;
        }
    }	
}
