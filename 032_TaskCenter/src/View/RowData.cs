/*
 * Holds one task row for data binding: a task's identity, counts, preformatted text, progress,
 * status values, update time, indent level and optional child rows. Every setter compares the new
 * value with the stored one and raises PropertyChanged only on a change. This lets TaskList update
 * an existing row in place and have only the affected cells redraw, instead of rebinding the whole
 * list.
 */
using System;
using System.ComponentModel;

namespace TaskCenter.View
{
    public class RowData : INotifyPropertyChanged
    {
        /// <summary>
        /// Because the event starts with an empty delegate, the setters can invoke it without a
        /// null check even when nothing has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };


        private string _taskId;

        public string TaskId
        {
            get => _taskId;
            set
            {
                // Strings compare by value here, so assigning an equal string from a fresh
                // TaskInfo raises no event.
                if (_taskId != value)
                {
                    _taskId = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(TaskId)));
                }
            }
        }


        private long _total;

        /// <summary>
        /// This is the raw counterpart of TotalStr; TaskList copies both from TaskInfo on every
        /// refresh.
        /// </summary>
        public long Total
        {
            get => _total;
            set
            {
                if (_total != value)
                {
                    _total = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(Total)));
                }
            }
        }


        private long _current;

        public long Current
        {
            get => _current;
            set
            {
                if (_current != value)
                {
                    _current = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(Current)));
                }
            }
        }


        /// <summary>
        /// The backing storage is a private auto-property rather than a field; reading and writing
        /// it behaves the same for the guarded setter below.
        /// </summary>
        private string _displayName { set; get; }

        public string DisplayName
        {
            get => _displayName;
            set
            {
                if (_displayName != value)
                {
                    _displayName = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(DisplayName)));
                }
            }
        }


        private string _taskTypeStr { set; get; }

        public string TaskTypeStr
        {
            get => _taskTypeStr;
            set
            {
                if (_taskTypeStr != value)
                {
                    _taskTypeStr = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(TaskTypeStr)));
                }
            }
        }


        private string _totalStr { set; get; }

        public string TotalStr
        {
            get => _totalStr;
            set
            {
                if (_totalStr != value)
                {
                    _totalStr = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(TotalStr)));
                }
            }
        }


        private string _currentStr { set; get; }

        public string CurrentStr
        {
            get => _currentStr;
            set
            {
                if (_currentStr != value)
                {
                    _currentStr = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(CurrentStr)));
                }
            }
        }

        private string _speedStr { set; get; }

        public string SpeedStr
        {
            get => _speedStr;
            set
            {
                if (_speedStr != value)
                {
                    _speedStr = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(SpeedStr)));
                }
            }
        }

        /// <summary>
        /// Progress is a double compared with !=, so a NaN value never equals itself and would
        /// raise PropertyChanged on every assignment.
        /// </summary>
        private double _progress { set; get; }

        public double Progress
        {
            get => _progress;
            set
            {
                if (_progress != value)
                {
                    _progress = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(Progress)));
                }
            }
        }


        /// <summary>
        /// PausedStatus, PlayStatus and DelStatus are copied verbatim from TaskInfo on each
        /// refresh; their string values are defined there, not here.
        /// </summary>
        private string _pausedStatus { set; get; }

        public string PausedStatus
        {
            get => _pausedStatus;
            set
            {
                if (_pausedStatus != value)
                {
                    _pausedStatus = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(PausedStatus)));
                }
            }
        }


        private string _playStatus { set; get; }

        public string PlayStatus
        {
            get => _playStatus;
            set
            {
                if (_playStatus != value)
                {
                    _playStatus = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(PlayStatus)));
                }
            }
        }


        private string _delStatus { set; get; }

        public string DelStatus
        {
            get => _delStatus;
            set
            {
                if (_delStatus != value)
                {
                    _delStatus = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(DelStatus)));
                }
            }
        }


        private DateTime _updateTime { get; set; }

        /// <summary>
        /// TaskList orders newly bound rows by this value, newest first, so a change only reorders
        /// rows after the next rebind.
        /// </summary>
        public DateTime UpdateTime
        {
            get => _updateTime;
            set
            {
                if (_updateTime != value)
                {
                    _updateTime = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(UpdateTime)));
                }
            }
        }


        private int _level { set; get; }

        /// <summary>
        /// LevelToMarginConverter can turn an int level like this into a left indent of 15 per
        /// level; the NodeInfo builder in TaskList sets it to 1.
        /// </summary>
        public int Level
        {
            get => _level;
            set
            {
                if (_level != value)
                {
                    _level = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(Level)));
                }
            }
        }


        private System.Collections.ObjectModel.ObservableCollection<RowData> _children { get; set; }

        /// <summary>
        /// Equality is by reference, so assigning the same collection raises nothing, and additions
        /// or removals inside it are reported by ObservableCollection itself, not by this setter. A
        /// null value marks a leaf, because the NodeInfo builder returns null for a missing child
        /// list.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RowData> Children
        {
            get => _children;
            set
            {
                if (_children != value)
                {
                    _children = value;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(Children)));
                }
            }
        }
    }
}
