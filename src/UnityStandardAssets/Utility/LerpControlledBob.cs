/*
 * Produces an offset that eases from 0 to BobAmount over BobDuration, then back to 0 over the same
 * time. Callers start DoBobCycle as a coroutine and read Offset() while it runs.
 */
using System;
using System.Collections;

using UnityEngine;

namespace UnityStandardAssets.Utility
{
    [Serializable]
    public class LerpControlledBob
    {
        public float BobDuration;
        public float BobAmount;

        private float m_Offset = 0f;


        // provides the offset that can be used
        public float Offset()
        {
            return m_Offset;
        }


        public IEnumerator DoBobCycle()
        {
            // make the camera move down slightly
            float t = 0f;
            // If BobDuration is zero or less, neither loop runs, so the division is never reached
            // and the offset stays 0.
            while (t < BobDuration)
            {
                m_Offset = Mathf.Lerp(0f, BobAmount, t / BobDuration);
                t += Time.deltaTime;
                yield return new WaitForFixedUpdate();
            }

            // make it move back to neutral
            t = 0f;
            while (t < BobDuration)
            {
                m_Offset = Mathf.Lerp(BobAmount, 0f, t/BobDuration);
                t += Time.deltaTime;
                yield return new WaitForFixedUpdate();
            }
            // The last loop step stops before t reaches BobDuration, so the offset is set to
            // exactly zero here.
            m_Offset = 0f;
        }
    }
}
