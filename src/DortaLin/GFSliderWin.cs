/*
 * Extends the track bar with a float range by mapping floatValue linearly onto the integer Value,
 * with one million steps between floatMin and floatMax.
 */
namespace DortaLin {
    using System;
    using System.Windows.Forms;

    public class GFSliderWin : System.Windows.Forms.TrackBar {
        float m_userMin;
        float m_userMax;

        public GFSliderWin()
        {
            try {
                m_userMax = 0.0F;
                m_userMin = 0.0F;
            }
            catch (Exception) {
                Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Adding 0.5 before truncation rounds to nearest, e.g. min 0, max 2, value 0.5 gives
        /// 250000.5, then 250000.
        /// </summary>
        uint UserToSliderValue(float userValue) {
            return (uint)((float)(((userValue - (double)m_userMin) * 1000000.0) / (m_userMax - (double)m_userMin)) + 0.5);
        }

        /// <summary>
        /// Inverse of the mapping above, e.g. 250000 with min 0, max 2 gives 0.5.
        /// </summary>
        float SliderToUserValue(uint sliderValue) {
            return (float)((m_userMax - (double)m_userMin) * (float)(sliderValue) / 1000000.0 + m_userMin);
        }

        /// <summary>
        /// Changing floatMin or floatMax leaves Value unchanged, so floatValue reads differently
        /// afterwards.
        /// </summary>
        public float floatMin {
            get {
                return m_userMin;
            }

            set {
                m_userMin = value;
            }
        }

        public float floatValue {
            get {
                return SliderToUserValue((uint)(Value));
            }

            // The scaled result is assigned to TrackBar.Value, so Maximum must be large enough to
            // hold it.
            set {
                Value = (int)UserToSliderValue(value);
            }
        }

        public float floatMax {
            get {
                return m_userMax;
            }

            set {
                m_userMax = value;
            }
        }
    }
}
