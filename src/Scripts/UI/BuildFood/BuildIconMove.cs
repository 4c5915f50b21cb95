/*
 * Bobs an object up and down around a base height Y once Play is called. Update cycles through
 * four steps: up to Y + range, down to Y, down to Y - range, then back up to Y. With speed 10 and
 * range 5, one cycle travels 20 units in about 2 seconds. Stop puts the object back at Y.
 */
using UnityEngine;
public class BuildIconMove : MonoBehaviour
{
    private bool mPlay;
    private bool mMove;
    private float Y;

    private int mStep = 1;
    private float mSpeed = 10;
    private float mRange = 5;

    /// <summary>
    /// A false move returns early, leaving Y and mMove as they were.
    /// </summary>
    public void Init(bool move,float y)
    {
        if(!move)
        {
            return;
        }
        Y = y;
        mMove = move;
        mStep = 1;
    }

    public bool GetNeedMove()
    {
        return mMove;
    }
    public void Stop()
    {
        Vector3 pPos = gameObject.transform.localPosition;
        pPos.y = Y;
        gameObject.transform.localPosition = pPos;
        mPlay = false;
    }
    public void Play()
    {
        mPlay = true;
    }
    void Update()
    {
        if(mPlay)
        {
            Vector3 pPos = gameObject.transform.localPosition;
            switch(mStep)
            {
                case 1:
                    {
                        pPos.y += Time.deltaTime * mSpeed;
                        if (pPos.y >= Y + mRange)
                        {
                            pPos.y = Y + mRange;
                            mStep = 2;
                        }
                  }
                break;
                case 2:
                {
                    pPos.y -= Time.deltaTime * mSpeed;
                    // No clamp is needed here, since step 3 keeps moving down in the same
                    // direction.
                    if(pPos.y <= Y)
                    {
                        mStep = 3;
                    }
                }
                break;
                case 3:
                {
                    pPos.y -= Time.deltaTime * mSpeed;
                    if(pPos.y <= Y - mRange)
                    {
                        pPos.y = Y - mRange;
                        mStep = 4;
                    }
                }
                break;
                case 4:
                {
                    pPos.y += Time.deltaTime * mSpeed;
                    if(pPos.y >= Y)
                    {
                        mStep = 1;
                    }
                }
                break;
            }
            gameObject.transform.localPosition = pPos;
        }
    }
}
