// Stands in for the DevExpress library (DevExpress.Data): a data source that asks its handlers for
// rows page by page. ConfigurationChanged starts over (new sort); MoreRows fetches the next page,
// as a task whose result says whether more rows follow. The grid asks for more as it scrolls down.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace DevExpress.Data
{
    public class VirtualServerModeSource : Component, IListSource, ISupportInitialize
    {
        private readonly List<object> rows = new List<object>();
        private CancellationTokenSource cancel;
        private bool fetching;

        public VirtualServerModeSource(IContainer container) { container?.Add(this); }

        public event EventHandler<VirtualServerModeRowsEventArgs> ConfigurationChanged;
        public event EventHandler<VirtualServerModeRowsEventArgs> MoreRows;

        /// <summary>Raised when rows arrive, on the thread the fetch was started from when it has a message loop.</summary>
        internal event EventHandler RowsChanged;

        public Type RowType { get; set; }
        internal bool HasMoreRows { get; private set; } = true;
        internal VirtualServerModeConfigurationInfo ConfigurationInfo { get; private set; } = new VirtualServerModeConfigurationInfo(null);

        public bool ContainsListCollection => false;
        public IList GetList() => rows;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Drops the rows and starts again from the first page with the given sort.</summary>
        internal void Reload(VirtualServerModeConfigurationInfo configuration)
        {
            cancel?.Cancel();
            cancel = new CancellationTokenSource();
            fetching = false;
            rows.Clear();
            HasMoreRows = true;
            ConfigurationInfo = configuration ?? ConfigurationInfo;
            ConfigurationChanged?.Invoke(this, new VirtualServerModeRowsEventArgs(this, ConfigurationInfo, cancel.Token));
            RowsChanged?.Invoke(this, EventArgs.Empty);
            FetchMore();
        }

        /// <summary>Asks the handlers for the next page, unless one is on its way or none is left.</summary>
        internal void FetchMore()
        {
            if (fetching || !HasMoreRows || MoreRows == null) return;
            if (cancel == null) cancel = new CancellationTokenSource();
            fetching = true;
            var e = new VirtualServerModeRowsEventArgs(this, ConfigurationInfo, cancel.Token);
            MoreRows(this, e);
            if (e.RowsTask == null) { fetching = false; HasMoreRows = false; }
        }

        internal void Attach(Task<VirtualServerModeRowsTaskResult> task, CancellationToken token)
        {
            var context = SynchronizationContext.Current;
            task.ContinueWith(t =>
            {
                void Apply()
                {
                    if (token.IsCancellationRequested) return;
                    fetching = false;
                    if (t.Status != TaskStatus.RanToCompletion || t.Result == null) { HasMoreRows = false; return; }
                    foreach (var row in t.Result.Rows) rows.Add(row);
                    HasMoreRows = t.Result.MoreRowsAvailable;
                    RowsChanged?.Invoke(this, EventArgs.Empty);
                }
                if (context != null) context.Post(_ => Apply(), null); else Apply();
            }, TaskContinuationOptions.ExecuteSynchronously);
        }
    }

    public class VirtualServerModeRowsEventArgs : EventArgs
    {
        private readonly VirtualServerModeSource source;
        private Task<VirtualServerModeRowsTaskResult> rowsTask;

        internal VirtualServerModeRowsEventArgs(VirtualServerModeSource source, VirtualServerModeConfigurationInfo configuration, CancellationToken token)
        {
            this.source = source;
            ConfigurationInfo = configuration;
            CancellationToken = token;
        }

        public VirtualServerModeConfigurationInfo ConfigurationInfo { get; }
        public CancellationToken CancellationToken { get; }

        /// <summary>The page being fetched; the source takes its rows as it completes.</summary>
        public Task<VirtualServerModeRowsTaskResult> RowsTask
        {
            get => rowsTask;
            set { rowsTask = value; if (value != null) source.Attach(value, CancellationToken); }
        }
    }

    public class VirtualServerModeRowsTaskResult
    {
        public VirtualServerModeRowsTaskResult(ICollection rows, bool moreRowsAvailable)
        {
            Rows = rows;
            MoreRowsAvailable = moreRowsAvailable;
        }

        public ICollection Rows { get; }
        public bool MoreRowsAvailable { get; }
    }

    public class VirtualServerModeConfigurationInfo
    {
        public VirtualServerModeConfigurationInfo(ServerModeOrderDescriptor[] sortInfo) { SortInfo = sortInfo; }
        public ServerModeOrderDescriptor[] SortInfo { get; }
        public Filtering.CriteriaOperator Filter => null;
    }

    public class ServerModeOrderDescriptor
    {
        public ServerModeOrderDescriptor(string sortPropertyName, bool isDesc) { SortPropertyName = sortPropertyName; IsDesc = isDesc; }
        public string SortPropertyName { get; }
        public bool IsDesc { get; }
    }
}
