/*
 * Records one scheduled lighting: which oval lights, how many ticks its fade lasts, and the game
 * tick at which it starts.
 */
using System;

namespace SpeedDrums
{
    public class SequenceInformation
    {
        public SequenceInformation(int ovalIndex, int ticks, int startTime)
        {
            this.OvalIndex = ovalIndex;
            this.Ticks = ticks;
            this.StartTime = startTime;
        }
        public int OvalIndex { get; set; }
        public int Ticks { get; set; }
        public int StartTime { get; set; }

        public override string ToString()
        {
            return string.Format("Index: {0} ticks {1} startTime {2}", this.OvalIndex, this.Ticks, this.StartTime);
        }
    }
}
