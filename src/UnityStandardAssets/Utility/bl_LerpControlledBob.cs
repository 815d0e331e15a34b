using System.Collections;
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    [System.Serializable]
    public class bl_LerpControlledBob
    {
        public float BobDuration;
        public float BobAmount;

        private float m_Offset = 0f;

        
        // provides the offset that can be used
        public float Offset()
        {
            return m_Offset;
        }


        /// <summary>
        /// Coroutine: the offset rises from 0 to BobAmount over BobDuration seconds, then falls
        /// back and ends at exactly 0. With BobDuration 0 or less, both loops are skipped.
        /// </summary>
        public IEnumerator DoBobCycle()
        {
            // make the camera move down slightly
			float t = 0f;
			while (t < BobDuration)
			{
				// Example: with BobDuration 0.2, at t = 0.1 the offset is BobAmount / 2.
				m_Offset = Mathf.Lerp(0f, BobAmount, t/BobDuration);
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
			m_Offset = 0f;
        }
    }
}
