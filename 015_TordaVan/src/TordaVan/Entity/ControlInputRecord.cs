using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// Record the input of the control.
    /// </summary>
    [SugarTable("ControlInputRecord")]
    public class ControlInputRecord
    {
        /// <summary>
        /// Primary key.
        /// </summary>
        [SugarColumn(ColumnName = "Id", IsPrimaryKey = true)]
        public string Id { get; set; }

        /// <summary>
        /// user account
        /// </summary>
        [SugarColumn(ColumnName = "UserAccount")]
        public string UserAccount { get; set; }

        /// <summary>
        /// control id
        /// </summary>
        [SugarColumn(ColumnName = "ControlId")]
        public string ControlId { get; set; }

        /// <summary>
        /// item1;item2;item3 
        /// </summary>
        [SugarColumn(ColumnName = "RecordContent")]
        public string RecordContent { get; set; }

        /// <summary>
        /// Record time.
        /// </summary>
        [SugarColumn(ColumnName = "CreateTime")]
        public DateTime CreateTime { get; set; }
    }
}
