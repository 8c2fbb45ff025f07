using System;

namespace SolriRix.Timer
{
    /// <summary>
    /// 倒计时：保存剩余时间，每次 Decrement 减一秒，由外部计时器每秒调用。
    /// ToString shows the remaining time, and an empty string once it has run out.
    /// </summary>
    public class Countdown
    {
        // 剩余时间
        TimeSpan remaining;

        // 是否显示天数
        bool showDay;

        /// <param name="time">剩余时间，不足一秒的部分舍去</param>
        /// <param name="showDay">true 时显示为 "2天03:04:05"；false 时小时不按天折算，如 "51:04:05"</param>
        public Countdown(TimeSpan time, bool showDay)
        {
            this.remaining = TimeSpan.FromSeconds(Math.Floor(time.TotalSeconds));
            this.showDay = showDay;
        }

        /// <summary>
        /// 是否已到时
        /// </summary>
        public bool IsDone
        {
            get { return remaining <= TimeSpan.Zero; }
        }

        /// <summary>
        /// 减少一秒，到零为止
        /// </summary>
        public void Decrement()
        {
            if (!IsDone)
            {
                remaining = remaining.Subtract(TimeSpan.FromSeconds(1));
            }
        }

        public override string ToString()
        {
            if (IsDone)
            {
                return string.Empty;
            }
            if (showDay && remaining.Days > 0)
            {
                return string.Format("{0}天{1:D2}:{2:D2}:{3:D2}", remaining.Days, remaining.Hours, remaining.Minutes, remaining.Seconds);
            }
            return string.Format("{0:D2}:{1:D2}:{2:D2}", (int)remaining.TotalHours, remaining.Minutes, remaining.Seconds);
        }
    }
}
