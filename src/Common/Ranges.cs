/*
 * FloatRange and IntRange are serializable pairs of bounds. Each struct keeps its bounds in public
 * min and max fields. Its Min and Max properties read and write those fields directly.
 */
using System;

namespace Common
{

	[Serializable]
	public struct FloatRange
	{
        #region Properties

        public float Min
        {
            get
            {
                return min;
            }
            set
            {
                min = value;
            }
        }
            
        public float Max
        {
            get
            {
                return max;
            }
            set
            {
                max = value;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Public fields that the properties wrap. Neither the fields nor the setters check that
        /// min stays at or below max, so callers must keep that order themselves.
        /// </summary>
        public float min;
        public float max;

        #endregion
	}

	[Serializable]
	public struct IntRange
	{
        #region Properties

        public int Min
        {
            get
            {
                return min;
            }
            set
            {
                min = value;
            }
        }
            
        public int Max
        {
            get
            {
                return max;
            }
            set
            {
                max = value;
            }
        }

        #endregion

        #region Fields

        public int min;
        public int max;

        #endregion
	}

}
