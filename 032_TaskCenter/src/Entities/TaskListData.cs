/*
 * Sums the progress of the OssTask list into Total, Current and Speed for display. Each
 * Calculation method zeroes the sums and re-adds them from the tasks. The methods differ only in
 * which tasks they count.
 */
using System;
using System.Collections.Generic;

namespace TaskCenter.Entities
{
    public class TaskListData
    {
        public List<OssTask> TaskList { get { return _taskList; } }
        private List<OssTask> _taskList { get; set; } = new List<OssTask>();
        private long _total { get; set; }
        public long Total
        {
            get
            {
                return _total;
            }
        }
        private long _current { get; set; }
        public long Current
        {
            get
            {
                return _current;
            }
        }
        /// <summary>
        /// Public lowercase property that backs the read-only Speed, so Speed can still be set from
        /// outside through it.
        /// </summary>
        public float speed { get; set; }
        public float Speed
        {
            get
            {
                return speed;
            }
        }
        public DateTime Created { get; set; }
        public DateTime EndTime { get; set; }
        public TaskListStatusEnum Status { get; set; }

        public void Calculation()
        {
            if (this.TaskList != null)
            {
                this._total = 0;
                this._current = 0;
                this.speed = 0L;
                foreach (var item in this.TaskList)
                {
                    // Null entries are skipped.
                    if (item != null)
                    {
                        this._total += item.Total;
                        this._current += item.Current;
                        this.speed += item.Speed;
                    }
                }
            }
        }

        public void CalculationProgress()
        {
            if (this.TaskList != null)
            {
                this._total = 0;
                this._current = 0;
                this.speed = 0L;
                foreach (var item in this.TaskList)
                {
                    if (item != null )
                    {
                        // Only tasks still waiting or running are counted, so finished, failed and
                        // stopped tasks drop out of these totals.
                        if (item.Status == TaskStatusEnum.Wait || item.Status == TaskStatusEnum.Progress)
                        {
                            this._total += item.Total;
                            this._current += item.Current;
                            this.speed += item.Speed;
                        }
                    }
                }
            }
            // With no tasks, Calculation runs and likewise leaves every sum at zero.
            if (this.TaskList.Count == 0)
            {
                this.Calculation();
            }
        }

        public void CalculationFail()
        {
            if (this.TaskList != null)
            {
                this._total = 0;
                this._current = 0;
                this.speed = 0L;
                foreach (var item in this.TaskList)
                {
                    // Only failed tasks are summed here.
                    if (item != null && item.Status == TaskStatusEnum.Fail)
                    {
                        this._total += item.Total;
                        this._current += item.Current;
                        this.speed += item.Speed;
                    }
                }
            }
        }
    }
}
