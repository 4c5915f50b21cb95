/*
 * Fades one UIWidget's alpha from 0 to 1 or from 1 to 0 over m_MaxTime seconds. Show and Hiden set
 * the bshow and bHiden flags, and Update advances whichever fade is set each frame.
 */
using UnityEngine;

public class UIAlpModify : MonoBehaviour
{
   public bool bshow = false;
   public bool bHiden = false;
   public float m_curTime = 0;
   public UIWidget m_Widget;
   public float m_MaxTime=1.0f;

   public void Show()
   {
       // A request is ignored when the same fade is already running or the alpha is already at its
       // target. Switching direction restarts the clock, so the new fade starts from its own end
       // value rather than the current alpha.
       if (bshow || m_Widget.alpha == 1)
       {
           return;
       }
       bHiden = false;
       bshow = true;
       m_curTime = 0;
   }

   public void Hiden()
   {
       if (bHiden || m_Widget.alpha == 0)
       {
           return;
       }
       bHiden = true;
       bshow = false;
       m_curTime = 0;
   }

   public void HidenNow()
   {
       if (m_Widget.alpha == 0)
       {
           return;
       }
       bHiden = false;
       bshow = false;
       m_Widget.alpha = 0f;
       m_curTime = 0;
   }


   public void Update()
   {
       if (bshow)
       {
           m_curTime += Time.deltaTime;
           if (m_curTime >= m_MaxTime)
           {
               m_Widget.alpha = 1;
               bshow = false;
           }
           else
           {
               // Example: with m_MaxTime 1 and m_curTime 0.25, the alpha is 0.25.
               m_Widget.alpha = Mathf.Lerp(0, 1, m_curTime / m_MaxTime);
           }
       }
       if (bHiden)
       {
           m_curTime += Time.deltaTime;
           if (m_curTime >= m_MaxTime)
           {
               m_Widget.alpha = 0;
               bHiden = false;
           }
           else
           {
               m_Widget.alpha = Mathf.Lerp(1, 0f, m_curTime / m_MaxTime);
           }
       }
   }
}
